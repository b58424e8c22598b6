/*
 * Scans a CODE_128 barcode with the ZXing mobile scanner on Android, asking for camera permission
 * first when it is missing. ScanBarcodeAsync checks the permission and awaits
 * RequestBarcodePermissionsAsync. That task completes only when the hosting activity forwards its
 * permission result to the static HandleRequestBarcodePermissionsResult. A denial leads to
 * OpenSettings and an empty result. The scanner is kept in a field so that CancelScanner and the
 * overlay's close button can stop a running scan, while the pending permission task sits in a
 * static field shared by all instances.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using ZXing.Mobile;
using AndroidX.Core.Content;
using Plugin.CurrentActivity;
using Android.Net;
using Android.Views;
using WelneRo.Framework.Core.Services.BarCode;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using System.Linq;
using System;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Services.Barcode
{
    public class RewardBarcodeService : IBarcodeService
    {
        // The request code used in Activity.RequestPermissions()
        // and returned in the Activity's onRequestPermissionsResult()
        public const int BarcodePermissionRequestCode = 101223;
        private MobileBarcodeScanner _scanner;
        /// <summary>
        /// Static so the static result handler can complete it; it tracks at most one pending
        /// request and is null when none is waiting.
        /// </summary>
        private static TaskCompletionSource<bool> _requestPermissionTaskCompletionSource;

        public static void HandleRequestBarcodePermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == BarcodePermissionRequestCode)
            {
                // Counts as granted only when at least one permission came back and every result
                // is Granted, so null or empty arrays count as a denial.
                var granted = permissions != null && grantResults != null 
                                                  && permissions.Any() && grantResults.All(r => r == Permission.Granted);
                // TrySetResult does not throw if the task was already completed, for example by a
                // newer request that resolved it with false.
                _requestPermissionTaskCompletionSource?.TrySetResult(granted);
                _requestPermissionTaskCompletionSource = null;// Request barcode permission task completed, can't be canceled anymore, release it
            }            
        }

        public async Task<string> ScanBarcodeAsync()
        {
            if (!IsBarcodeTrackingPermissionsGranted())
            {
                // This await finishes only after the activity passes a result with
                // BarcodePermissionRequestCode to HandleRequestBarcodePermissionsResult.
                var hasPermissions = await RequestBarcodePermissionsAsync();
                if (!hasPermissions)
                {
                    // OpenSettings navigates only when Android would no longer show a rationale;
                    // otherwise the caller just gets an empty string.
                    OpenSettings();
                    return string.Empty;
                }
            }
            _scanner = new MobileBarcodeScanner();
            _scanner.UseCustomOverlay = true;
            var layoutFactory = LayoutInflater.From(CrossCurrentActivity.Current.Activity);
            // Inflates the overlay with the registered theme style when one exists, or with the
            // default theme otherwise.
            if(ThemeManager.TryGetTheme("RewardsBarcodeScanner", out int style))
            {
                _scanner.CustomOverlay = layoutFactory.Inflate(Resource.Layout.scan_barcode_overlay, null, false, style);

            }
            else
            {
                _scanner.CustomOverlay = layoutFactory.Inflate(Resource.Layout.scan_barcode_overlay, null, false);

            }
            ((ImageButton)_scanner.CustomOverlay.FindViewById(Resource.Id.barcode_scan_close_imagebutton)).ClickWeakSubscribe(CloseButtonClicked);
            // Only CODE_128 is decoded, and frames are analyzed at most every 100 ms.
            var options = new MobileBarcodeScanningOptions();
            options.PossibleFormats.Add(ZXing.BarcodeFormat.CODE_128);
            options.DelayBetweenAnalyzingFrames = 100;
            options.DelayBetweenContinuousScans = 100;
            var result = await _scanner.Scan(CrossCurrentActivity.Current.AppContext, options);
            await Task.Delay(100);
            // A null scan result becomes an empty string, so callers never receive null.
            return result?.Text ?? string.Empty;
        }

        public bool IsBarcodeTrackingAvailable()
        {
            Context context = CrossCurrentActivity.Current.AppContext;
            return context.PackageManager.HasSystemFeature(PackageManager.FeatureCamera);
        }

        public bool IsBarcodeTrackingPermissionsGranted()
        {
            if (!IsBarcodeTrackingAvailable())
            {
                return false;
            }
            // Below Android 6.0 (API 23), permissions are granted at install time, so having a
            // camera is enough.
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                return true;
            }
            var context = CrossCurrentActivity.Current.AppContext;
            var cameraPermissionResult = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.Camera);

            return cameraPermissionResult == Permission.Granted;
        }

        public void CancelScanner()
        {
            _scanner?.Cancel();
        }


        public Task<bool> RequestBarcodePermissionsAsync()
        {
            if (IsBarcodeTrackingPermissionsGranted())
            {
                return Task.FromResult(true);// Permissions already granted, do nothing
            }
            // Releases any earlier awaiter with false before replacing its source, so no caller is
            // left waiting forever.
            _requestPermissionTaskCompletionSource?.TrySetResult(false);// Only one request at the time
            _requestPermissionTaskCompletionSource = new TaskCompletionSource<bool>();
            var activity = CrossCurrentActivity.Current.Activity;
            var requiredPermissions = new[] {
                    Android.Manifest.Permission.Camera
                };
            // The task is captured before the request so the caller gets this request's task even
            // if the static field is later replaced or cleared.
            var task = _requestPermissionTaskCompletionSource.Task;
            activity.RequestPermissions(requiredPermissions, BarcodePermissionRequestCode);
            return task;
        }

        void CloseButtonClicked(object sender, EventArgs e)
        {
            CancelScanner();
        }

        private void OpenSettings()
        {
            var activity = CrossCurrentActivity.Current.Activity;

            var permissions = new[] {
                    Android.Manifest.Permission.Camera
                };

            // With the single camera permission this is just its rationale flag. When it is false
            // after a denial, which typically means the user chose not to be asked again, the app
            // details screen is opened; otherwise nothing happens.
            var rationaleRequired = permissions.Select(activity.ShouldShowRequestPermissionRationale).Aggregate((res1, res2) => res1 && res2);
            if (!rationaleRequired)
            {
                var intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.FromParts("package", CrossCurrentActivity.Current.AppContext.PackageName, null));
                CrossCurrentActivity.Current.Activity.StartActivity(intent);
            }
        }
    }
}
