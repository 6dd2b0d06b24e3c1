/*
 * Supplies the four pages of an AEP detail pager and creates each page's fragment on demand. The
 * info and products pages need only the AEP id, while the equipment and planogram pages also take
 * the customer id, and Count must match the number of switch cases.
 */
using Android.Support.V4.App;
using ZenviRo.Droid.Fragments;

namespace ZenviRo.Droid.Adapters
{
    public class AepDetailFragmentStatePagerAdapter : FragmentStatePagerAdapter
    {
        private long idAep;
        private long idCustomer;

        public AepDetailFragmentStatePagerAdapter(FragmentManager fm, long idAep, long idCustomer) : base(fm)
        {
            this.idAep = idAep;
            this.idCustomer = idCustomer;
        }

        public override int Count => 4;

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0: return AepDetailInfoFragment.NewInstance(idAep);
                case 1: return AepDetailProductsFragment.NewInstance(idAep);
                case 2: return AepDetailEquipmentsFragment.NewInstance(idAep, idCustomer);
                case 3: return AepDetailPlanogramFragment.NewInstance(idAep, idCustomer);
                // Not reached while Count stays 4.
                default: return null;
            }
        }
    }
}
