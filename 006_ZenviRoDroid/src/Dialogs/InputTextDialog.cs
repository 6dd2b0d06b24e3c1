/*
 * Shows a dialog with a title, an optional description and one text field, and hands the trimmed
 * text to OkClicked subscribers when OK is pressed. The constructors store title, description and
 * hint in properties. OnCreateView inflates the layout, looks up the views and wires the close and
 * OK buttons. It then calls Startup, which copies those properties into the views, focuses the
 * field and shows the keyboard. The properties, EditTextInputType included, are read only at that
 * point. Either button dismisses the dialog, and OnDismiss then disposes the fragment.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;

namespace ZenviRo.Droid.Dialogs
{
    public class InputTextDialog : BaseDialogFragment
    {
        #region UI

        private TextView txvTitle { get; set; }

        private ImageButton btnClose { get; set; }

        private TextView txvDescription { get; set; }

        private TextInputLayout tilNote { get; set; }

        private EditText txtNote { get; set; }

        private Button btnOk { get; set; }

        #endregion

        /// <summary>
        /// Raised only from BtnOk_Click; the close button dismisses without raising it, so
        /// subscribers get no call on cancel.
        /// </summary>
        public event EventHandler<string> OkClicked;

        protected virtual void OnOkClicked(string inputText)
        {
            OkClicked?.Invoke(this, inputText);
        }

        public string DialogTitle { get; set; } = string.Empty;

        public string EditTextDescription { get; set; } = string.Empty;

        public string EditTextHint { get; set; } = string.Empty;

        public InputTypes EditTextInputType { get; set; } = InputTypes.ClassText;

        /// <summary>
        /// Delegates with an empty hint, so the field's floating label shows nothing.
        /// </summary>
        public InputTextDialog(string title, string description) : this(title, description, string.Empty)
        {
        }

        public InputTextDialog(string title, string description, string hint)
        {
            DialogTitle = title;
            EditTextDescription = description;
            EditTextHint = hint;
        }

        #region OnCreate

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The style is set in OnCreate, before the dialog and its views are built, so it
            // applies to them.
            SetStyle(StyleNoTitle, Resource.Style.InputDialogStyle);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog_input_text, null);

            txvTitle = view.FindViewById<TextView>(Resource.Id.txvTitle);
            btnClose = view.FindViewById<ImageButton>(Resource.Id.imbClose);
            txvDescription = view.FindViewById<TextView>(Resource.Id.txvDescription);
            tilNote = view.FindViewById<TextInputLayout>(Resource.Id.tilNote);
            txtNote = view.FindViewById<EditText>(Resource.Id.txtNote);
            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);

            btnClose.Click += delegate
            {
                Dismiss();
            };
            btnOk.Click += BtnOk_Click; ;

            // Startup runs only after every view lookup above, because it writes to each of those
            // views.
            Startup();

            return view;
        }
        #endregion

        #region Dialog Overridde
        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // Disposes the fragment after the base dismissal, whichever button closed it.
            Dispose();
        }
        #endregion

        private void Startup()
        {
            txvTitle.Text = DialogTitle;
            txvDescription.Text = EditTextDescription;

            // A null or empty description hides the view with Gone, so no blank line or space is
            // left for it.
            if (EditTextDescription.IsNullOrEmpty()) txvDescription.Visibility = ViewStates.Gone;

            tilNote.Hint = EditTextHint;
            // ClassText by default, giving plain single-line text unless a caller set another type
            // before the view was created.
            txtNote.InputType = EditTextInputType;

            txtNote.RequestFocus();
            // Focus is requested first so that the keyboard opens for this field.
            Activity.ShowKeyboard();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();
            // The keyboard is hidden before subscribers run; the text is trimmed, so "  note "
            // arrives as "note", and empty input is still raised as an empty string.
            OnOkClicked(txtNote.Text.Trim());

            Dismiss();
        }
    }
}
