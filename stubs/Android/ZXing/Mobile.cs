// Stand-in for ZXing.Net.Mobile (the camera scanner; the ZXing core is the ZXing.Net package): a scan
// answers at once with the barcode the device's user gave (StandIn.Device.SetBarcode), or null, as when
// the user cancels, when none was given.
using System.Threading.Tasks;
using Android.Views;

namespace ZXing.Mobile
{
    public partial class MobileBarcodeScanningOptions
    {
        public bool? UseFrontCameraIfAvailable { get; set; }
    }

    public partial class MobileBarcodeScanner
    {
        public bool UseCustomOverlay { get; set; }
        public View CustomOverlay { get; set; }
        public bool IsTorchOn { get; private set; }

        public Task<Result> Scan() => Scan(new MobileBarcodeScanningOptions());

        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            string code = StandIn.Device.TakeBarcode();
            return Task.FromResult(code == null ? null : new Result(code, System.Text.Encoding.UTF8.GetBytes(code), new ResultPoint[0], BarcodeFormat.CODE_128));
        }

        public void Cancel() { }
        public void Torch(bool on) { IsTorchOn = on; }
        public void ToggleTorch() { IsTorchOn = !IsTorchOn; }
    }
}
