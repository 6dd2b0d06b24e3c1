/*
 * Forwards Glide request outcomes to plain .NET events: a failed load raises Failed and a ready
 * resource raises Ready. The exception, model, target and data source arguments are dropped.
 */
using System;
using Android.Graphics.Drawables;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Request.Target;
using Java.Lang;
using Object = Java.Lang.Object;

namespace ZenviRo.Droid.ControlLibrary.Glide
{
    public class GenericGlideRequestListener : Object,IRequestListener
    { 
        public event EventHandler Ready;
        public event EventHandler Failed;

        protected virtual void OnReady()
        {
            Ready?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnFailed()
        {
            Failed?.Invoke(this, EventArgs.Empty);
        }

        public bool OnLoadFailed(GlideException p0, Object p1, ITarget p2, bool p3)
        {
            OnFailed();
            // Returning false here and in OnResourceReady marks the event as unhandled, so Glide
            // still passes the result on to the request's target.
            return false;
        }

        public bool OnResourceReady(Object p0, Object p1, ITarget p2, DataSource p3, bool p4)
        {
            OnReady();
            return false;
        }
    }
}
