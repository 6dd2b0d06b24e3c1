// Stand-in for the Android platform (Mono.Android): android.view.TextureView and its surface texture
// listener, with what the map-kit binding uses.
using System;
using Android.Graphics;
using Android.Runtime;

namespace Android.Views
{
    public partial class TextureView : View
    {
        protected TextureView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public partial interface ISurfaceTextureListener : IJavaObject
        {
            void OnSurfaceTextureAvailable(SurfaceTexture surface, int width, int height);
            bool OnSurfaceTextureDestroyed(SurfaceTexture surface);
            void OnSurfaceTextureSizeChanged(SurfaceTexture surface, int width, int height);
            void OnSurfaceTextureUpdated(SurfaceTexture surface);
        }
    }
}
