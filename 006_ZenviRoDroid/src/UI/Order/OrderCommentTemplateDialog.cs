/*
 * Lets the user pick a predefined order comment and hands its text to whoever subscribed to
 * CommentAdded. The view is inflated and the button wired in OnCreateView, and the spinner is
 * filled in OnResume with the templates stored for CommentType. Set CommentType before the dialog
 * is shown, because the template list is read from it when the dialog resumes. Pressing the button
 * either reports that nothing is selected or raises CommentAdded with the template's text and
 * closes the dialog.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.UI;
using System;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderCommentTemplateDialog : BaseDialogFragment
    {
        private TELREVIOSpinner spnComment;
        private Button btnAddToComment;
        public event EventHandler<string> CommentAdded;
        /// <summary>
        /// Raised just before Dismiss, only with the description of a selected template.
        /// </summary>
        protected virtual void OnCommentAdded(string comment) => CommentAdded?.Invoke(this, comment);

        public ORD.CommentTypes CommentType { get; set; }
        private GenericSpinnerAdapter<ORD.CommentTemplate> CommentTemplateAdapter { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNoTitle, Resource.Style.DialogFragmentTheme);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.OrderCommentTemplateDialog, null);
            spnComment = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnComment);
            btnAddToComment = view.FindViewById<Button>(Resource.Id.btnAddToComment);

            // Removing the handler before adding it keeps this button from firing the click twice.
            btnAddToComment.Click -= btnAddToComment_Click;
            btnAddToComment.Click += btnAddToComment_Click;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            StartUp();
        }

        /// <summary>
        /// Runs on every resume, so the adapter is rebuilt each time and picks up the current
        /// CommentType and stored templates.
        /// </summary>
        private void StartUp()
        {
            // Each spinner item is keyed by IdCommentTemplate, with 0 when that id is null, and
            // shown by DsCommentTemplate. The resource string is passed as the adapter's default
            // text.
            CommentTemplateAdapter = new GenericSpinnerAdapter<ORD.CommentTemplate>(Activity, t => t.IdCommentTemplate ?? 0, r => r.DsCommentTemplate, Resources.GetString(Resource.String.CommentTypeSpinner_DefaultText));
            
            CommentTemplateAdapter.Items.ReplaceAllExistingItems(ORD.CommentTemplate.RetrieveAll(CommentType),true);
            CommentTemplateAdapter.ViewTextColor = Color.White;
            spnComment.Adapter = CommentTemplateAdapter;
        }

        private void btnAddToComment_Click(object sender, EventArgs e)
        {
            var comment = spnComment.SelectedItem<ORD.CommentTemplate>();
            // With no template selected, the dialog stays open and shows a notification so the
            // user can choose again.
            if (comment == null)
            {
                NotificationShow(Activity, Resources.GetString(Resource.String.SelectCommentError), Resource.Drawable.ic_action_comment_alert);
            }
            else
            {
                OnCommentAdded(comment?.DsCommentTemplate);
                Dismiss();
            }
        }
    }
}
