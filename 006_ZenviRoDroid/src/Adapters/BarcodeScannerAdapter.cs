/*
 * Wraps a ZXing MobileBarcodeScanner in an inflated custom overlay that has two buttons, one to
 * switch between front and back camera and one to toggle the torch, and passes each scan result to
 * BarcodeScanned subscribers. The camera choice lives in
 * ApplicationSettings.UseBackCameraForBarcodeScanner. StartScan reads that setting to build the
 * scan options. The camera button flips the setting, cancels the running scan and calls StartScan
 * again. The flash button is shown only when the back camera is selected and the device reports a
 * flash. Dispose releases the overlay and drops the scanner reference.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using System.Threading.Tasks;
using ZXing;
using ZXing.Mobile;
using Result = ZXing.Result;

namespace ZenviRo.Droid.Adapters
{
    class BarcodeScannerAdapter : IDisposable
    {
        #region Private, protected properties

        private MobileBarcodeScanner Scanner { get; set; }
        private View CustomOverlay { get; set; }
        private ImageButton btnSwitchCamera { get; set; }
        private ImageButton btnSwitchFlash { get; set; }
        private Boolean HasFlash { get; set; }

        #endregion

        #region Events and event methods

        public event EventHandler<ZXing.Result> BarcodeScanned;

        protected virtual void OnBarcodeScanned(Result result)
        {
            if (BarcodeScanned != null)
            {
                BarcodeScanned(this, result);
            }
        }

        #endregion

        public BarcodeScannerAdapter(Activity activity)
        {
            // Read once at construction, from the global context rather than the activity, using
            // the standard Android camera-flash feature name.
            HasFlash = ZenviRo.Droid.Library.Global.Context.PackageManager.HasSystemFeature("android.hardware.camera.flash");

            this.CustomOverlay = LayoutInflater.FromContext(activity).Inflate(Resource.Layout.barcode_scanner_custom_overlay, null);

            this.Scanner = new MobileBarcodeScanner();
            this.Scanner.UseCustomOverlay = true;
            this.Scanner.CustomOverlay = this.CustomOverlay;
            // The torch state is re-applied every time the overlay is laid out again.
            this.CustomOverlay.LayoutChange += this.CustomOverlay_LayoutChange;

            this.btnSwitchCamera = this.CustomOverlay.FindViewById<ImageButton>(Resource.Id.btnSwitchCamera);
            this.btnSwitchCamera.Click += async (a, c) =>
            {
                // When the current setting is the front camera and the torch reports on, the torch
                // is toggled before the setting is flipped.
                if (!ApplicationSettings.UseBackCameraForBarcodeScanner)
                {
                    if (this.Scanner.IsTorchOn && this.HasFlash)
                    {
                        this.Scanner.ToggleTorch();
                    }
                }
                ApplicationSettings.UseBackCameraForBarcodeScanner = !ApplicationSettings.UseBackCameraForBarcodeScanner;

                // The running scan is cancelled first, then there is a 400 ms pause before a new
                // scan starts with the flipped setting.
                this.Scanner.Cancel();
                await Task.Delay(400);

                // Runs after the flip, so the flash button matches the camera that is about to
                // open.
                this.SetFlashButtonVisibility();

                this.StartScan();
            };
            this.btnSwitchFlash = this.CustomOverlay.FindViewById<ImageButton>(Resource.Id.btnSwitchFlash);
            this.btnSwitchFlash.Click += (a, c) =>
            {
                this.Scanner.ToggleTorch();
                this.SetFlashIcon();
            };

            this.SetFlashButtonVisibility();
        }

        /// <summary>
        /// While the torch is on, each overlay layout change sets it on again, so the icon and the
        /// real torch state stay in line.
        /// </summary>
        private void CustomOverlay_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            if (this.Scanner.IsTorchOn)
            {
                this.Scanner.Torch(true);
            }
        }

        private void SetFlashIcon()
        {
            if (this.Scanner.IsTorchOn)
            {
                this.btnSwitchFlash.SetImageResource(Resource.Drawable.ative_vela_flash);
            }
            else
            {
                this.btnSwitchFlash.SetImageResource(Resource.Drawable.ico_flash);
            }
        }

        /// <summary>
        /// The button is visible only when both the back-camera setting and HasFlash are true. Its
        /// icon is refreshed only in that case.
        /// </summary>
        private void SetFlashButtonVisibility()
        {
            if (ApplicationSettings.UseBackCameraForBarcodeScanner && this.HasFlash)
            {
                this.btnSwitchFlash.Visibility = ViewStates.Visible;
                this.SetFlashIcon();
            }
            else
            {
                this.btnSwitchFlash.Visibility = ViewStates.Gone;
            }
        }
               
        /// <summary>
        /// Each call builds fresh options from the current setting. Because the method is async
        /// void, callers cannot await it, and BarcodeScanned is raised only when the awaited Scan
        /// returns.
        /// </summary>
        public async void StartScan()
        {
            MobileBarcodeScanningOptions defaultOptions = new MobileBarcodeScanningOptions();
            defaultOptions.UseFrontCameraIfAvailable = !ApplicationSettings.UseBackCameraForBarcodeScanner;
            this.OnBarcodeScanned(await this.Scanner.Scan(defaultOptions));
        }

        /// <summary>
        /// Sets the scanner to null without cancelling it, so StartScan or the button handlers must
        /// not run after Dispose.
        /// </summary>
        public void Dispose()
        {
            if (CustomOverlay != null)
            {
                this.CustomOverlay.Dispose();
            }

            this.Scanner = null;
        }
    }
}
