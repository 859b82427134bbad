// Stand-in for ZXing.Net.Mobile.Forms.ZXingScannerView: a camera view that decodes the frames it is given
// while scanning and analysing, and hands each barcode it reads to ScanResultCommand. Off a phone the camera
// feed is whoever calls ProcessFrame with a picture (PNG/JPEG bytes); the picture is read with SkiaSharp and
// decoded with ZXing.Net under the view's Options.
using System.Linq;
using System.Windows.Input;
using SkiaSharp;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty ScanResultCommandProperty =
            BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView));

        public static readonly BindableProperty IsScanningProperty =
            BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsAnalyzingProperty =
            BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true, BindingMode.TwoWay);

        public static readonly BindableProperty OptionsProperty =
            BindableProperty.Create(nameof(Options), typeof(MobileBarcodeScanningOptions), typeof(ZXingScannerView));

        public ICommand ScanResultCommand
        {
            get => (ICommand)GetValue(ScanResultCommandProperty);
            set => SetValue(ScanResultCommandProperty, value);
        }

        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        public bool IsAnalyzing
        {
            get => (bool)GetValue(IsAnalyzingProperty);
            set => SetValue(IsAnalyzingProperty, value);
        }

        public MobileBarcodeScanningOptions Options
        {
            get => (MobileBarcodeScanningOptions)GetValue(OptionsProperty);
            set => SetValue(OptionsProperty, value);
        }

        /// <summary>
        /// One frame from the camera. It is decoded only while the view scans and analyses; a barcode found is
        /// handed to ScanResultCommand. Returns what was read, or null.
        /// </summary>
        public Result ProcessFrame(byte[] picture)
        {
            if (!IsScanning || !IsAnalyzing || picture == null)
            {
                return null;
            }

            var result = Decode(picture, Options ?? MobileBarcodeScanningOptions.Default);
            if (result == null)
            {
                return null;
            }

            if (ScanResultCommand?.CanExecute(result) == true)
            {
                ScanResultCommand.Execute(result);
            }

            return result;
        }

        static Result Decode(byte[] picture, MobileBarcodeScanningOptions options)
        {
            using (var decoded = SKBitmap.Decode(picture))
            {
                if (decoded == null)
                {
                    return null;
                }

                using (var bitmap = decoded.Copy(SKColorType.Bgra8888))
                {
                    var reader = new BarcodeReaderGeneric { AutoRotate = true };
                    reader.Options.TryHarder = true;
                    var formats = options.PossibleFormats?.ToList();
                    if (formats?.Count > 0)
                    {
                        reader.Options.PossibleFormats = formats;
                    }

                    var luminance = new RGBLuminanceSource(bitmap.Bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
                    return reader.Decode(luminance);
                }
            }
        }
    }
}
