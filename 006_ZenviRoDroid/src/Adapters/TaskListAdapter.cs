/*
 * Shows task-and-customer records as RecyclerView rows with the deadline, title, customer,
 * address, type and a coloured status badge. Extra who/when lines are shown depending on the
 * task's execution status. The Items setter refills the adapter's own list and then calls
 * NotifyDataSetChanged. Status colours and the badge corner radius are read from resources on the
 * first bind and kept after that. A tap travels from the view holder to the adapter as an adapter
 * position, and the adapter raises ItemClick with the TaskCustomer at that position.
 */
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using TSM;

namespace ZenviRo.Droid.Adapters
{
    public class TaskListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Created in the constructor and never replaced; the Items setter only clears and refills
        /// it.
        /// </summary>
        private List<TaskCustomer> items;
        /// <summary>
        /// Loaded lazily from the task_status_colors array and indexed by the execution status id
        /// minus one.
        /// </summary>
        private int[] colors;
        /// <summary>
        /// Badge corner radius in pixels; null until the first bind reads it from resources.
        /// </summary>
        private int? backgroundRadius;

        private static readonly string DATE_FORMAT = "dd/MM/yyyy";

        public List<TaskCustomer> Items
        {
            get => items;

            set
            {
                // Copies the incoming entries before clearing, because if value is the very list
                // held in items, Clear would otherwise empty it first.
                var newItems = value != null ? new List<TaskCustomer>(value) : null;

                // A null value leaves the adapter empty rather than null.
                items.Clear();

                if (newItems != null)
                    items.AddRange(newItems);

                NotifyDataSetChanged();
            }
        }

        public TaskListAdapter() : base()
        {
            items = new List<TaskCustomer>();            
        }

        public override int ItemCount => items?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // A negative position binds nothing.
            if (position < 0)
                return;

            var viewHolder = holder as TasksListViewHolder;
            var taskCustomer = items[position];

            // Resources are read on the first bind, the first place a Context is available from a
            // view, and the values are reused for every later row.
            if (colors == null)
                colors = holder.ItemView.Context.Resources.GetIntArray(Resource.Array.task_status_colors);

            if (!backgroundRadius.HasValue)
                backgroundRadius = viewHolder.ItemView.Context.Resources.GetDimensionPixelSize(Resource.Dimension.background_radius);

            // The day shows as two digits and the month as its abbreviated name in upper case,
            // both following the current culture. A missing task or deadline leaves both texts
            // null.
            viewHolder.TextViewTaskDateDay.Text = taskCustomer.Task?.DtDeadline?.ToString("dd");
            viewHolder.TextViewTaskDateMonth.Text = taskCustomer.Task?.DtDeadline?.ToString("MMM").ToUpper();
            viewHolder.TextViewTaskTitle.Text = taskCustomer.Task?.DsTask;
            viewHolder.TextViewTaskAddress.Text = taskCustomer.Customer?.DsAddress;
            viewHolder.TextViewTaskDescription.Text = taskCustomer.Task?.DsDescription;
            viewHolder.TextViewCustomer.Text = taskCustomer.Customer?.DsCustomer;
            viewHolder.TextViewType.Text = taskCustomer.Task?.TaskType?.DsTaskType;

            // Hides all six who/when lines first, because a recycled row may still show the lines
            // of a task with another status.
            viewHolder.LinearLayoutCompletedBy.Visibility = ViewStates.Gone;
            viewHolder.LinearLayoutCompletionDate.Visibility = ViewStates.Gone;
            viewHolder.LinearLayoutConfirmationDate.Visibility = ViewStates.Gone;
            viewHolder.LinearLayoutConfirmBy.Visibility = ViewStates.Gone;
            viewHolder.LinearLayoutCreatedBy.Visibility = ViewStates.Gone;
            viewHolder.LinearLayoutCreationDate.Visibility = ViewStates.Gone;

            TaskExecutionStatusses taskExecutionStatus = taskCustomer.TaskExecutionStatus.TaskExecutionStatusEnum;

            // TO_DO and OVERDUE show who created the task and when. DONE and INVALID show who
            // completed it and when. Every other status shows both the completion lines and the
            // approval lines.
            switch (taskExecutionStatus)
            {
                case TaskExecutionStatusses.TO_DO:
                case TaskExecutionStatusses.OVERDUE:
                    viewHolder.LinearLayoutCreatedBy.Visibility = ViewStates.Visible;
                    viewHolder.LinearLayoutCreationDate.Visibility = ViewStates.Visible;

                    viewHolder.TextViewCreatedBy.Text = taskCustomer.Task?.UserInsert?.DsUserDescription;
                    viewHolder.TextViewCreationDate.Text = taskCustomer.Task?.DtInsert?.ToString(DATE_FORMAT);
                    break;

                case TaskExecutionStatusses.DONE:
                case TaskExecutionStatusses.INVALID:
                    viewHolder.LinearLayoutCompletedBy.Visibility = ViewStates.Visible;
                    viewHolder.LinearLayoutCompletionDate.Visibility = ViewStates.Visible;

                    viewHolder.TextViewCompletedBy.Text = taskCustomer.UserCompleted?.DsUserDescription;
                    viewHolder.TextViewCompletionDate.Text = taskCustomer.DtCompleted?.ToString(DATE_FORMAT);
                    break;

                default:
                    viewHolder.LinearLayoutCompletedBy.Visibility = ViewStates.Visible;
                    viewHolder.LinearLayoutCompletionDate.Visibility = ViewStates.Visible;
                    viewHolder.LinearLayoutConfirmationDate.Visibility = ViewStates.Visible;
                    viewHolder.LinearLayoutConfirmBy.Visibility = ViewStates.Visible;

                    viewHolder.TextViewCompletedBy.Text = taskCustomer.UserCompleted?.DsUserDescription;
                    viewHolder.TextViewCompletionDate.Text = taskCustomer.DtCompleted?.ToString(DATE_FORMAT);
                    viewHolder.TextViewConfirmBy.Text = taskCustomer.UserApproved?.DsUserDescription;
                    viewHolder.TextViewConfirmationDate.Text = taskCustomer.DtApproved?.ToString(DATE_FORMAT);
                    break;
            }

            // The badge text is the status object's string form in upper case.
            viewHolder.TextViewTaskType.Text = taskCustomer.TaskExecutionStatus?.ToString()?.ToUpper();

            // Status ids start at 1: id 1 takes colors[0] and id 3 takes colors[2], so the array
            // needs an entry for every id in use.
            var typeColor = colors[(int)taskCustomer.IdTaskExecutionStatus - 1];
            // A new drawable is built on each bind, filled with the status colour and rounded by
            // the cached radius.
            var typeBackground = new GradientDrawable();
            typeBackground.SetColor(typeColor);
            typeBackground.SetCornerRadius(backgroundRadius.Value);
            viewHolder.TextViewTaskType.Background = typeBackground;
        }  

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TaskListRowItem, parent, false);
            var viewHolder = new TasksListViewHolder(itemView);
            // Maps the holder's position back to the TaskCustomer in items at tap time.
            viewHolder.ItemClick += ((object sender, int position) => { ItemClick?.Invoke(sender, items[position]); });
            return viewHolder;
        }

        /// <summary>
        /// Raised with the tapped TaskCustomer, with the view holder as sender.
        /// </summary>
        public event EventHandler<TaskCustomer> ItemClick;

        //use special view holder pattern in your adapter
        internal class TasksListViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewTaskDateDay { get; set; }
            public TextView TextViewTaskDateMonth { get; set; }
            public TextView TextViewTaskTitle { get; set; }
            public TextView TextViewTaskDescription { get; set; }
            public TextView TextViewTaskType { get; set; }
            public TextView TextViewTaskAddress { get; set; }
            public TextView TextViewCustomer { get; set; }
            public TextView TextViewType { get; set; }
            public LinearLayout LinearLayoutCompletedBy { get; set; }
            public TextView TextViewCompletedBy { get; set; }
            public LinearLayout LinearLayoutCompletionDate { get; set; }
            public TextView TextViewCompletionDate { get; set; }
            public LinearLayout LinearLayoutConfirmBy { get; set; }
            public TextView TextViewConfirmBy { get; set; }
            public LinearLayout LinearLayoutConfirmationDate { get; set; }
            public TextView TextViewConfirmationDate { get; set; }
            public LinearLayout LinearLayoutCreatedBy { get; set; }
            public TextView TextViewCreatedBy { get; set; }
            public LinearLayout LinearLayoutCreationDate { get; set; }
            public TextView TextViewCreationDate { get; set; }
            public TasksListViewHolder(View itemView) : base(itemView)
            {
                TextViewCompletedBy = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewCompletedBy);
                TextViewCompletionDate = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewCompletionDate);
                TextViewConfirmationDate = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewConfirmationDate);
                TextViewConfirmBy = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewConfirmBy);
                TextViewCustomer = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewCustomer);
                TextViewTaskDateDay = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewTaskDateDay);
                TextViewTaskDateMonth = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewTaskDateMonth);
                TextViewTaskDescription = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewTaskDescription);
                TextViewTaskTitle = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewTaskTitle);
                TextViewTaskType = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewTaskType);
                TextViewTaskAddress = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewTaskAddress);
                TextViewType = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewType);
                TextViewCreatedBy = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewCreatedBy);
                TextViewCreationDate = itemView.FindViewById<TextView>(Resource.Id.taskitemTextViewCreationDate);
                LinearLayoutCompletedBy = itemView.FindViewById<LinearLayout>(Resource.Id.taskitemlinearLayoutCompletedBy);
                LinearLayoutCompletionDate = itemView.FindViewById<LinearLayout>(Resource.Id.taskitemlinearLayoutCompletionDate);
                LinearLayoutConfirmationDate = itemView.FindViewById<LinearLayout>(Resource.Id.taskitemlinearLayoutConfirmationDate);
                LinearLayoutConfirmBy = itemView.FindViewById<LinearLayout>(Resource.Id.taskitemlinearLayoutConfirmBy);
                LinearLayoutCreatedBy = itemView.FindViewById<LinearLayout>(Resource.Id.taskitemlinearLayoutCreatedBy);
                LinearLayoutCreationDate = itemView.FindViewById<LinearLayout>(Resource.Id.taskitemlinearLayoutCreationDate);

                // Wired once per holder. AdapterPosition is read at tap time, and a negative
                // value, meaning the row has no position, sends no event.
                ItemView.Click += ((sender, e) =>
                {
                    if (AdapterPosition >= 0)
                    {
                        ItemClick?.Invoke(this, AdapterPosition);
                    }
                });
            }

            /// <summary>
            /// Carries the adapter position of the tapped row; the adapter subscribes to it in
            /// OnCreateViewHolder.
            /// </summary>
            public event EventHandler<int> ItemClick;
        }
    }
}
