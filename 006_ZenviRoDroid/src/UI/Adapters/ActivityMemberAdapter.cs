/*
 * Shows a list of activity members in a RecyclerView, one row per ActivityMember with a bordered
 * round picture and the user's description as the name. The adapter keeps its own list: Activities
 * replaces that list's contents in place and tells the view to rebind. OnCreateViewHolder inflates
 * MemberItem rows, and their ActivityViewHolder looks up both child views once, so
 * OnBindViewHolder only assigns values.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using TSM;

namespace ZenviRo.Droid.UI.Adapters
{
    public class ActivityMemberAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Backing list for all rows. The list-taking constructor makes it the caller's own list
        /// object, so the Activities setter then clears and refills that same object.
        /// </summary>
        List<ActivityMember> _members;

		public DateTime SelectedDate { get; set; }

		public List<ActivityMember> Activities
        {
            get
            {
                return _members;
            }
            set
            {
                _members.Clear();

                if (value != null)
                {
                    _members.AddRange(value);
                }

                // Rebinds every visible row, since the adapter does not track which rows changed.
                NotifyDataSetChanged();
            }
        }

		public event EventHandler<ActivityMember> ItemClick;

		public ActivityMemberAdapter()
        {
            _members = new List<ActivityMember>();
        }

        public ActivityMemberAdapter(List<ActivityMember> members) : this()
        {
            _members = members;
        }

        public override int ItemCount
        {
            get
            {
                // Reports 0 when the list is null.
                return _members?.Count ?? 0;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var itemHolder = holder as ActivityViewHolder;
            // position comes from the RecyclerView and is expected to lie in 0..ItemCount-1.
            var item = _members[position];

			// The ARGB hex string is white with alpha 0x99. Border style and background are reset
			// on every bind so a recycled row looks the same as a freshly created one.
			itemHolder._ivActivityDetailMember.BorderColor = (int)Color.ParseColor("#99ffffff");
			itemHolder._ivActivityDetailMember.BorderWidth = 6;
			itemHolder._ivActivityDetailMember.SetBackgroundResource(Resource.Drawable.imageview_user_silhoutte_with_round_border);
			itemHolder._tvActivityDetailMemberName.Text = item.User.DsUserDescription;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var activityCell = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.MemberItem, parent, false);
			ActivityViewHolder myViewHolder = new ActivityViewHolder(activityCell);

            return myViewHolder;
        }

        internal class ActivityViewHolder : RecyclerView.ViewHolder
        {
            public RoundedImageView _ivActivityDetailMember { get; set; }

			public TextView _tvActivityDetailMemberName { get; set; }

			public ActivityViewHolder(View itemView) : base(itemView)
            {
				// Looked up once per holder so each bind skips FindViewById.
				_ivActivityDetailMember = itemView.FindViewById<RoundedImageView>(Resource.Id._ivActivityDetailMember);
				_tvActivityDetailMemberName = itemView.FindViewById<TextView>(Resource.Id._tvActivityDetailMemberName);
            }

            public event EventHandler<int> ItemClick;

		}
    }
}
