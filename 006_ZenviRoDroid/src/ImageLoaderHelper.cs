/*
 * Holds the Universal Image Loader setup. Init builds the global loader configuration around
 * CyrivexHttpDownloader. The lazily built option sets add per-screen placeholders and effects on
 * top of caching in memory and on disk. The cache helpers clear the loader caches together with
 * the downloader's restricted URL list, so a URL that failed before is downloaded again. They act
 * on ImageLoader.Instance, so they rely on Init having configured it.
 */
using System;
using Android.Content;
using Com.Nostra13.Universalimageloader.Cache.Disc.Impl;
using Com.Nostra13.Universalimageloader.Cache.Memory.Impl;
using Com.Nostra13.Universalimageloader.Core;
using Com.Nostra13.Universalimageloader.Core.Display;
using Com.Nostra13.Universalimageloader.Core.Process;
using Com.Nostra13.Universalimageloader.Utils;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using Resource = ZenviRo.Droid.Resource;

namespace ZenviRo.Droid
{
    public class ImageLoaderHelper
    {
        /// <summary>
        /// Every option set starts from this builder, so all images are cached both in memory and
        /// on disk.
        /// </summary>
        private static DisplayImageOptions.Builder CreateDefaultOptionsBuilder() =>
            new DisplayImageOptions.Builder()
                    .CacheInMemory(true)
                    .CacheOnDisk(true);
    

        /// <summary>
        /// Each option set is built once, on the first read of its public property. This one has no
        /// loading placeholder, shows the missing icon only on failure, and blurs each loaded
        /// bitmap before display.
        /// </summary>
        private static Lazy<DisplayImageOptions> customerWidgetBlurredImageOption = new Lazy<DisplayImageOptions>(() =>
            CreateDefaultOptionsBuilder().ShowImageOnFail(Resource.Drawable.micon_missing)
                .PostProcessor(new BlurredBitmapProcessor()).Build());

        public static DisplayImageOptions CustomerWidgetBlurredImageOption => customerWidgetBlurredImageOption.Value;

        /// <summary>
        /// Uses the list placeholder both while loading and on failure.
        /// </summary>
        private static Lazy<DisplayImageOptions> customerWidgetThumbnailImageOption = new Lazy<DisplayImageOptions>(() =>
            CreateDefaultOptionsBuilder().ShowImageOnLoading(Resource.Drawable.micon_missing_list)
                .ShowImageOnFail(Resource.Drawable.micon_missing_list).Build());

        public static DisplayImageOptions CustomerWidgetThumbnailImageOption => customerWidgetThumbnailImageOption.Value;

        /// <summary>
        /// Like the thumbnail option, but each loaded image fades in over 500 ms.
        /// </summary>
        private static Lazy<DisplayImageOptions> customerListImageOption = new Lazy<DisplayImageOptions>(() =>
            CreateDefaultOptionsBuilder().ShowImageOnLoading(Resource.Drawable.micon_missing_list)
                .ShowImageOnFail(Resource.Drawable.micon_missing_list).Displayer(new FadeInBitmapDisplayer(500))
                .Build());

        public static DisplayImageOptions CustomerListImageOption => customerListImageOption.Value;

        /// <summary>
        /// Evicts one URL from the memory cache, the disk cache and the restricted list, so the
        /// next request downloads it again.
        /// </summary>
        public static void RemoveFileFromAllCaches(string url)
        {
            MemoryCacheUtils.RemoveFromCache(url, ImageLoader.Instance.MemoryCache);
            DiskCacheUtils.RemoveFromCache(url, ImageLoader.Instance.DiskCache);
            CyrivexHttpDownloader.RemoveFromRestrictedUrls(url);
        }

        /// <summary>
        /// Empties both caches and forgets every failed URL, so all images are fetched afresh.
        /// </summary>
        public static void ClearAllCaches()
        {
            ImageLoader.Instance.ClearMemoryCache();
            ImageLoader.Instance.ClearDiskCache();
            CyrivexHttpDownloader.ClearRestrictedUrls();
        }

        public static void Init()
        {
            var imageCacheDir = StorageUtils.GetCacheDirectory(Global.Context);

            // Downloads go through CyrivexHttpDownloader, so URLs that failed are remembered; the
            // disk cache lives in the app cache directory returned by StorageUtils.
            ImageLoaderConfiguration config = new ImageLoaderConfiguration.Builder(Global.Context)
                .DefaultDisplayImageOptions(CreateDefaultOptionsBuilder().Build())
                .ImageDownloader(new CyrivexHttpDownloader(Global.Context))
                .MemoryCache(new LruMemoryCache(3145728)) //3 MB
                .MemoryCacheSize(3145728)  //3 MB
                .MemoryCacheSizePercentage(13)
                .DiskCache(new UnlimitedDiskCache(imageCacheDir))
                .DiskCacheSize(52428800) // 50 Mb
                .DiskCacheFileCount(100)
                .Build();
            ImageLoader.Instance.Init(config);
        }
    }
}
