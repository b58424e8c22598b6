/*
 * Scans an EAN-13 or QR barcode with the camera and returns its text, asking for camera permission
 * first when needed. ScanBarcodeAsync checks the permission and, if it is missing, awaits
 * RequestBarcodePermissionsAsync. That task is completed later by
 * HandleRequestBarcodePermissionsResult through a static TaskCompletionSource shared by all
 * instances. A refused permission leads to OpenSettings and an empty result. The scanner is kept
 * in a field so the overlay's close button can cancel the running scan through CancelScanner.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Runtime;
using Plugin.CurrentActivity;
using ZXing.Mobile;
using AndroidX.Core.Content;
using Application = Android.App.Application;
using ZXing;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;
using Android.OS;
using WelneRo.ZalnoRel.Application.Services.Barcode;

namespace WelneRo.ZalnoRel.Droid.Services.Barcode
{
    public class RewardBarcodeService : IBarcodeService
    {
        /// <summary>
        /// Request code passed to RequestPermissions; only results carrying this code are handled.
        /// </summary>
        public const int BarcodePermissionRequestCode = 101223;
        static TaskCompletionSource<bool> _requestPermissionTaskCompletionSource;
        private MobileBarcodeScanner _scanner;

        #region Static methods

        /// <summary>
        /// Completes the pending permission request and then clears the field so a later request
        /// starts fresh. Unless this receives the results for BarcodePermissionRequestCode, the
        /// task from RequestBarcodePermissionsAsync stays pending until another request replaces
        /// it.
        /// </summary>
        public static void HandleRequestBarcodePermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == BarcodePermissionRequestCode)
            {
                // Granted only when both arrays are present, at least one permission was asked
                // for, and every grant result is Granted.
                var isPermissionGranted = permissions != null && grantResults != null && permissions.Any() && grantResults.All(r => r == Permission.Granted);
                _requestPermissionTaskCompletionSource?.TrySetResult(isPermissionGranted);
                _requestPermissionTaskCompletionSource = null;
            }
        }
        #endregion 

        public async Task<string> ScanBarcodeAsync(string descriptionText)
        {
            if (!IsBarcodeTrackingPermissionsGranted())
            {
                var isPermissionGranted = await RequestBarcodePermissionsAsync();
                if (!isPermissionGranted)
                {
                    OpenSettings();
                    return string.Empty;
                }
            }
            _scanner = new MobileBarcodeScanner();
            _scanner.UseCustomOverlay = true;
            var customOverlay = LayoutInflater.From(CrossCurrentActivity.Current.Activity).Inflate(Resource.Layout.Barcode_View, null);
            var closeButton = customOverlay.FindViewById<ImageButton>(Resource.Id.CloseButton);
            // The close button cancels the running scan through CancelScanner.
            closeButton.ClickWeakSubscribe(CloseButtonClicked);
            var descriptionLabel = customOverlay.FindViewById<TextView>(Resource.Id.DescriptionBarLabel);
            descriptionLabel.Text = descriptionText;
            _scanner.CustomOverlay = customOverlay;
            var options = new MobileBarcodeScanningOptions();
            options.PossibleFormats.Add(BarcodeFormat.EAN_13);
            options.PossibleFormats.Add(BarcodeFormat.QR_CODE);
            options.DelayBetweenAnalyzingFrames = 100;
            options.DelayBetweenContinuousScans = 100;
            // A cancelled scan yields a null result, which is returned below as an empty string.
            var result = await _scanner.Scan(CrossCurrentActivity.Current.AppContext, options);
            await Task.Delay(100);
            return result?.Text ?? string.Empty;
        }

        public bool IsBarcodeTrackingAvailable()
        {
            var packageManager = CrossCurrentActivity.Current.AppContext.PackageManager;
            return packageManager.HasSystemFeature(PackageManager.FeatureCamera);
        }

        public bool IsBarcodeTrackingPermissionsGranted()
        {
            // A device without a camera counts as not granted.
            if (!IsBarcodeTrackingAvailable())
            {
                return false;
            }
#pragma warning disable 618
            // Before API 23, camera permission is granted at install time, so no runtime check is
            // needed.
            if ((int)Build.VERSION.SdkInt < 23)
            {
                return true;
            }
#pragma warning restore 618
            var context = CrossCurrentActivity.Current.AppContext;
            return ContextCompat.CheckSelfPermission(context, Manifest.Permission.Camera) == Permission.Granted;
        }

        public void CancelScanner()
        {
            _scanner?.Cancel();
        }

        public Task<bool> RequestBarcodePermissionsAsync()
        {
            if (IsBarcodeTrackingPermissionsGranted())
            {
                return Task.FromResult(true);
            }

            // An earlier request that is still waiting is completed with false before the field is
            // replaced, so its awaiter is not left hanging.
            if (_requestPermissionTaskCompletionSource != null)
            {
                _requestPermissionTaskCompletionSource.TrySetResult(false);
            }
            _requestPermissionTaskCompletionSource = new TaskCompletionSource<bool>();
            var permissionTask = _requestPermissionTaskCompletionSource.Task;
            // The result arrives asynchronously through HandleRequestBarcodePermissionsResult,
            // which completes permissionTask.
            CrossCurrentActivity.Current.Activity.RequestPermissions(new[] { Manifest.Permission.Camera }, BarcodePermissionRequestCode);

            return permissionTask;
        }

        private void CloseButtonClicked(object sender, EventArgs e)
        {
            CancelScanner();
        }

        void OpenSettings()
        {
            var permissions = new[] { Manifest.Permission.Camera };
            var shouldShowPermissionRationale = permissions
                                                .Select(CrossCurrentActivity.Current.Activity.ShouldShowRequestPermissionRationale)
                                                .Aggregate((res1, res2) => res1 && res2); // ensure we check all permissions
            // Settings open only if the rationale check is false for at least one permission.
            // Android reports false after the user chose not to be asked again, when the app can
            // no longer prompt.
            if (!shouldShowPermissionRationale)
            {
                var intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings,
                Android.Net.Uri.FromParts("package", CrossCurrentActivity.Current.AppContext.PackageName, null));
                CrossCurrentActivity.Current.Activity.StartActivity(intent);
            }
        }
    }
}
