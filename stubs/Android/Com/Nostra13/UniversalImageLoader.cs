// Stand-in for the Universal Image Loader binding: the loader's configuration, its memory and disk caches,
// and the downloader that opens an image's stream by its URI's scheme (http/https over the network, file
// from the file system, others through GetStreamFromOtherSource).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Com.Nostra13.Universalimageloader.Core.Assist
{
    public partial class FailReason : Java.Lang.Object
    {
        public FailReason(string type, Java.Lang.Throwable cause) { Type = type; Cause = cause; }
        public string Type { get; }
        public Java.Lang.Throwable Cause { get; }
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Listener
{
    using Com.Nostra13.Universalimageloader.Core.Assist;

    public partial interface IImageLoadingListener
    {
        void OnLoadingCancelled(string imageUri, View view);
        void OnLoadingComplete(string imageUri, View view, Bitmap loadedImage);
        void OnLoadingFailed(string imageUri, View view, FailReason failReason);
        void OnLoadingStarted(string imageUri, View view);
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Display
{
    public partial interface IBitmapDisplayer
    {
    }

    public partial class FadeInBitmapDisplayer : Java.Lang.Object, IBitmapDisplayer
    {
        public FadeInBitmapDisplayer(int durationMillis) { DurationMillis = durationMillis; }
        public int DurationMillis { get; }
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Process
{
    public partial interface IBitmapProcessor
    {
        Bitmap Process(Bitmap bitmap);
    }
}

namespace Com.Nostra13.Universalimageloader.Cache.Memory
{
    public partial interface IMemoryCache
    {
        Bitmap Get(string key);
        bool Put(string key, Bitmap value);
        Bitmap Remove(string key);
        void Clear();
    }
}

namespace Com.Nostra13.Universalimageloader.Cache.Memory.Impl
{
    using Com.Nostra13.Universalimageloader.Cache.Memory;

    /// <summary>Bitmaps by key (plain map; the size bound is kept, not enforced).</summary>
    public partial class LruMemoryCache : Java.Lang.Object, IMemoryCache
    {
        readonly ConcurrentDictionary<string, Bitmap> bitmaps = new ConcurrentDictionary<string, Bitmap>();

        public LruMemoryCache(int maxSize) { MaxSize = maxSize; }

        public int MaxSize { get; }
        public Bitmap Get(string key) => bitmaps.TryGetValue(key, out Bitmap bitmap) ? bitmap : null;
        public bool Put(string key, Bitmap value) { bitmaps[key] = value; return true; }
        public Bitmap Remove(string key) => bitmaps.TryRemove(key, out Bitmap bitmap) ? bitmap : null;
        public void Clear() => bitmaps.Clear();
    }
}

namespace Com.Nostra13.Universalimageloader.Cache.Disc
{
    public partial interface IDiskCache
    {
        Java.IO.File Get(string imageUri);
        bool Remove(string imageUri);
        void Clear();
    }
}

namespace Com.Nostra13.Universalimageloader.Cache.Disc.Impl
{
    using Com.Nostra13.Universalimageloader.Cache.Disc;

    /// <summary>One file per image URI in the cache folder, named by the URI's hash.</summary>
    public partial class UnlimitedDiskCache : Java.Lang.Object, IDiskCache
    {
        readonly Java.IO.File cacheDir;

        public UnlimitedDiskCache(Java.IO.File cacheDir) { this.cacheDir = cacheDir; }

        public Java.IO.File Get(string imageUri)
            => new Java.IO.File(System.IO.Path.Combine(cacheDir.AbsolutePath, ((uint)imageUri.GetHashCode()).ToString()));

        public bool Remove(string imageUri)
        {
            string path = Get(imageUri).AbsolutePath;
            if (!System.IO.File.Exists(path))
                return false;
            System.IO.File.Delete(path);
            return true;
        }

        public void Clear()
        {
            if (Directory.Exists(cacheDir.AbsolutePath))
                foreach (string file in Directory.GetFiles(cacheDir.AbsolutePath))
                    System.IO.File.Delete(file);
        }
    }
}

namespace Com.Nostra13.Universalimageloader.Utils
{
    using Com.Nostra13.Universalimageloader.Cache.Disc;
    using Com.Nostra13.Universalimageloader.Cache.Memory;

    public static partial class StorageUtils
    {
        public static Java.IO.File GetCacheDirectory(Context context)
        {
            var folder = new Java.IO.File(System.IO.Path.Combine(context.CacheDir.AbsolutePath, "uil-images"));
            folder.Mkdirs();
            return folder;
        }
    }

    public static partial class MemoryCacheUtils
    {
        /// <summary>
        /// Removes only this exact key; the library removes every entry whose key starts with the
        /// URI.
        /// </summary>
        public static void RemoveFromCache(string imageUri, IMemoryCache memoryCache) => memoryCache?.Remove(imageUri);
    }

    public static partial class DiskCacheUtils
    {
        public static bool RemoveFromCache(string imageUri, IDiskCache diskCache) => diskCache?.Remove(imageUri) ?? false;
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Download
{
    public partial interface IImageDownloader
    {
        Stream GetStream(string imageUri, Java.Lang.Object extra);
    }

    public partial class BaseImageDownloader : Java.Lang.Object, IImageDownloader
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

        public BaseImageDownloader(Context context) { Context = context; }

        protected Context Context { get; }

        public virtual Stream GetStream(string imageUri, Java.Lang.Object extra)
        {
            // content, assets and drawable URIs fall to GetStreamFromOtherSource, which throws
            // here; the library's downloader opens those schemes itself.
            string scheme = imageUri.Contains("://") ? imageUri.Substring(0, imageUri.IndexOf("://", StringComparison.Ordinal)).ToLowerInvariant() : string.Empty;
            switch (scheme)
            {
                case "http":
                case "https":
                    return GetStreamFromNetwork(imageUri, extra);
                case "file":
                    return System.IO.File.OpenRead(new Uri(imageUri).LocalPath);
                default:
                    return GetStreamFromOtherSource(imageUri, extra);
            }
        }

        protected virtual Stream GetStreamFromNetwork(string imageUri, Java.Lang.Object extra)
        {
            var memory = new MemoryStream();
            // The whole response is read into memory, blocking, before it returns; the library
            // hands back the connection's stream.
            client.GetStreamAsync(imageUri).GetAwaiter().GetResult().CopyTo(memory);
            memory.Position = 0;
            return memory;
        }

        protected virtual Stream GetStreamFromOtherSource(string imageUri, Java.Lang.Object extra)
            => throw new NotSupportedException($"UIL doesn't support scheme(protocol) by default [{imageUri}]");
    }
}

namespace Com.Nostra13.Universalimageloader.Core
{
    using Com.Nostra13.Universalimageloader.Cache.Disc;
    using Com.Nostra13.Universalimageloader.Cache.Memory;
    using Com.Nostra13.Universalimageloader.Core.Display;
    using Com.Nostra13.Universalimageloader.Core.Download;
    using Com.Nostra13.Universalimageloader.Core.Process;

    public partial class DisplayImageOptions : Java.Lang.Object
    {
        public bool CacheInMemory { get; private set; }
        public bool CacheOnDisk { get; private set; }
        public int ImageOnFail { get; private set; }
        public int ImageOnLoading { get; private set; }
        public IBitmapProcessor PostProcessor { get; private set; }
        public IBitmapDisplayer Displayer { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            readonly DisplayImageOptions options = new DisplayImageOptions();

            public Builder CacheInMemory(bool cacheInMemory) { options.CacheInMemory = cacheInMemory; return this; }
            public Builder CacheOnDisk(bool cacheOnDisk) { options.CacheOnDisk = cacheOnDisk; return this; }
            public Builder ShowImageOnFail(int imageRes) { options.ImageOnFail = imageRes; return this; }
            public Builder ShowImageOnLoading(int imageRes) { options.ImageOnLoading = imageRes; return this; }
            public Builder PostProcessor(IBitmapProcessor postProcessor) { options.PostProcessor = postProcessor; return this; }
            public Builder Displayer(IBitmapDisplayer displayer) { options.Displayer = displayer; return this; }
            public DisplayImageOptions Build() => options;
        }
    }

    public partial class ImageLoaderConfiguration : Java.Lang.Object
    {
        public DisplayImageOptions DefaultDisplayImageOptions { get; private set; }
        public IImageDownloader ImageDownloader { get; private set; }
        public IMemoryCache MemoryCache { get; private set; }
        public IDiskCache DiskCache { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            readonly ImageLoaderConfiguration configuration = new ImageLoaderConfiguration();

            public Builder(Context context) { }

            public Builder DefaultDisplayImageOptions(DisplayImageOptions options) { configuration.DefaultDisplayImageOptions = options; return this; }
            public Builder ImageDownloader(IImageDownloader downloader) { configuration.ImageDownloader = downloader; return this; }
            public Builder MemoryCache(IMemoryCache cache) { configuration.MemoryCache = cache; return this; }
            /// <summary>
            /// Size and count settings are ignored here, while the library applies them to the
            /// caches it builds.
            /// </summary>
            public Builder MemoryCacheSize(int size) => this;
            public Builder MemoryCacheSizePercentage(int percentage) => this;
            public Builder DiskCache(IDiskCache cache) { configuration.DiskCache = cache; return this; }
            public Builder DiskCacheSize(int size) => this;
            public Builder DiskCacheFileCount(int count) => this;
            public ImageLoaderConfiguration Build() => configuration;
        }
    }

    public partial class ImageLoader : Java.Lang.Object
    {
        public static ImageLoader Instance { get; } = new ImageLoader();

        public ImageLoaderConfiguration Configuration { get; private set; }
        public IMemoryCache MemoryCache => Configuration?.MemoryCache;
        public IDiskCache DiskCache => Configuration?.DiskCache;

        public void Init(ImageLoaderConfiguration configuration) { Configuration ??= configuration; }
        public void ClearMemoryCache() => MemoryCache?.Clear();
        public void ClearDiskCache() => DiskCache?.Clear();
    }
}
