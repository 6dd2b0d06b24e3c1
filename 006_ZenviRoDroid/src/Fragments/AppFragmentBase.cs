/*
 * Minimal fragment base type that adds no behavior and keeps both the default and the JNI
 * constructor.
 */
using Android.Runtime;
using Android.Views;
using System;

namespace ZenviRo.Droid.Fragments
{
	public class AppFragmentBase : global::Android.App.Fragment
	{
		public AppFragmentBase ()
		{
		}

		/// <summary>
		/// The Android runtime needs this handle-and-ownership constructor to wrap an existing Java
		/// instance, such as when it re-creates the fragment.
		/// </summary>
		public AppFragmentBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
