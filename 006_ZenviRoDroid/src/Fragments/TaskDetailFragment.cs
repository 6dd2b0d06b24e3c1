/*
 * Detail screen for the task behind a TaskCustomer. It shows title, description, customer, type,
 * creating user and creation date, plus the task's own photos in a slider. OnCreateView inflates
 * the layout, binds the views and runs StartUp, which loads the photos before filling the texts.
 * Unlike the customer detail screen, the photos are not filtered by a validity flag.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Views;
using System;
using System.Collections.Generic;
using TSM;

namespace ZenviRo.Droid.Fragments
{
    public class TaskDetailFragment : V4FragmentBase
    {
        private TextView tvTaskTitle;
        private TextView tvTaskDescription;
        private PhotoSliderView psvTaskPhotos;
        private TextView tvCustomer;
        private TextView tvCreatedBy;
        private TextView tvType;
        private TextView tvCreatetionDate;
        /// <summary>
        /// Day and month as two digits, then a four-digit year.
        /// </summary>
        private static readonly string FOOTER_DATE_FORMAT = "dd/MM/yyyy";

        private TaskCustomer TaskCustomer { get; set; }

        public TaskDetailFragment(TaskCustomer taskCustomer)
        {
            this.TaskCustomer = taskCustomer;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.task_detail_fragment, container, false);
            SetControlsAndEvents(view);
            StartUp();
            return view;
        }

        private void SetControlsAndEvents(View view)
        {
            this.tvTaskTitle = view.FindViewById<TextView>(Resource.Id.tvTaskTitle);
            this.tvTaskDescription = view.FindViewById<TextView>(Resource.Id.tvTaskDescription);
            this.psvTaskPhotos = view.FindViewById<PhotoSliderView>(Resource.Id.psvTaskPhotos);
            this.tvCustomer = view.FindViewById<TextView>(Resource.Id.tvCustomer);
            this.tvCreatedBy = view.FindViewById<TextView>(Resource.Id.tvCreatedBy);
            this.tvType = view.FindViewById<TextView>(Resource.Id.tvType);
            this.tvCreatetionDate = view.FindViewById<TextView>(Resource.Id.tvCreatetionDate);
        }

        private void StartUp()
        {
            this.psvTaskPhotos.Initialize(false, true, false, false, true);

            try
            {
                this.PreparePhotoSlider();
            }
            catch (Exception e)
            {
                // Errors from the photo slider use the Error string resource as title, and the
                // text fields are still filled afterwards.
                ControlUtils.NotificationShow(this.Activity, e.Message, Resource.String.Error);
            }

            tvTaskTitle.Text = this.TaskCustomer.Task?.DsTask;
            tvTaskDescription.Text = this.TaskCustomer.Task?.DsDescription;
            tvCustomer.Text = this.TaskCustomer.Customer?.DsCustomer;
            tvType.Text = this.TaskCustomer.Task?.TaskType?.DsTaskType;
            tvCreatedBy.Text = this.TaskCustomer.Task?.UserInsert.DsUserDescription;
            // A null Task or DtInsert leaves the text null instead of formatting a default date.
            tvCreatetionDate.Text = this.TaskCustomer.Task?.DtInsert?.ToString(FOOTER_DATE_FORMAT);
        }

        private void PreparePhotoSlider()
        {
            var fotos = new List<PhotoSliderItem>();

            // Task is read without a null check, so a missing Task ends up as an error
            // notification through StartUp's catch.
            foreach (var item in this.TaskCustomer.Task.TaskPhotos)
            {
                fotos.Add(new PhotoSliderItem
                {
                    PhotoId = item.IdTaskPhoto,
                    PhotoPath = item.GetFilePath,
                });
            }

            // Every task photo is listed with id and path only, replacing the slider's items in
            // one assignment.
            this.psvTaskPhotos.PhotoAdapter.Items = fotos;
        }
    }
}
