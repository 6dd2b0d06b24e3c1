// Stand-in for the Glide image-loading binding: the request, target and listener types the project uses.
// A request loads an existing image file (a path or a file: URI) or a web image into its target and tells its
// listener; for anything else (a missing file, another scheme) it does nothing.
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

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

    /// <summary>An image view as the target: the loaded image is shown in it.</summary>
    public partial class ViewTarget : Java.Lang.Object, ITarget
    {
        public ViewTarget(ImageView view) { View = view; }

        public ImageView View { get; }

        public virtual void OnResourceReady(Java.Lang.Object resource, Com.Bumptech.Glide.Request.Transition.ITransition transition)
        {
            if (resource is Bitmap bitmap)
                View.SetImageBitmap(bitmap);
            else
                View.SetImageDrawable(resource as Drawable);
        }

        public virtual void OnLoadFailed(Drawable errorDrawable) => View.SetImageDrawable(errorDrawable);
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

namespace Com.Bumptech.Glide.Request
{
    public partial class RequestOptions : Java.Lang.Object
    {
        public int TimeoutMillis { get; private set; }

        /// <summary>
        /// Returns the options unchanged, so no scaling is applied here; Glide adds the matching
        /// transformation to the request.
        /// </summary>
        public RequestOptions FitCenter() => this;
        public RequestOptions CenterCrop() => this;
        public RequestOptions CenterInside() => this;
        /// <summary>
        /// Only recorded: the download here never uses it, while Glide applies it to the request.
        /// </summary>
        public RequestOptions Timeout(int timeoutMillis) { TimeoutMillis = timeoutMillis; return this; }
    }
}

namespace Com.Bumptech.Glide
{
    using Com.Bumptech.Glide.Load;
    using Com.Bumptech.Glide.Request;
    using Com.Bumptech.Glide.Request.Target;

    public partial class Glide : Java.Lang.Object
    {
        public static RequestManager With(Context context) => new RequestManager(context);
        public static RequestManager With(Android.App.Activity activity) => new RequestManager(activity);
        public static RequestManager With(Android.Views.View view) => new RequestManager(view.Context);
        public static RequestManager With(Android.Support.V4.App.Fragment fragment) => new RequestManager(fragment.Context);
    }

    public partial class RequestManager : Java.Lang.Object
    {
        internal RequestManager(Context context) { Context = context; }

        internal Context Context { get; }

        public RequestBuilder AsBitmap() => new RequestBuilder(Context, true);
        public RequestBuilder AsDrawable() => new RequestBuilder(Context, false);
        public RequestBuilder Load(string model) => AsDrawable().Load(model);
    }

    public partial class RequestBuilder : Java.Lang.Object
    {
        readonly Context context;
        readonly bool asBitmap;
        string model;
        IRequestListener listener;

        internal RequestBuilder(Context context, bool asBitmap) { this.context = context; this.asBitmap = asBitmap; }

        public RequestOptions Options { get; private set; }

        public RequestBuilder Load(string model) { this.model = model; return this; }
        public RequestBuilder Apply(RequestOptions options) { Options = options; return this; }
        public RequestBuilder Listener(IRequestListener requestListener) { listener = requestListener; return this; }

        public ViewTarget Into(ImageView view) { var target = new ViewTarget(view); Into(target); return target; }

        /// <summary>
        /// Loads an existing image file into the target (the listener first, as Glide does); otherwise nothing. A web
        /// image is downloaded off the UI thread and handed over on it; a failed download is the target's load failure.
        /// </summary>
        public ITarget Into(ITarget target)
        {
            if (Uri.TryCreate(model, UriKind.Absolute, out Uri web) && (web.Scheme == Uri.UriSchemeHttp || web.Scheme == Uri.UriSchemeHttps))
            {
                System.Threading.Tasks.Task.Run(async () =>
                {
                    Bitmap downloaded = null;
                    try
                    {
                        using (var client = new System.Net.Http.HttpClient())
                            downloaded = BitmapFactory.DecodeStream(new MemoryStream(await client.GetByteArrayAsync(web)), null, null);
                    }
                    catch (Exception) { }
                    Android.OS.Looper.Post(() => { if (downloaded == null) target.OnLoadFailed(null); else Deliver(downloaded, target, DataSource.Remote); });
                });
                return target;
            }
            string path = model != null && model.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(model).LocalPath : model;
            // A missing or undecodable file ends the request with no callback at all here; Glide
            // calls the failure callbacks.
            if (string.IsNullOrEmpty(path) || path.Contains("://") || !File.Exists(path))
                return target;
            // Decoded on the calling thread, unlike Glide, which loads off it and delivers later.
            Bitmap bitmap = BitmapFactory.DecodeFile(path);
            if (bitmap != null)
                Deliver(bitmap, target, DataSource.Local);
            return target;
        }

        void Deliver(Bitmap bitmap, ITarget target, DataSource source)
        {
            Java.Lang.Object resource = asBitmap ? bitmap : new BitmapDrawable(context?.Resources, bitmap);
            if (listener == null || !listener.OnResourceReady(resource, new Java.Lang.String(model), target, source, true))
                target.OnResourceReady(resource, null);
        }
    }
}

namespace Com.Bumptech.Glide.Load.Resource
{
    public partial class SimpleResource : Java.Lang.Object
    {
        readonly Java.Lang.Object data;

        public SimpleResource(Java.Lang.Object data) { this.data = data; }

        public Java.Lang.Object Get() => data;
    }
}
