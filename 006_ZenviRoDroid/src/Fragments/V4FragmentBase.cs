using Android.Runtime;
using System;

namespace ZenviRo.Droid.Fragments
{
	/// <summary>
	/// Support-library twin of AppFragmentBase: the base of the fragments that live in view pagers
	/// and support fragment managers. The second constructor lets the runtime wrap an existing
	/// Java-side instance.
	/// </summary>
	public class V4FragmentBase : global::Android.Support.V4.App.Fragment
	{
		public V4FragmentBase ()
		{
		}

		public V4FragmentBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
