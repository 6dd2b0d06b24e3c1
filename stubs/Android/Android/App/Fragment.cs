// Stand-in for the Android platform (Mono.Android): the platform's own fragments (android.app.Fragment). A
// fragment added or put in place through a transaction is created at once (OnCreate, OnCreateView into its
// container, OnActivityCreated, OnStart, OnResume); a removed or replaced one is paused, stopped and destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public partial class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Activity Activity { get; private set; }
        public Context Context => Activity;
        public Resources Resources => Activity?.Resources ?? Resources.System;
        public Bundle Arguments { get; set; }
        public View View { get; private set; }
        public bool IsAdded { get; private set; }
        /// <summary>Added, with its view shown.</summary>
        public bool IsVisible => IsAdded && View != null && View.Parent != null && View.Visibility == ViewStates.Visible;
        public string Tag { get; private set; }
        public FragmentManager FragmentManager { get; private set; }

        public string GetString(int resId) => Resources.GetString(resId);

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
        public virtual void OnLowMemory() { }
        public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        /// <summary>The started screen's result comes back to this fragment's OnActivityResult.</summary>
        public void StartActivityForResult(Intent intent, int requestCode) => StandIn.Device.StartActivity(Activity, intent, requestCode, OnActivityResult);

        internal void Attach(FragmentManager manager, string tag, ViewGroup container)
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

        internal void Detach()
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

    public partial class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> fragments = new List<Fragment>();

        internal FragmentManager(Activity activity) { Activity = activity; }

        internal Activity Activity { get; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal IList<Fragment> Fragments => fragments.ToList();
        internal void Added(Fragment fragment) => fragments.Add(fragment);
        internal void Removed(Fragment fragment) => fragments.Remove(fragment);
    }

    /// <summary>The operations run, in order, when the transaction is committed.</summary>
    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> operations = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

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

        public int Commit()
        {
            // Operations run here, at once; on Android Commit only schedules them on the main
            // thread, so the new fragment is attached before Commit returns only in this stub.
            foreach (Action operation in operations)
                operation();
            operations.Clear();
            // Always 0 here; on Android it is negative unless the transaction was added to the
            // back stack.
            return 0;
        }

        public int CommitAllowingStateLoss() => Commit();
    }

    public partial class Activity
    {
        FragmentManager fragmentManager;

        public FragmentManager FragmentManager => fragmentManager ??= new FragmentManager(this);
    }
}
