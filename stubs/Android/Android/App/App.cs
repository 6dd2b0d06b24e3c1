// Stand-in for the Android platform (Mono.Android): the application, activities and dialogs. Activities
// live on the stand-in device's stack (StandIn.Device); a shown dialog stays in the device's list of open
// dialogs until it is dismissed, and its buttons and items can be clicked.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public partial class Application : ContextWrapper
    {
        public Application() { Context ??= this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Context ??= this; }

        public static Context Context { get; internal set; }

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
    }

    public partial class Activity : ContextWrapper
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed { get; internal set; }
        public override Context ApplicationContext => Android.App.Application.Context ?? this;
        public Application Application => Android.App.Application.Context as Application;
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public Window Window { get; } = new Window();
        /// <summary>The focused view, when it is on this screen.</summary>
        public View CurrentFocus => View.Focused is View focused && ContentView != null && focused.RootView == ContentView.RootView ? focused : null;

        string title;

        /// <summary>The screen's title; at first the label that its Activity attribute gives.</summary>
        public string Title
        {
            get => title ??= LabelOf(GetType());
            set => title = value;
        }

        public virtual void SetTitle(int titleId) { Title = GetString(titleId); }

        string LabelOf(Type type)
        {
            string label = ((ActivityAttribute)Attribute.GetCustomAttribute(type, typeof(ActivityAttribute)))?.Label;
            return label == null ? null : Resources.ResolveString(label);
        }
        /// <summary>The activity's root view (what SetContentView set).</summary>
        public View ContentView { get; private set; }

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public virtual void SetContentView(View view) { ContentView = view; }

        public virtual T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);
        public virtual View FindViewById(int id) => ContentView?.FindViewById(id);

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper == null || Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.Post(action);
        }

        public virtual void Finish() => StandIn.Device.Finish(this);

        public void StartActivityForResult(Intent intent, int requestCode) => StandIn.Device.StartActivity(this, intent, requestCode);
        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);

        /// <summary>No frames are drawn: the transition's animations are not used.</summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        /// <summary>
        /// Always true, with no effect, in this stub; on Android the call must come before
        /// SetContentView, or it throws.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        /// <summary>The app goes to the background: its screen on top stops.</summary>
        public bool MoveTaskToBack(bool nonRoot) => StandIn.Device.MoveTaskToBack(this);

        /// <summary>The options menu is made again (OnCreateOptionsMenu runs with a new menu).</summary>
        public void InvalidateOptionsMenu()
        {
            OptionsMenu = null;
            if (State == LifecycleState.Resumed)
                CreateOptionsMenu();
        }
        public override void StartActivity(Intent intent) => StandIn.Device.StartActivity(this, intent, null);

        internal int ResultCodeValue { get; private set; }
        internal Intent ResultData { get; private set; }
        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent data) { ResultCodeValue = (int)resultCode; ResultData = data; }

        internal enum LifecycleState { None, Created, Started, Resumed, Destroyed }

        /// <summary>Where the device has brought the activity in its lifecycle.</summary>
        internal LifecycleState State { get; set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnStart() { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnStop() { }
        protected internal virtual void OnDestroy() { }
        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        /// <summary>Called before each click on a view or list item of this screen.</summary>
        public virtual void OnUserInteraction() { }
        public virtual void OnConfigurationChanged(Content.Res.Configuration newConfig) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Content.PM.Permission[] grantResults) { }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1
    }

    public partial class Window : Java.Lang.Object
    {
        /// <summary>
        /// Both calls do nothing in this stub: no soft-input mode or window flag, such as keeping
        /// the screen on or secure, takes effect.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode) { }
        public void AddFlags(WindowManagerFlags flags) { }
    }

    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; OwnerActivity = context as Activity; }
        public Dialog(Context context, int themeResId) : this(context) { }

        public Context Context { get; }
        public Activity OwnerActivity { get; private set; }
        public Window Window { get; } = new Window();
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public string Title { get; private set; }
        public View ContentView { get; private set; }

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        public virtual void SetTitle(string title) { Title = title; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        public void SetOwnerActivity(Activity activity) { OwnerActivity = activity; }
        /// <summary>
        /// Ignored in this stub; on Android a cancelable dialog with this set closes when touched
        /// outside it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetContentView(View view) { ContentView = view; }
        public void SetContentView(int layoutResID) { ContentView = new LayoutInflater(Context).Inflate(layoutResID, null); }
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        public virtual void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            StandIn.Device.DialogShown(this);
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            StandIn.Device.DialogDismissed(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public partial class AlertDialog : Dialog
    {
        readonly Dictionary<DialogButtonType, Button> buttons = new Dictionary<DialogButtonType, Button>();

        protected AlertDialog(Context context) : base(context) { }

        public string Message { get; private set; }
        /// <summary>The choice list of the dialog (single or multi choice), with its items.</summary>
        public ListView ListView { get; private set; }

        /// <summary>
        /// Here buttons exist as soon as Create has run; on Android GetButton gives null until the
        /// dialog has been shown.
        /// </summary>
        public Button GetButton(int whichButton) => buttons.TryGetValue((DialogButtonType)whichButton, out Button button) ? button : null;

        public void SetMessage(string message) { Message = message; }

        void AddButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text };
            button.Click += (s, e) =>
            {
                if (handler != null)
                    handler(this, new DialogClickEventArgs((int)which));
                if (IsShowing)
                    Dismiss();
            };
            buttons[which] = button;
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>>();

            public Builder(Context context) { this.context = context; }
            public Builder(Context context, int themeResId) : this(context) { }

            Builder Step(Action<AlertDialog> step) { steps.Add(step); return this; }

            public Builder SetTitle(string title) => Step(d => d.SetTitle(title));
            public Builder SetTitle(int titleId) => Step(d => d.SetTitle(context.GetString(titleId)));
            public Builder SetMessage(string message) => Step(d => d.SetMessage(message));
            public Builder SetMessage(int messageId) => Step(d => d.SetMessage(context.GetString(messageId)));
            public Builder SetCancelable(bool cancelable) => Step(d => d.SetCancelable(cancelable));
            public Builder SetView(View view) => Step(d => d.SetContentView(view));
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.AddButton(DialogButtonType.Positive, text, handler));
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(context.GetString(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.AddButton(DialogButtonType.Negative, text, handler));
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(context.GetString(textId), handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.AddButton(DialogButtonType.Neutral, text, handler));
            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton(context.GetString(textId), handler);

            /// <summary>Clicking an item (ListView.PerformItemClick) calls the handler with its index; the dialog stays open.</summary>
            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler) => Step(d =>
            {
                d.ListView = new ListView(d.Context) { Adapter = new ArrayAdapter<string>(d.Context, 0, items) };
                d.ListView.SetItemChecked(checkedItem, true);
                d.ListView.ItemClick += (s, e) => handler?.Invoke(d, new DialogClickEventArgs(e.Position));
            });

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) => Step(d =>
            {
                d.ListView = new ListView(d.Context) { Adapter = new ArrayAdapter<string>(d.Context, 0, items) };
                d.ListView.ItemClick += (s, e) => { handler?.Invoke(d, new DialogClickEventArgs(e.Position)); d.Dismiss(); };
            });

            /// <summary>Clicking an item toggles it and calls the handler with its index and new state.</summary>
            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler) => Step(d =>
            {
                d.ListView = new ListView(d.Context) { Adapter = new ArrayAdapter<string>(d.Context, 0, items) };
                for (int i = 0; i < checkedItems.Length; i++)
                    d.ListView.SetItemChecked(i, checkedItems[i]);
                d.ListView.ItemClick += (s, e) =>
                {
                    bool isChecked = !d.ListView.IsItemChecked(e.Position);
                    d.ListView.SetItemChecked(e.Position, isChecked);
                    handler?.Invoke(d, new DialogMultiChoiceClickEventArgs(e.Position, isChecked));
                };
            });

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                foreach (var step in steps)
                    step(dialog);
                return dialog;
            }

            public AlertDialog Show()
            {
                AlertDialog dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public partial class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public bool Indeterminate { get; set; }
    }

    /// <summary>The stand-in device has no secure lock screen.</summary>
    public partial class KeyguardManager : Java.Lang.Object
    {
        public bool IsKeyguardSecure => false;
    }
}

namespace Android.Content
{
    public partial interface IDialogInterface
    {
        void Dismiss();
        void Cancel();
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3
    }

    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public partial class DialogMultiChoiceClickEventArgs : EventArgs
    {
        public DialogMultiChoiceClickEventArgs(int which, bool isChecked) { Which = which; IsChecked = isChecked; }
        public int Which { get; }
        public bool IsChecked { get; }
    }
}

namespace Android.Views
{
    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateAlwaysVisible = 5,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
        LeftIcon = 3
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        Secure = 8192
    }
}
