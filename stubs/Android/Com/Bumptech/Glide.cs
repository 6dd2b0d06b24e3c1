// Stand-in for the Glide image-loading binding: the request, target and listener types the project uses.
using System;
using Android.Graphics.Drawables;

namespace Com.Bumptech.Glide.Request.Transition
{
    public partial interface ITransition
    {
    }
}

namespace Com.Bumptech.Glide.Request.Target
{
    public partial interface ITarget
    {
        void OnResourceReady(Java.Lang.Object resource, Com.Bumptech.Glide.Request.Transition.ITransition transition);
        void OnLoadFailed(Drawable errorDrawable);
    }

    public abstract partial class SimpleTarget : Java.Lang.Object, ITarget
    {
        public abstract void OnResourceReady(Java.Lang.Object resource, Com.Bumptech.Glide.Request.Transition.ITransition transition);
        public virtual void OnLoadFailed(Drawable errorDrawable) { }
    }
}

namespace Com.Bumptech.Glide.Load
{
    public sealed partial class DataSource : Java.Lang.Object
    {
        public static DataSource Local { get; } = new DataSource();
        public static DataSource Remote { get; } = new DataSource();
    }
}

namespace Com.Bumptech.Glide.Load.Engine
{
    public partial class GlideException : Java.Lang.Exception
    {
        public GlideException(string message) : base(message) { }
    }
}

namespace Com.Bumptech.Glide.Request
{
    using Com.Bumptech.Glide.Load;
    using Com.Bumptech.Glide.Load.Engine;
    using Com.Bumptech.Glide.Request.Target;

    public partial interface IRequestListener
    {
        bool OnLoadFailed(GlideException p0, Java.Lang.Object p1, ITarget p2, bool p3);
        bool OnResourceReady(Java.Lang.Object p0, Java.Lang.Object p1, ITarget p2, DataSource p3, bool p4);
    }
}
