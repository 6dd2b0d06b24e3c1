/*
 * Read-only detail screen for a completed TaskCustomer, which is passed to the constructor.
 * OnCreateView inflates the layout, binds the views and calls StartUp. StartUp configures the
 * photo slider, loads the valid photos, then fills the customer, type, completing user and
 * completion date. A failure while loading photos is shown as a notification with an empty title,
 * and the text fields are still filled afterwards.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using TSM;

namespace ZenviRo.Droid.Fragments
{
    public class TaskCustomerDetailFragment : V4FragmentBase
    {
        private TextView tvTaskCustomerDescription;
        private PhotoSliderView psvTaskCustomerPhotos;
        private TextView tvCustomer;
        private TextView tvCompletedBy;
        private TextView tvType;
        private TextView tvCompletionDate;
        /// <summary>
        /// Day and month as two digits, then a four-digit year.
        /// </summary>
        private static readonly string FOOTER_DATE_FORMAT = "dd/MM/yyyy";

        /// <summary>
        /// Kept only in this field, not in Arguments.
        /// </summary>
        private TaskCustomer TaskCustomer { get; set; }

        public TaskCustomerDetailFragment(TaskCustomer taskCustomer)
        {
            this.TaskCustomer = taskCustomer;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.task_customer_detail_fragment, container, false);
            SetControlsAndEvents(view);
            StartUp();
            return view;
        }

        private void SetControlsAndEvents(View view)
        {
            this.tvTaskCustomerDescription = view.FindViewById<TextView>(Resource.Id.tvTaskCustomerDescription);
            this.psvTaskCustomerPhotos = view.FindViewById<PhotoSliderView>(Resource.Id.psvTaskCustomerPhotos);
            this.tvCustomer = view.FindViewById<TextView>(Resource.Id.tvCustomer);
            this.tvCompletedBy = view.FindViewById<TextView>(Resource.Id.tvCompletedBy);
            this.tvType = view.FindViewById<TextView>(Resource.Id.tvType);
            this.tvCompletionDate = view.FindViewById<TextView>(Resource.Id.tvCompletionDate);
        }

        private void StartUp()
        {
            this.psvTaskCustomerPhotos.Initialize(false, true, false, false, true);

            // The try block covers only the photo loading, so an error there does not stop the
            // text fields below.
            try
            {
                this.GetAndSetTaskPhotos();
            }
            catch (Exception e)
            {
                ControlUtils.NotificationShow(this.Activity, e.Message, "");
            }

            tvTaskCustomerDescription.Text = this.TaskCustomer.DsComment;
            tvCustomer.Text = this.TaskCustomer.Customer.DsCustomer;
            // A missing Task or TaskType leaves this text null instead of throwing.
            tvType.Text = this.TaskCustomer.Task?.TaskType?.DsTaskType;
            tvCompletedBy.Text = this.TaskCustomer.UserCompleted.DsUserDescription;
            // A null DtCompleted formats the default DateTime, giving 01/01/0001.
            tvCompletionDate.Text = this.TaskCustomer.DtCompleted.GetValueOrDefault().ToString(FOOTER_DATE_FORMAT);
        }

        private void GetAndSetTaskPhotos()
        {
            var fotos = new List<PhotoSliderItem>();
            // Only photos flagged Valid are shown; each keeps its id, file path and unique key.
            var fotos2 = this.TaskCustomer.TaskCustomerPhotos.Where(tp => tp.Valid);

            foreach (var item in fotos2)
            {
                fotos.Add(new PhotoSliderItem
                {
                    PhotoId = item.IdTaskCustomerPhoto,
                    PhotoPath = item.GetFilePath,
                    UniqueKey = item.DsUniqueKey
                });
            }

            // Replaces the slider's whole item list in one assignment.
            this.psvTaskCustomerPhotos.PhotoAdapter.Items = fotos;
        }
    }
}
