using System.Linq;

using Android.OS;

using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.UI.CashCollection
{
    public partial class CashCollectionActivity
    {
        /// <summary>
        /// Reads the open items, the customer and the contract the single-contract screen passes; with a
        /// startup warning the screen closes after showing it, else it shows the cash order.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            OpenItems = (Intent.GetLongArrayExtra(IdOpenItemLongArrayKey) ?? new long[0])
                .Select(id => ACC.OpenItem.GetInstance(id))
                .Where(openItem => openItem != null)
                .ToList();
            Customer = CUS.Customer.GetInstance(Intent.GetLongNullableExtra(IdCustomerKey)) ?? new CUS.Customer();
            Contract = CUS.Contract.GetInstance(Intent.GetLongNullableExtra(IdContractKey)) ?? new CUS.Contract();
            TotalDebitForOpenItems = ACC.OpenItem.GetTotalDebit(OpenItems);

            string warning = GetStartupWarnings().FirstOrDefault();
            if (warning != null)
            {
                ControlUtils.NotificationShow(this, warning, Resource.String.Warning, Finish);
                return;
            }

            SetContentView(Resource.Layout.CashCollectionActivity);
            SetControlsAndEvents();
            Startup();
        }
    }
}
