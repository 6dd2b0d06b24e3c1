/*
 * A full-screen dialog shows a comment in an editable text box under a title and reports back
 * through two events. Confirming raises DialogResult with the text as edited, the clear button
 * raises Clear, and the close button only dismisses. The constructor arguments are kept in
 * properties and copied into the views by Startup once OnCreateView has found them.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;

namespace ZenviRo.Droid.Dialogs
{
    /// <summary>
    /// Event payload holding the comment text read from the edit box when the user confirms.
    /// </summary>
    public class ActivityCommentDialogResult
    {
        public string DsActivityComment { get; set; }

        public ActivityCommentDialogResult(string dsMovementComment)
        {
            this.DsActivityComment = dsMovementComment;
        }
    }

    public class ActivityCommentDialog : BaseDialogFragment
    {
        private TextView txvTitle { get; set; }
        private ImageButton btnClose { get; set; }
        private Button btnApplyFilter { get; set; }
        private Button btnClearFilter { get; set; }
        private EditText tvwComment { get; set; }
        public string SelectedDsActivityComment { get; set; }
        private string DialogTitle { get; set; }

        public event EventHandler<ActivityCommentDialogResult> DialogResult;

        public event EventHandler Clear;

        /// <summary>
        /// Leaves DialogTitle and SelectedDsActivityComment null, so Startup shows the resource
        /// title and the text box starts empty.
        /// </summary>
        public ActivityCommentDialog()
        {
        }

        public ActivityCommentDialog(string dsActivityComment)
        {
            this.DialogTitle = null;
            this.SelectedDsActivityComment = dsActivityComment;
        }

        public ActivityCommentDialog(string dialogTitle, string dsActivityComment)
        {
            this.DialogTitle = dialogTitle;
            this.SelectedDsActivityComment = dsActivityComment;
        }

        protected virtual void OnDialogResult()
        {
            // Reads tvwComment.Text rather than SelectedDsActivityComment, so the result carries
            // the user's edits while the property keeps its initial value.
            DialogResult?.Invoke(this, new ActivityCommentDialogResult(this.tvwComment.Text));
        }

        protected virtual void OnClear()
        {
            this.Clear?.Invoke(this, EventArgs.Empty);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.FullscreenDialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.DialogActivityComment, null);

            tvwComment = view.FindViewById<EditText>(Resource.Id.tvwComment);
            btnClose = view.FindViewById<ImageButton>(Resource.Id.btnClose);
            txvTitle = view.FindViewById<TextView>(Resource.Id.txvTitle);
            btnApplyFilter = view.FindViewById<Button>(Resource.Id.btnApplyFilter);
            btnClearFilter = view.FindViewById<Button>(Resource.Id.btnClearFilter);

            btnClose.Click += OnCloseClickedAsync;
            btnApplyFilter.Click += BtnOk_Click;
            btnClearFilter.Click += this.BtnClearFilter_Click;

            Startup();

            return view;
        }

        private void Startup()
        {
            // A null title falls back to the StringActivityComment resource.
            txvTitle.Text = DialogTitle ?? Resources.GetString(Resource.String.StringActivityComment);

            tvwComment.Text = this.SelectedDsActivityComment;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();
            OnDialogResult();
            Dismiss();
        }
        private void OnCloseClickedAsync(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Raises Clear but not DialogResult, so listeners receive no text for this action.
        /// </summary>
        private void BtnClearFilter_Click(object s, EventArgs e)
        {
            this.HideKeyboard();
            this.OnClear();
            Dismiss();
        }
    }
}
