/*
 * Shows the equipment placed at one AEP for one customer as a vertical list, or a no-data panel
 * when there is none. NewInstance stores both ids in the fragment arguments. OnCreateView inflates
 * the layout, binds the views through SetControlsAndEvents and then calls StartUp, which reads the
 * ids back, loads the equipment and fills the adapter. StartUp uses the RecyclerView and the panel
 * that SetControlsAndEvents binds, so the two calls must stay in that order.
 */
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using SUR;
using System.Collections.Generic;
using System.Linq;
using static ZenviRo.Droid.Library.Global;

namespace ZenviRo.Droid.Fragments
{
    public class AepDetailEquipmentsFragment : V4FragmentBase
    {
        #region IntentKeys
        /// <summary>
        /// Argument keys written by NewInstance and read back in StartUp.
        /// </summary>
        public const string IdAepLongKey = "aep_equipments_fragment_id_aep_long_key";
        public const string IdCustomerLongKey = "aep_equipments_fragment_id_customer_long_key";
        #endregion
        private RecyclerView rcvAepEquipments;
        private LinearLayout llNoData;
        private AepEquipmentListAdapter equipmentAdapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.AepDetailEquipmentFragment, container, false);
            SetControlsAndEvents(view);
            StartUp();
            return view;
        }

        /// <summary>
        /// The ids travel in Arguments rather than in constructor fields, and Android keeps
        /// Arguments when it recreates a fragment.
        /// </summary>
        public static AepDetailEquipmentsFragment NewInstance(long idAep, long idCustomer)
        {
            AepDetailEquipmentsFragment fragment = new AepDetailEquipmentsFragment();
            Bundle args = new Bundle(2);
            args.PutLong(IdAepLongKey, idAep);
            args.PutLong(IdCustomerLongKey, idCustomer);
            fragment.Arguments = args;
            return fragment;
        }

        private void SetControlsAndEvents(View view)
        {
            llNoData = view.FindViewById<LinearLayout>(Resource.Id.llNoData);
            rcvAepEquipments = view.FindViewById<RecyclerView>(Resource.Id.rcvAepEquipments);
            rcvAepEquipments.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
        }

        private void StartUp()
        {
            equipmentAdapter = new AepEquipmentListAdapter();
            rcvAepEquipments.SetAdapter(equipmentAdapter);

            // Both lookups fall back to 0 when a key is missing, instead of failing.
            var idCustomer = Arguments.GetLong(IdCustomerLongKey, 0);

            var customer = CUS.Customer.GetInstance(idCustomer);

            var equipmentsList = SUR.AepEquipment.RetrieveByIdAep(Arguments.GetLong(IdAepLongKey, 0), customer);

            var equipmentDtos = new List<AepEquipmentDto>();
            equipmentsList.ForEach(equipment =>
            {
                // Flattens each equipment's visible details into one DTO per detail. A detail is
                // kept when it has no IdCustomer or when its IdCustomer equals the loaded
                // customer's id, and details for other customers are dropped. For example, details
                // with IdCustomer null, 5 and 7, seen for customer 5, give two DTOs.
                equipment.AepEquipmentVisibleDetails.Where(ed => !ed.IdCustomer.HasValue || ed.IdCustomer.Equals(customer.IdCustomer)).ToList().ForEach(detail =>
                {
                    equipmentDtos.Add(new AepEquipmentDto()
                    {
                        DsEquipment = detail.Equipment.DsEquipment,
                        DsEquipmentPosition = detail.DsEquipmentPosition,
                        DsEquipmentSize = detail.Equipment.EquipmentFormat.DsEquipmentFormat,
                        DsSapEquipmentCode = detail.Equipment.DsSapEquipmentCode,
                        DsSurveyCategory = detail.Equipment.SurveyCategory.DsSurveyCategory,
                        DtEnd = detail.DtEnd,
                        DtStart = detail.DtStart,
                        IdAepEquipment = detail.IdAepEquipment,
                        IdAepEquipmentDetail = detail.IdAepEquipmentDetail
                    });
                });
            });

            equipmentAdapter.Items = equipmentDtos;

            // Exactly one of the list and the panel ends up visible. Zero DTOs, for example when
            // every detail belongs to another customer, shows the panel.
            if (equipmentAdapter.ItemCount != 0)
            {
                rcvAepEquipments.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
            else
            {
                rcvAepEquipments.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
        }
    }
}
