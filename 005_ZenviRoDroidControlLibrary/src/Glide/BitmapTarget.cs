/*
 * Adapts a Glide SimpleTarget into .NET events. A loaded resource that is a Bitmap is raised
 * through BitmapReady, while any other resource or a Glide load failure is raised through
 * LoadFailed with a message.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Com.Bumptech.Glide.Request.Target;
using Com.Bumptech.Glide.Request.Transition;
using Java.Lang;
using Object = Java.Lang.Object;

namespace ZenviRo.Droid.ControlLibrary.Glide
{
    public class BitmapTarget:SimpleTarget
    {
        public event EventHandler<Bitmap> BitmapReady;

        protected virtual void OnBitmapReady(Bitmap bitmap)
        {
            BitmapReady?.Invoke(this, bitmap);
        }

        public event EventHandler<string> LoadFailed;

        protected virtual void OnLoadFailed(string errorMessage)
        {
            LoadFailed?.Invoke(this, errorMessage);
        }

        public override void OnResourceReady(Object p0, ITransition p1)
        {
            // A null or non-Bitmap resource fails this check, so the cast below never gives
            // BitmapReady handlers a null.
            if (!(p0 is Bitmap ))
            {
                OnLoadFailed($"File cannot be load: {p0}");
                return;
            }
            OnBitmapReady(p0 as Bitmap);
        }


        public override void OnLoadFailed(Drawable errorDrawable)
        {
            base.OnLoadFailed(errorDrawable);
            OnLoadFailed("Load failed");
        }
    }
}
