// Stand-in for the Android platform (Mono.Android): package manager, settings, preferences, EXIF,
// RenderScript, transitions and animators. The stand-in device is not rooted, has mock locations off and
// grants the permissions asked; nothing is rendered or animated (an animator jumps to its end value).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Content.PM
{
    public enum Permission
    {
        Granted = 0,
        Denied = -1
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
        public string PackageName { get; set; }
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        MetaData = 128,
        MatchDefaultOnly = 65536
    }

    public partial class ResolveInfo : Java.Lang.Object
    {
    }

    public partial class PackageManager : Java.Lang.Object
    {
        internal static PackageManager Instance { get; } = new PackageManager();

        /// <summary>The version of the program: the entry assembly's informational version.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            Assembly app = StandIn.Device.ApplicationAssembly ?? Assembly.GetEntryAssembly();
            Version version = app?.GetName().Version ?? new Version(1, 0);
            return new PackageInfo { PackageName = packageName, VersionName = version.ToString(3), VersionCode = version.Major * 10000 + version.Minor * 100 + version.Build };
        }

        public PackageInfo GetPackageInfo(string packageName, int flags) => GetPackageInfo(packageName, (PackageInfoFlags)flags);

        /// <summary>The stand-in device has no camera flash and no other optional hardware.</summary>
        public bool HasSystemFeature(string name) => false;

        /// <summary>The device has the usual apps (camera, dialer, browser, settings): each implicit intent finds one screen.</summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
            => intent.Component == null && intent.Action == null ? new List<ResolveInfo>() : new List<ResolveInfo> { new ResolveInfo() };

        public partial class NameNotFoundException : Java.Lang.Exception
        {
        }
    }
}

namespace Android.Provider
{
    public static partial class Settings
    {
        public static partial class Secure
        {
            public const string AllowMockLocation = "mock_location";
            public const string AndroidId = "android_id";

            static readonly Dictionary<string, string> values = new Dictionary<string, string>
            {
                { AllowMockLocation, "0" }, { AndroidId, "standin0001" }
            };

            public static string GetString(ContentResolver resolver, string name) => values.TryGetValue(name, out string value) ? value : null;
        }
    }
}

namespace Android.Preferences
{
    public static partial class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
            => context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.Media
{
    public enum Orientation
    {
        Undefined = 0,
        Normal = 1,
        Rotate180 = 3,
        Rotate90 = 6,
        Rotate270 = 8
    }

    /// <summary>Photos of the stand-in device carry no EXIF tags: every read answers its default.</summary>
    public partial class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";

        public ExifInterface(string filename)
        {
            if (!File.Exists(filename))
                throw new Java.IO.FileNotFoundException(filename);
        }

        public int GetAttributeInt(string tag, int defaultValue) => defaultValue;
    }
}

namespace Java.IO
{
    public partial class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }

    public partial class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}

namespace Android.Renderscripts
{
    /// <summary>RenderScript computes nothing here: a blur leaves the bitmap as it is.</summary>
    public partial class RenderScript : Java.Lang.Object
    {
        public static RenderScript Create(Context context) => new RenderScript();
    }

    [Flags]
    public enum AllocationUsage
    {
        Script = 1
    }

    public partial class Allocation : Java.Lang.Object
    {
        public Type Type { get; } = new Type();

        public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b, MipmapControl mips, AllocationUsage usage) => new Allocation();
        public static Allocation CreateTyped(RenderScript rs, Type type) => new Allocation();
        public void CopyTo(Bitmap b) { }

        public enum MipmapControl
        {
            MipmapNone = 0
        }
    }

    public partial class Type : Java.Lang.Object
    {
    }

    public partial class Element : Java.Lang.Object
    {
        public static Element U8_4(RenderScript rs) => new Element();
    }

    public partial class ScriptIntrinsicBlur : Java.Lang.Object
    {
        public static ScriptIntrinsicBlur Create(RenderScript rs, Element e) => new ScriptIntrinsicBlur();
        public void SetRadius(float radius) { }
        public void SetInput(Allocation ain) { }
        public void ForEach(Allocation aout) { }
    }
}

namespace Android.Transitions
{
    public partial class Scene : Java.Lang.Object
    {
        public Action Enter { get; set; }
    }

    public partial class Transition : Java.Lang.Object
    {
        public virtual Transition SetDuration(long duration) => this;
    }

    public partial class ChangeBounds : Transition
    {
    }

    public enum TransitionOrdering
    {
        Together = 0,
        Sequential = 1
    }

    public partial class TransitionSet : Transition
    {
        /// <summary>
        /// Both calls ignore their argument here, whereas Android records the ordering and the
        /// added transition.
        /// </summary>
        public TransitionSet SetOrdering(TransitionOrdering ordering) => this;
        public TransitionSet AddTransition(Transition transition) => this;
    }

    /// <summary>Going to a scene enters it at once.</summary>
    public static partial class TransitionManager
    {
        public static void Go(Scene scene, Transition transition) => scene.Enter?.Invoke();
    }
}

namespace Android.Animation
{
    public partial class ValueAnimator : Java.Lang.Object
    {
        int end;

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public object AnimatedValue { get; private set; }

        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { end = values[values.Length - 1], AnimatedValue = values[0] };

        public ValueAnimator SetDuration(long duration) => this;
        public void SetInterpolator(Android.Views.Animations.IInterpolator value) { }

        /// <summary>No frames here: the animation reports its end value once.</summary>
        public void Start()
        {
            AnimatedValue = end;
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        public partial class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) { Animation = animation; }
            public ValueAnimator Animation { get; }
        }
    }
}

namespace Android.Views.Animations
{
    public partial interface IInterpolator
    {
    }

    public partial class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
    }
}
