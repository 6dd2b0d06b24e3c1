/*
 * An image downloader for Universal Image Loader that remembers URIs whose network fetch failed
 * and returns no stream for them on later requests. A failing address is therefore not fetched
 * again until it leaves that list. The list is static and shared by all instances;
 * ImageLoaderHelper removes a URL from it when evicting that URL from the caches, and empties it
 * when clearing them.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.Content;
using Com.Nostra13.Universalimageloader.Core.Download;
using Java.Lang;
using ZenviRo.Droid.Library;
using Exception = System.Exception;
using Thread = System.Threading.Thread;

namespace ZenviRo.Droid
{
    public class CyrivexHttpDownloader : BaseImageDownloader
    {
        private readonly object dbLockObject = new object();
        /// <summary>
        /// Lazy only defers creating the list until first use.
        /// </summary>
        private static System.Lazy<List<string>> restrictedUrls = new System.Lazy<List<string>>();
        private static List<string> RestrictedUrls => restrictedUrls.Value;

        public static void ClearRestrictedUrls() => RestrictedUrls.Clear();

        public static void RemoveFromRestrictedUrls(string imageUri) => RestrictedUrls.Remove(imageUri);

        public CyrivexHttpDownloader(Context context)
            : base(context)
        {
        }

        public override Stream GetStream(string imageUri, Object p1)
        {
            // Restricted URIs get a null stream without reaching the base downloader.
            if (RestrictedUrls.Contains(imageUri)) return null;
            return base.GetStream(imageUri, p1);
        }

        protected override Stream GetStreamFromNetwork(string imageUri, Object p1)
        {
            // Any exception from the base network fetch marks the URI as restricted and becomes a
            // null stream instead of propagating.
            try
            {
                return base.GetStreamFromNetwork(imageUri, p1);
            }
            catch
            {
                RestrictedUrls.Add(imageUri);
                return null;
            }
        }

        protected override Stream GetStreamFromOtherSource(string imageUri, Object extra)
        {
            // Only URIs with the CyrivexDb prefix take the branch below; every URI, matching or
            // not, then goes on to the base class.
            if (imageUri.StartsWith(PhotoHelper.CyrivexDbUriPrefix, System.StringComparison.Ordinal))
            {
                try
                {
                    var file = imageUri.Substring(PhotoHelper.CyrivexDbUriPrefix.Length);
                    var photoType = ((PhotoHelper.PhotoType) System.Enum.Parse(typeof(PhotoHelper.PhotoType), file.Split('/')[0]));
                    var customerId = file.Split('/')[1];

                    lock (dbLockObject)
                    {
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception)
                {
                }
            }

            return base.GetStreamFromOtherSource(imageUri, extra);
        }
    }
}
