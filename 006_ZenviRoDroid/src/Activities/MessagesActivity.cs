/*
 * Lists messages for one customer, or for the signed-in user, in a RecyclerView, and lets a long
 * press toggle a message's read state and save it. OnCreate picks the mode from the customer-id
 * extra and sets the subtitle. It then binds the views and fills the list in StartUp, in that
 * order because StartUp writes to the bound views. A saved supervisor message sets
 * IsMessagesChanged, which the back and home handlers turn into a
 * GlobalEvents.OnUserMessagesChanged call.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using CUS;
using PDA;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Declaring screen-size and orientation changes stops Android from recreating the activity on
    /// rotation, so the loaded list and IsMessagesChanged survive turning the device.
    /// </summary>
    [Activity(Label = "@string/MessagesActivity_Title", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, WindowSoftInputMode = Android.Views.SoftInput.StateHidden)]
    public class MessagesActivity : BaseActivity
    {
        #region Controls

        private RecyclerView rcvMessages;

        private LinearLayout llNoData;

        #endregion Controls

        public const string MessageSubTitleStringKey = "messages_subtitle_string_key";

        /// <summary>
        /// Intent extra with the customer id; a missing extra or 0 selects user mode.
        /// </summary>
        public const string MessagesIdCustomerKey = "messages_id_customer_key";

        public const string MessagesIdAgentKey = "messages_id_agent_key";

        private MessagesAdapter messagesAdapter;

        /// <summary>
        /// Select customer
        /// </summary>
        private Customer Customer { get; set; }

        /// <summary>
        /// Set customer id
        /// </summary>
        private long? IdCustomer { get; set; }

        /// <summary>
        /// Indicates whether messages have been deleted or modified
        /// </summary>
        private bool IsMessagesChanged { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MessagesLayout);

            /* Vendor ID */
            long idCustomer = this.Intent.GetLongExtra(MessagesIdCustomerKey, 0);
            long idAgent = this.Intent.GetLongExtra(MessagesIdAgentKey, 0);

            // 0 is the GetLongExtra default, so both an absent extra and an explicit 0 become
            // null; an extra of 42 gives IdCustomer 42 and customer mode.
            IdCustomer = idCustomer == 0 ? (long?)null : (long?)idCustomer;

            if (IdCustomer != null) /* Get information about the current customer */
            {
                // Customer may be null here; the subtitle call and StartUp both tolerate that.
                Customer = Customer.GetInstance(IdCustomer);
                SetSubtitle(Customer?.DsCustomer);
            }
            else
            {
                /* assign username to subtitle */
                SetSubtitle(Global.User.DsUserDescription);
            }

            SetControlsAndEvents();

            /* Load data */
            StartUp();
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get
            {
                return Resource.Style.ToolbarSubTitleTextAppearance;
            }
        }

        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.AlmetoCoreLogo;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.Maroon;
            }
        }

        /// <summary>
        /// Handles any changes in selection in the action bar
        /// </summary>
        /// <param name="item"></param>
        /// <returns>bool</returns>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            /* Handle selection on the back arrow */
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // The event is raised before base handling, as the screen is left through the
                // toolbar arrow.
                if (IsMessagesChanged)
                {
                    GlobalEvents.OnUserMessagesChanged();
                }
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Intercepts the click on the Back button
        /// </summary>
        public override void OnBackPressed()
        {
            // Here the event follows base.OnBackPressed, which starts finishing the activity; the
            // flag is still readable because the object lives on.
            base.OnBackPressed();

            if (IsMessagesChanged)
            {
                GlobalEvents.OnUserMessagesChanged();
            }
        }

        private void SetControlsAndEvents()
        {
            llNoData = FindViewById<LinearLayout>(Resource.Id.llMessagesActivityNoData);

            rcvMessages = FindViewById<RecyclerView>(Resource.Id.rcvMessagesActivityMessages);
            // The layout manager is set before StartUp attaches the adapter; a RecyclerView
            // without one lays out no rows.
            rcvMessages.SetLayoutManager(new LinearLayoutManager(this));
        }

        private void StartUp()
        {
            List<Message> messages = null;

            if (IdCustomer != null)
            {
                // If Customer is null the fallback list is empty, so the next line's lambda, which
                // reads Customer.IdCustomer, never runs.
                messages = Customer?.Messages ?? new List<Message>();
                messages.ForEach(m => m.IdCustomer = Customer.IdCustomer);
            }
            else
            {
                messages = Message.RetrieveUserMessages(Global.User.IdUser);
                // Each message is stamped with the signed-in user's id.
                messages.ForEach(m => m.IdUser = Global.User.IdUser);
            }

            /* Initialization adapter and set to manager */
            messagesAdapter = new MessagesAdapter(this, messages);
            rcvMessages.SetAdapter(messagesAdapter);

            /* Display text notification if there are no messages */
            if (messagesAdapter.ItemCount == 0)
            {
                rcvMessages.Visibility = Android.Views.ViewStates.Gone;
                llNoData.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                rcvMessages.Visibility = Android.Views.ViewStates.Visible;
                llNoData.Visibility = Android.Views.ViewStates.Gone;
            }

            /* Subscribe to the event each item click */
            messagesAdapter.ItemLongClick += MessagesAdapter_ItemLongClick;
        }

        /// <summary>
        /// The adapter passes the row's current read state, its position and the message; the new
        /// state is the opposite of isRead, so each long press toggles it.
        /// </summary>
        private void MessagesAdapter_ItemLongClick(bool isRead, int position, Message message)
        {
            message.MessageDetail.FlRead = !isRead;
            message.MessageDetail.VrFlSent = false;

            /* Who to save notte */
            if (message.IdMessageType.Equals(MessageTypes.FROM_CUSTOMER.ToInt64()))
            {
                message.MessageDetail.IdCustomer = IdCustomer;
            }
            else
            {
                message.MessageDetail.IdUser = Global.User.IdUser;
            }

            /* Save changes */
            try
            {
                // When Save returns false the row is left as it was and GetErrorText is shown;
                // only a true result refreshes the row.
                if (!message.MessageDetail.Save())
                {
                    ControlUtils.NotificationShow(this, message.MessageDetail.GetErrorText(), Resource.Drawable.Error);
                }
                else
                {
                    messagesAdapter.UpdateItemAtPosition(position, message);

                    // The flag only goes from false to true, and only supervisor messages set it;
                    // other types are saved but raise no event on exit.
                    if (!IsMessagesChanged)
                    {
                        /* For closed customer messages */
                        if (message.IdMessageType.Equals(MessageTypes.SUPERVISOR.ToInt64()))
                        {
                            IsMessagesChanged = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from Save becomes a notification, and the flag is left unchanged.
                ControlUtils.NotificationShow(this, ex.ToString(), Resource.Drawable.Error);
            }
        }
    }
}
