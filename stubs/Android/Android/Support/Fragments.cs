// Stand-in for the Android support library (v4 fragments, v7 AppCompat): as on Android, a committed
// transaction runs after the current call has returned (or when its activity starts), and the fragments it
// adds are created then (OnCreate, OnCreateView, OnResume); a dialog fragment shows its view in a dialog on
// the stand-in device until it is dismissed.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public partial class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        /// <summary>
        /// Falls back to the system resources when the fragment has no activity; the support
        /// library throws instead.
        /// </summary>
        public Resources Resources => Activity?.Resources ?? Resources.System;
        public Bundle Arguments { get; set; }
        public View View { get; internal set; }
        public bool IsAdded { get; internal set; }
        public string Tag { get; internal set; }
        public bool HasOptionsMenu { get; set; }
        public FragmentManager FragmentManager { get; internal set; }

        public bool IsHidden { get; private set; }
        public bool IsMenuVisible { get; private set; } = true;
        public virtual bool UserVisibleHint { get; set; } = true;

        public string GetString(int resId) => Resources.GetString(resId);

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityFromFragment(this, intent, requestCode);

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void SetMenuVisibility(bool menuVisible) { IsMenuVisible = menuVisible; }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        internal void SetHidden(bool hidden)
        {
            if (IsHidden == hidden)
                return;
            IsHidden = hidden;
            if (View != null)
                View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            OnHiddenChanged(hidden);
        }

        /// <summary>Runs the fragment's creation as Android does when a transaction adds it.</summary>
        internal virtual void Attach(FragmentManager manager, string tag, ViewGroup container)
        {
            FragmentManager = manager;
            Activity = manager.Activity;
            Tag = tag;
            IsAdded = true;
            OnCreate(null);
            View = OnCreateView(new LayoutInflater(Activity), container, null);
            if (View != null)
            {
                container?.AddView(View);
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
            OnStart();
            OnResume();
        }

        /// <summary>
        /// Activity and FragmentManager stay set after this, unlike the support library, where they
        /// become null once the fragment is removed.
        /// </summary>
        internal virtual void Detach()
        {
            if (!IsAdded)
                return;
            IsAdded = false;
            OnPause();
            OnStop();
            (View?.Parent as ViewGroup)?.RemoveView(View);
            OnDestroyView();
            OnDestroy();
            FragmentManager?.Removed(this);
        }
    }

    public partial class DialogFragment : Fragment, IDialogInterfaceOnDismissListener
    {
        public const int StyleNormal = 0;
        public const int StyleNoTitle = 1;
        public const int StyleNoFrame = 2;
        public const int StyleNoInput = 3;

        public enum DialogFragmentStyle
        {
            Normal = 0,
            /// <summary>The name the project uses for Normal.</summary>
            NormalTitle = Normal,
            NoTitle = 1,
            NoFrame = 2,
            NoInput = 3
        }

        public bool Cancelable { get; set; } = true;
        public bool ShowsDialog { get; set; } = true;
        public Dialog Dialog { get; private set; }

        /// <summary>
        /// Style and theme are ignored here; the support library applies them to the dialog it
        /// creates.
        /// </summary>
        public void SetStyle(int style, int theme) { }
        public void SetStyle(DialogFragmentStyle style, int theme) { }

        public virtual void Show(FragmentManager manager, string tag)
        {
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        internal override void Attach(FragmentManager manager, string tag, ViewGroup container)
        {
            // The dialog exists before the view, as Android's onCreateDialog, so OnActivityCreated can use it.
            Dialog = ShowsDialog ? new Dialog(manager.Activity) : null;
            base.Attach(manager, tag, null);
            if (!ShowsDialog)
                return;
            Dialog.SetCancelable(Cancelable);
            if (View != null)
                Dialog.SetContentView(View);
            Dialog.DismissEvent += (s, e) => { if (IsAdded) { OnDismiss(Dialog); Detach(); } };
            Dialog.Show();
        }

        public virtual void OnDismiss(IDialogInterface dialog) { }

        public void Dismiss()
        {
            if (Dialog != null && Dialog.IsShowing)
                Dialog.Dismiss();
            else
                Detach();
        }

        public void DismissAllowingStateLoss() => Dismiss();
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> fragments = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity) { Activity = activity; }

        internal FragmentActivity Activity { get; }
        public bool IsDestroyed => Activity.IsDestroyed;
        public IList<Fragment> Fragments => fragments.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentByTag(string tag) => fragments.LastOrDefault(f => f.Tag == tag);
        public Fragment FindFragmentById(int id) => fragments.LastOrDefault(f => (f.View?.Parent as View)?.Id == id);

        readonly List<Action> pending = new List<Action>();

        internal void Enqueue(IEnumerable<Action> operations)
        {
            pending.AddRange(operations);
            Looper.Post(() => ExecutePendingTransactions());
        }

        /// <summary>Runs the committed transactions that have not run yet (none once the activity is destroyed).</summary>
        public bool ExecutePendingTransactions()
        {
            List<Action> operations = pending.ToList();
            pending.Clear();
            if (Activity.IsDestroyed)
                return false;
            foreach (Action operation in operations)
                operation();
            return operations.Count > 0;
        }

        internal void Added(Fragment fragment) => fragments.Add(fragment);
        internal void Removed(Fragment fragment) => fragments.Remove(fragment);
    }

    /// <summary>The operations run, in order, when the transaction is committed.</summary>
    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> operations = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            operations.Add(() => { manager.Added(fragment); fragment.Attach(manager, tag, null); });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);

        /// <summary>Adds into a container that may be outside the activity's views (a pager's page).</summary>
        internal FragmentTransaction Add(ViewGroup container, Fragment fragment, string tag)
        {
            operations.Add(() => { manager.Added(fragment); fragment.Attach(manager, tag, container); });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add(() => { manager.Added(fragment); fragment.Attach(manager, tag, manager.Activity.FindViewById<ViewGroup>(containerViewId)); });
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add(() =>
            {
                var container = manager.Activity.FindViewById<ViewGroup>(containerViewId);
                foreach (Fragment old in manager.Fragments.Where(f => f.View != null && f.View.Parent == container))
                    old.Detach();
                manager.Added(fragment);
                fragment.Attach(manager, tag, container);
            });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            operations.Add(fragment.Detach);
            return this;
        }

        public FragmentTransaction Hide(Fragment fragment)
        {
            operations.Add(() => fragment.SetHidden(true));
            return this;
        }

        public FragmentTransaction Show(Fragment fragment)
        {
            operations.Add(() => fragment.SetHidden(false));
            return this;
        }

        /// <summary>
        /// The animations are ignored here; the support library plays them when the transaction
        /// runs.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;

        public int Commit()
        {
            manager.Enqueue(operations);
            // Always 0 here; the support library returns the back stack entry's id, or a negative
            // number when the transaction is not added to the back stack.
            return 0;
        }

        public int CommitAllowingStateLoss() => Commit();

        /// <summary>Runs the transaction at once.</summary>
        public void CommitNowAllowingStateLoss()
        {
            foreach (Action operation in operations)
                operation();
        }
    }

    /// <summary>
    /// Hands its fragments their part: results of activities they started (request code tagged with the
    /// fragment in its upper bits, as Android does), options menu items, and resuming.
    /// </summary>
    public partial class FragmentActivity : Android.App.Activity
    {
        FragmentManager fragmentManager;
        readonly Dictionary<int, Fragment> resultFragments = new Dictionary<int, Fragment>();
        int nextResultFragment = 1;

        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => fragmentManager ??= new FragmentManager(this);

        IEnumerable<Fragment> MenuFragments => fragmentManager?.Fragments.Where(f => f.IsAdded && !f.IsHidden && f.HasOptionsMenu && f.IsMenuVisible) ?? Enumerable.Empty<Fragment>();

        internal void StartActivityFromFragment(Fragment fragment, Intent intent, int requestCode)
        {
            if (requestCode == -1)
            {
                StartActivity(intent);
                return;
            }
            if ((requestCode & unchecked((int)0xffff0000)) != 0)
                throw new Java.Lang.RuntimeException("Can only use lower 16 bits for requestCode");
            int index = nextResultFragment++;
            resultFragments[index] = fragment;
            StartActivityForResult(intent, (index << 16) + requestCode);
        }

        protected internal override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            int index = requestCode >> 16;
            if (index != 0 && resultFragments.Remove(index, out Fragment fragment))
            {
                fragment.OnActivityResult(requestCode & 0xffff, (int)resultCode, data);
                return;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>The fragments with an options menu add their items after the activity's own.</summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            bool show = base.OnCreateOptionsMenu(menu);
            foreach (Fragment fragment in MenuFragments)
            {
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
                show = true;
            }
            return show;
        }

        /// <summary>An item the activity does not handle goes to its fragments.</summary>
        public override bool OnMenuItemSelected(int featureId, IMenuItem item)
            => base.OnMenuItemSelected(featureId, item) || MenuFragments.Any(f => f.OnOptionsItemSelected(item));

        /// <summary>The transactions committed while the activity was created run as it starts.</summary>
        protected internal override void OnStart()
        {
            base.OnStart();
            fragmentManager?.ExecutePendingTransactions();
        }

        protected internal override void OnResume()
        {
            base.OnResume();
            OnResumeFragments();
        }

        protected virtual void OnResumeFragments() { }
    }
}

namespace Android.Content
{
    public partial interface IDialogInterfaceOnDismissListener
    {
        void OnDismiss(IDialogInterface dialog);
    }
}

namespace Android.Support.V7.App
{
    public partial class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) { SupportActionBar = new ActionBar(toolbar); }
    }

    public partial class ActionBar : Java.Lang.Object
    {
        readonly Android.Support.V7.Widget.Toolbar toolbar;
        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar) { this.toolbar = toolbar; }

        public string Title { get => toolbar?.Title; set { if (toolbar != null) toolbar.Title = value; } }
        /// <summary>
        /// Both calls are ignored here; AppCompat shows the up arrow or sets its icon.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetHomeAsUpIndicator(int resId) { }
    }
}

namespace Android.Support.V7.Widget
{
    public partial class Toolbar : Android.Views.ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public Android.Graphics.Drawables.Drawable Logo { get; private set; }

        public void SetTitle(int resId) { Title = Context.Resources.GetString(resId); }
        public void SetSubtitle(int resId) { Subtitle = Context.Resources.GetString(resId); }
        public void SetLogo(int resId) { Logo = Context.Resources.GetDrawable(resId); }
        /// <summary>
        /// Text appearances are ignored here; Android applies them to the title and subtitle.
        /// </summary>
        public void SetTitleTextAppearance(Context context, int resId) { }
        public void SetSubtitleTextAppearance(Context context, int resId) { }
    }
}
