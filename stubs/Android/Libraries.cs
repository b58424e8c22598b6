// Stand-ins for Material components (Google.Android.Material), Play services (Android.Gms.Maps,
// Location, Tasks, Wallet), the maps clustering library, FFImageLoading, Plugin.CurrentActivity,
// ZXing mobile, Firebase (messaging, remote config, dynamic links), reCAPTCHA, Javax.Net.Ssl,
// Xamarin.Android.Net, Android.Webkit, Android.Animation and Android.Locations.
// Services of the outside world (maps, location, payments, scanning, Firebase) record what they are
// given and answer with empty results; they reach no server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.BottomSheet
{
    public class BottomSheetBehavior : Java.Lang.Object
    {
        public const int StateExpanded = 3;
        public const int StateCollapsed = 4;
        public const int StateHidden = 5;
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<View, BottomSheetBehavior> behaviors = new System.Runtime.CompilerServices.ConditionalWeakTable<View, BottomSheetBehavior>();
        /// <summary>
        /// From makes and keeps a behavior for any view. Material throws IllegalArgumentException
        /// unless the view is a CoordinatorLayout child with a BottomSheetBehavior set.
        /// </summary>
        public static BottomSheetBehavior From(View view) => behaviors.GetValue(view, v => new BottomSheetBehavior());
        public const int StateDragging = 1;
        public int PeekHeight { get; set; }
        BottomSheetCallback callback;
        /// <summary>
        /// A state change applies at once, and the callback gets null for the sheet view. Material
        /// passes the sheet view and, for a laid-out sheet, reports a settling state before the new
        /// one.
        /// </summary>
        int state = StateCollapsed;
        /// <summary>A change of state is reported to the callback set.</summary>
        public int State { get => state; set { if (state == value) return; state = value; callback?.OnStateChanged(null, value); } }
        public void SetBottomSheetCallback(BottomSheetCallback bottomSheetCallback) => callback = bottomSheetCallback;

        public abstract class BottomSheetCallback : Java.Lang.Object
        {
            public abstract void OnSlide(View bottomSheet, float slideOffset);
            public abstract void OnStateChanged(View bottomSheet, int newState);
        }
        public bool Hideable { get; set; } = true;
        public bool SkipCollapsed { get; set; }
        public bool Draggable { get; set; } = true;
    }

    public class BottomSheetDialog : AndroidX.AppCompat.App.AppCompatDialog
    {
        public BottomSheetDialog(Context context) : base(context) { }
        public BottomSheetDialog(Context context, int theme) : base(context, theme) { }
    }

    public class BottomSheetDialogFragment : AndroidX.AppCompat.App.AppCompatDialogFragment
    {
        public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) => new BottomSheetDialog(RequireContext(), Theme);
    }
}

namespace Google.Android.Material.AppBar
{
    public class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context) : base(context) { Orientation = Orientation.Vertical; }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { Orientation = Orientation.Vertical; }
        protected AppBarLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            /// <summary>How the child scrolls with the content (0: it does not).</summary>
            public int ScrollFlags { get; set; }
        }
    }
}

namespace Google.Android.Material.TextField
{
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextInputLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TextInputLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The edit text put inside it (by the layout XML or AddView).</summary>
        public EditText EditText => (EditText)FindViewTraversalPublic(v => v is EditText);
        View FindViewTraversalPublic(Func<View, bool> match) { for (var i = 0; i < ChildCount; i++) { var c = GetChildAt(i); if (match(c)) return c; if (c is ViewGroup g) for (var j = 0; j < g.ChildCount; j++) if (match(g.GetChildAt(j))) return g.GetChildAt(j); } return null; }
        public string Hint { get; set; }
        /// <summary>
        /// Setting Error here leaves ErrorEnabled as it was. In Material, setting a non-empty error
        /// turns ErrorEnabled on.
        /// </summary>
        public string Error { get; set; }
        public bool ErrorEnabled { get; set; }
        public string HelperText { get; set; }
        public bool HelperTextEnabled { get; set; }
        public bool CounterEnabled { get; set; }
        public int CounterMaxLength { get; set; }
        public bool HintEnabled { get; set; } = true;
    }

    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context) : base(context) { }
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextInputEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }
}

namespace Android.Gms.Tasks
{
    public interface IOnCompleteListener : IJavaObject { void OnComplete(Task task); }
    public interface IOnSuccessListener : IJavaObject { void OnSuccess(Java.Lang.Object result); }
    public interface IOnFailureListener : IJavaObject { void OnFailure(Java.Lang.Exception e); }

    /// <summary>A finished task: it holds its result (or exception) and calls listeners at once.</summary>
    public class Task : Java.Lang.Object
    {
        public Task(Java.Lang.Object result, Java.Lang.Exception exception = null) { Result = result; Exception = exception; }
        public Java.Lang.Object Result { get; }
        public Java.Lang.Exception Exception { get; }
        public bool IsComplete => true;
        public bool IsSuccessful => Exception == null;
        public bool IsCanceled => false;
        public Task AddOnCompleteListener(IOnCompleteListener listener) { listener.OnComplete(this); return this; }
        /// <summary>
        /// The activity is ignored, so the listener stays attached. Play services removes an
        /// activity-scoped listener when that activity stops.
        /// </summary>
        public Task AddOnCompleteListener(global::Android.App.Activity activity, IOnCompleteListener listener) => AddOnCompleteListener(listener);
        public Task AddOnSuccessListener(IOnSuccessListener listener) { if (IsSuccessful) listener.OnSuccess(Result); return this; }
        public Task AddOnSuccessListener(global::Android.App.Activity activity, IOnSuccessListener listener) => AddOnSuccessListener(listener);
        public Task AddOnFailureListener(IOnFailureListener listener) { if (!IsSuccessful) listener.OnFailure(Exception); return this; }
        public Task AddOnFailureListener(global::Android.App.Activity activity, IOnFailureListener listener) => AddOnFailureListener(listener);
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static System.Threading.Tasks.Task<Java.Lang.Object> AsAsync(this Android.Gms.Tasks.Task task)
            => task.IsSuccessful ? System.Threading.Tasks.Task.FromResult(task.Result) : System.Threading.Tasks.Task.FromException<Java.Lang.Object>(task.Exception);
        public static System.Threading.Tasks.Task<T> AsAsync<T>(this Android.Gms.Tasks.Task task) where T : Java.Lang.Object
            => task.IsSuccessful ? System.Threading.Tasks.Task.FromResult(task.Result as T) : System.Threading.Tasks.Task.FromException<T>(task.Exception);
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = Math.Max(-90, Math.Min(90, latitude)); Longitude = longitude >= -180 && longitude < 180 ? longitude : ((longitude - 180) % 360 + 360) % 360 - 180; }
        public double Latitude { get; }
        public double Longitude { get; }
        public override bool Equals(object obj) => obj is LatLng o && o.Latitude == Latitude && o.Longitude == Longitude;
        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
        public override string ToString() => $"lat/lng: ({Latitude},{Longitude})";
    }

    public class LatLngBounds : Java.Lang.Object
    {
        /// <summary>
        /// Nothing checks that the southwest latitude is not above the northeast one. Play services
        /// throws IllegalArgumentException for such bounds.
        /// </summary>
        public LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        /// <summary>
        /// Center averages the longitudes as they stand, so bounds from 170 to -170 give a center
        /// at 0. Play services treats such bounds as crossing the antimeridian and gives 180, shown
        /// as -180.
        /// </summary>
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);
        /// <summary>The smallest bounds holding these and <paramref name="point"/> (longitudes taken without wrapping).</summary>
        public LatLngBounds Including(LatLng point) => new LatLngBounds(
            new LatLng(Math.Min(Southwest.Latitude, point.Latitude), Math.Min(Southwest.Longitude, point.Longitude)),
            new LatLng(Math.Max(Northeast.Latitude, point.Latitude), Math.Max(Northeast.Longitude, point.Longitude)));
        public bool Contains(LatLng point) => point.Latitude >= Southwest.Latitude && point.Latitude <= Northeast.Latitude
            && (Southwest.Longitude <= Northeast.Longitude ? point.Longitude >= Southwest.Longitude && point.Longitude <= Northeast.Longitude : point.Longitude >= Southwest.Longitude || point.Longitude <= Northeast.Longitude);
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(Android.Graphics.Bitmap bitmap) { Bitmap = bitmap; }
        public Android.Graphics.Bitmap Bitmap { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Android.Graphics.Bitmap image) => new BitmapDescriptor(image);
        public static BitmapDescriptor DefaultMarker() => new BitmapDescriptor(null);
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public BitmapDescriptor Icon { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }
        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions SetIcon(BitmapDescriptor icon) { Icon = icon; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options) { Options = options; Position = options.Position; }
        public MarkerOptions Options { get; }
        public LatLng Position { get; set; }
        public Java.Lang.Object Tag { get; set; }
        /// <summary>
        /// Remove only marks the marker, which stays in GoogleMap.Markers. In Play services, Remove
        /// takes the marker off the map.
        /// </summary>
        public void Remove() => Removed = true;
        public bool Removed { get; private set; }
    }

    public class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom) { Target = target; Zoom = zoom; }
        public LatLng Target { get; }
        public float Zoom { get; }
    }

    public class VisibleRegion : Java.Lang.Object
    {
        public VisibleRegion(LatLngBounds bounds) { LatLngBounds = bounds; }
        public LatLngBounds LatLngBounds { get; }
    }
}

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;

    public interface IOnMapReadyCallback : IJavaObject { void OnMapReady(GoogleMap googleMap); }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float? zoom, LatLngBounds bounds = null) { Target = target; Zoom = zoom; Bounds = bounds; }
        public LatLng Target { get; }
        public float? Zoom { get; }
        public LatLngBounds Bounds { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLng(LatLng latLng) => new CameraUpdate(latLng, null);
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom);
        /// <summary>
        /// The padding is ignored and the zoom is kept; only the center moves. Play services picks
        /// the zoom that fits the bounds inside the padding.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate(bounds.Center, null, bounds);
        public static CameraUpdate ZoomTo(float zoom) => new CameraUpdate(null, zoom);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool MapToolbarEnabled { get; set; } = true;
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool ZoomControlsEnabled { get; set; }
        public bool ScrollGesturesEnabled { get; set; } = true;
        public bool ZoomGesturesEnabled { get; set; } = true;
        public bool RotateGesturesEnabled { get; set; } = true;
        public bool TiltGesturesEnabled { get; set; } = true;
        public bool AllGesturesEnabled { set { ScrollGesturesEnabled = ZoomGesturesEnabled = RotateGesturesEnabled = TiltGesturesEnabled = value; } }
    }

    /// <summary>A map that draws nothing: it keeps its markers and camera, and calls its listeners when the host taps or moves it.</summary>
    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;

        public List<Marker> Markers { get; } = new List<Marker>();
        public UiSettings UiSettings { get; } = new UiSettings();
        public bool MyLocationEnabled { get; set; }
        public int MapType { get; set; } = MapTypeNormal;
        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2);
        public Projection Projection => new Projection(this);

        IOnCameraIdleListener cameraIdleListener;
        IOnMapClickListener mapClickListener;
        IOnMarkerClickListener markerClickListener;

        public Marker AddMarker(MarkerOptions options) { var marker = new Marker(options); Markers.Add(marker); return marker; }
        public void Clear() => Markers.Clear();
        /// <summary>
        /// The idle listener runs inside this call, before it returns. Play services calls it later
        /// on the main thread, once the camera has stopped moving.
        /// </summary>
        public void MoveCamera(CameraUpdate update) { CameraPosition = new CameraPosition(update.Target ?? CameraPosition.Target, update.Zoom ?? CameraPosition.Zoom); cameraIdleListener?.OnCameraIdle(); }
        public void AnimateCamera(CameraUpdate update) => MoveCamera(update);
        /// <summary>Moves at once (no animation); the callback, when given, hears that it finished.</summary>
        public void AnimateCamera(CameraUpdate update, int durationMs, ICancelableCallback callback) { MoveCamera(update); callback?.OnFinish(); }
        public int[] Padding { get; private set; } = new int[4];
        public void SetPadding(int left, int top, int right, int bottom) => Padding = new[] { left, top, right, bottom };
        public void SetOnCameraIdleListener(IOnCameraIdleListener listener) => cameraIdleListener = listener;
        public void SetOnMapClickListener(IOnMapClickListener listener) => mapClickListener = listener;
        public void SetOnMarkerClickListener(IOnMarkerClickListener listener) => markerClickListener = listener;

        /// <summary>Host hooks: a tap on the map or on a marker.</summary>
        public void PerformMapClick(LatLng point) => mapClickListener?.OnMapClick(point);
        public bool PerformMarkerClick(Marker marker) => markerClickListener?.OnMarkerClick(marker) ?? false;

        public interface IOnCameraIdleListener : IJavaObject { void OnCameraIdle(); }
        public interface ICancelableCallback : IJavaObject { void OnFinish(); }
        public interface IOnMapClickListener : IJavaObject { void OnMapClick(LatLng point); }
        public interface IOnMarkerClickListener : IJavaObject { bool OnMarkerClick(Marker marker); }
    }

    public class Projection : Java.Lang.Object
    {
        readonly GoogleMap map;
        internal Projection(GoogleMap map) { this.map = map; }
        /// <summary>The visible region around the camera: 360/2^zoom degrees wide.</summary>
        public VisibleRegion VisibleRegion
        {
            get
            {
                var c = map.CameraPosition.Target;
                // The latitude span is fixed at half the longitude span and taken in plain
                // degrees. Play services derives the region from the view's size and the Mercator
                // projection. At zoom 2, half is 45, so the region runs 45 degrees either side in
                // longitude and 22.5 in latitude.
                var half = 180 / Math.Pow(2, map.CameraPosition.Zoom);
                return new VisibleRegion(new LatLngBounds(new LatLng(c.Latitude - half / 2, c.Longitude - half), new LatLng(c.Latitude + half / 2, c.Longitude + half)));
            }
        }
    }

    public class GoogleMapOptions : Java.Lang.Object
    {
        public int MapType { get; private set; } = GoogleMap.MapTypeNormal;
        public bool LiteMode { get; private set; }
        public GoogleMapOptions InvokeMapType(int mapType) { MapType = mapType; return this; }
        public GoogleMapOptions InvokeLiteMode(bool liteMode) { LiteMode = liteMode; return this; }
        /// <summary>
        /// The toolbar flag and the zoom-controls flag are dropped here, not stored as Play
        /// services stores them.
        /// </summary>
        public GoogleMapOptions InvokeMapToolbarEnabled(bool enabled) => this;
        public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled) => this;
        public bool ZoomGesturesEnabled { get; private set; } = true;
        public GoogleMapOptions InvokeZoomGesturesEnabled(bool enabled) { ZoomGesturesEnabled = enabled; return this; }
        public bool RotateGesturesEnabled { get; private set; } = true;
        public GoogleMapOptions InvokeRotateGesturesEnabled(bool enabled) { RotateGesturesEnabled = enabled; return this; }
    }

    public class SupportMapFragment : AndroidX.Fragment.App.Fragment
    {
        readonly GoogleMap map = new GoogleMap();
        public GoogleMapOptions Options { get; private set; }
        public static SupportMapFragment NewInstance() => new SupportMapFragment();
        /// <summary>
        /// The options are only kept; the fragment's map keeps its own defaults whatever they say.
        /// Play services builds the map from the options.
        /// </summary>
        public static SupportMapFragment NewInstance(GoogleMapOptions options) => new SupportMapFragment { Options = options };
        /// <summary>The map is ready at once.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback) => callback.OnMapReady(map);
    }

    public static class MapsInitializer
    {
        public enum Renderer { Latest, Legacy }

        public static void Initialize(Context context) { }

        /// <summary>Picks the map renderer before any map is shown; the callback (when given) hears the renderer chosen.</summary>
        public static void Initialize(Context context, Renderer preferredRenderer, IOnMapsSdkInitializedCallback callback)
        {
            // The callback hears back the preferred renderer. Play services reports the renderer
            // it actually loaded, which can be Legacy even when Latest was asked for.
            callback?.OnMapsSdkInitialized(preferredRenderer);
        }
    }

    public interface IOnMapsSdkInitializedCallback
    {
        void OnMapsSdkInitialized(MapsInitializer.Renderer renderer);
    }
}

namespace Android.Gms.Location
{
    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;
        public const int PriorityBalancedPowerAccuracy = 102;
        public int Priority { get; private set; }
        public long Interval { get; private set; }
        public long FastestInterval { get; private set; }
        public LocationRequest SetPriority(int priority) { Priority = priority; return this; }
        public LocationRequest SetInterval(long millis) { Interval = millis; return this; }
        public LocationRequest SetFastestInterval(long millis) { FastestInterval = millis; return this; }
        public static LocationRequest Create() => new LocationRequest();
    }

    public class LocationResult : Java.Lang.Object
    {
        public LocationResult(IList<global::Android.Locations.Location> locations) { Locations = locations; }
        public IList<global::Android.Locations.Location> Locations { get; }
        public global::Android.Locations.Location LastLocation => Locations.LastOrDefault();
    }

    public class LocationAvailability : Java.Lang.Object
    {
        public LocationAvailability(bool available) { IsLocationAvailable = available; }
        public bool IsLocationAvailable { get; }
    }

    public abstract class LocationCallback : Java.Lang.Object
    {
        public virtual void OnLocationResult(LocationResult result) { }
        public virtual void OnLocationAvailability(LocationAvailability locationAvailability) { }
    }

    /// <summary>Keeps the requested callbacks; the host delivers fixes with PushLocation. A new request gets the last fix, as the provider hands its position to a new request, posted on the main looper.</summary>
    public class FusedLocationProviderClient : Java.Lang.Object
    {
        readonly List<LocationCallback> callbacks = new List<LocationCallback>();
        public IReadOnlyList<LocationCallback> Callbacks => callbacks;
        /// <summary>
        /// The request's priority, its intervals and the looper are not used; fixes arrive only
        /// through PushLocation, on the thread that calls it. Adding the same callback again makes
        /// a second entry, so it hears each fix twice. Play services replaces the earlier request
        /// for that callback.
        /// </summary>
        public Task RequestLocationUpdatesAsync(LocationRequest request, LocationCallback callback, Looper looper)
        {
            callbacks.Add(callback);
            if (last is { } fix)
                new Handler(Looper.MainLooper).Post(() => { if (callbacks.Contains(callback)) callback.OnLocationResult(new LocationResult(new List<global::Android.Locations.Location> { fix })); });
            return Task.CompletedTask;
        }
        public Task RequestLocationUpdatesAsync(LocationRequest request, LocationCallback callback) => RequestLocationUpdatesAsync(request, callback, Looper.MainLooper);
        public Task RemoveLocationUpdatesAsync(LocationCallback callback) { callbacks.Remove(callback); return Task.CompletedTask; }
        public Task<global::Android.Locations.Location> GetLastLocationAsync() => Task.FromResult(last);
        global::Android.Locations.Location last;

        public void PushLocation(global::Android.Locations.Location location)
        {
            last = location;
            foreach (var callback in callbacks.ToArray())
                callback.OnLocationResult(new LocationResult(new List<global::Android.Locations.Location> { location }));
        }
    }

    public class LocationSettingsRequest : Java.Lang.Object
    {
        public IList<LocationRequest> Requests { get; } = new List<LocationRequest>();

        public class Builder : Java.Lang.Object
        {
            readonly LocationSettingsRequest request = new LocationSettingsRequest();
            public Builder AddLocationRequest(LocationRequest r) { request.Requests.Add(r); return this; }
            public Builder AddAllLocationRequests(ICollection<LocationRequest> requests) { foreach (var r in requests) request.Requests.Add(r); return this; }
            public Builder SetAlwaysShow(bool show) => this;
            public LocationSettingsRequest Build() => request;
        }
    }

    public class LocationSettingsResponse : Java.Lang.Object { }

    public class SettingsClient : Java.Lang.Object
    {
        /// <summary>
        /// This check always succeeds. Play services fails the task, often with a
        /// ResolvableApiException, when the device settings do not meet the request.
        /// </summary>
        public Task<LocationSettingsResponse> CheckLocationSettingsAsync(LocationSettingsRequest request) => Task.FromResult(new LocationSettingsResponse());
    }

    public static class LocationServices
    {
        static readonly FusedLocationProviderClient client = new FusedLocationProviderClient();
        public static FusedLocationProviderClient GetFusedLocationProviderClient(Context context) => client;
        public static SettingsClient GetSettingsClient(Context context) => new SettingsClient();
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Accuracy { get; set; }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        /// <summary>
        /// Every provider counts as enabled, whatever its name. Android answers from the device's
        /// location settings.
        /// </summary>
        public bool IsProviderEnabled(string provider) => true;
        /// <summary>Location is on.</summary>
        public bool IsLocationEnabled => true;
    }
}

namespace Android.Gms.Common.Apis
{
    /// <summary>A failed Play services call the user can resolve (e.g. by turning a setting on); the stand-in's calls succeed, so none is thrown.</summary>
    public class ResolvableApiException : Java.Lang.Exception
    {
    }
}

namespace Android.Gms.Wallet
{
    public static class WalletConstants
    {
        public const int EnvironmentProduction = 1;
        public const int EnvironmentTest = 3;
    }

    public class IsReadyToPayRequest : Java.Lang.Object
    {
        IsReadyToPayRequest(string json) { Json = json; }
        public string Json { get; }
        public static IsReadyToPayRequest FromJson(string json) => new IsReadyToPayRequest(json);
    }

    public class PaymentDataRequest : Java.Lang.Object
    {
        PaymentDataRequest(string json) { Json = json; }
        public string Json { get; }
        public static PaymentDataRequest FromJson(string json) => new PaymentDataRequest(json);
    }

    public class PaymentData : Java.Lang.Object
    {
        public string ToJson() => "{}";
        /// <summary>
        /// GetFromIntent always gives null, whatever the intent holds. Play services reads the
        /// payment data that the payment sheet put in the result intent.
        /// </summary>
        public static PaymentData GetFromIntent(Intent intent) => null;
    }

    /// <summary>Records payment requests; no payment sheet, no payment.</summary>
    public class PaymentsClient : Java.Lang.Object
    {
        public List<Java.Lang.Object> Requests { get; } = new List<Java.Lang.Object>();
        /// <summary>
        /// IsReadyToPay always answers false. Play services says whether the user can pay with
        /// Google Pay on this device.
        /// </summary>
        public Android.Gms.Tasks.Task IsReadyToPay(IsReadyToPayRequest request) { Requests.Add(request); return new Android.Gms.Tasks.Task(new Java.Lang.Boolean(false)); }
        public Android.Gms.Tasks.Task LoadPaymentData(PaymentDataRequest request) { Requests.Add(request); return new Android.Gms.Tasks.Task(null, new Java.Lang.Exception("No payment sheet on this device.")); }
    }

    public static class WalletClass
    {
        public static PaymentsClient GetPaymentsClient(global::Android.App.Activity activity, WalletOptions options) => new PaymentsClient();
        public static PaymentsClient GetPaymentsClient(global::Android.Content.Context context, WalletOptions options) => new PaymentsClient();

        public class WalletOptions : Java.Lang.Object
        {
            public int Environment { get; private set; }

            public class Builder : Java.Lang.Object
            {
                readonly WalletOptions options = new WalletOptions();
                public Builder SetEnvironment(int environment) { options.Environment = environment; return this; }
                public Builder SetTheme(int theme) => this;
                public WalletOptions Build() => options;
            }
        }
    }

    public static class AutoResolveHelper
    {
        public const int ResultError = 1;
        /// <summary>
        /// ResolveTask does nothing, so the activity never gets a result for requestCode. Play
        /// services waits for the task, then shows its resolution or delivers the outcome to
        /// OnActivityResult.
        /// </summary>
        public static void ResolveTask(Android.Gms.Tasks.Task task, global::Android.App.Activity activity, int requestCode) { }
    }
}

namespace Com.Google.Maps.Android.Clustering
{
    using global::Android.Gms.Maps;
    using global::Android.Gms.Maps.Model;

    public interface IClusterItem : IJavaObject
    {
        LatLng Position { get; }
        string Title { get; }
        string Snippet { get; }
    }

    public interface ICluster : IJavaObject
    {
        LatLng Position { get; }
        ICollection<IClusterItem> Items { get; }
        int Size { get; }
    }

    /// <summary>Keeps the items, groups them through the algorithm and passes marker taps on to the listeners.</summary>
    public class ClusterManager : Java.Lang.Object, GoogleMap.IOnMarkerClickListener, GoogleMap.IOnCameraIdleListener
    {
        readonly GoogleMap map;
        IOnClusterClickListener clusterClickListener;
        IOnClusterItemClickListener clusterItemClickListener;

        public ClusterManager(Context context, GoogleMap map) { this.map = map; }

        public Algo.IAlgorithm Algorithm { get; set; } = new Algo.NonHierarchicalDistanceBasedAlgorithm();
        /// <summary>
        /// Renderer starts null, so Cluster draws nothing until one is set. The library's
        /// ClusterManager makes a DefaultClusterRenderer itself.
        /// </summary>
        public View.IClusterRenderer Renderer { get; set; }

        public void AddItem(Java.Lang.Object item) => Algorithm.AddItem((IClusterItem)item);
        public void AddItems(IEnumerable<IClusterItem> items) { foreach (var item in items) Algorithm.AddItem(item); }
        public void RemoveItem(Java.Lang.Object item) => Algorithm.RemoveItem((IClusterItem)item);
        public void ClearItems() => Algorithm.ClearItems();

        /// <summary>Re-clusters at the map's zoom and has the renderer draw the result.</summary>
        public void Cluster()
        {
            // Clustering and rendering run synchronously on the calling thread. The library does
            // the clustering on a background task.
            var clusters = Algorithm.GetClusters(map?.CameraPosition.Zoom ?? 0);
            Renderer?.OnClustersChanged(clusters);
        }

        public void SetOnClusterClickListener(IOnClusterClickListener listener) => clusterClickListener = listener;
        public void SetOnClusterItemClickListener(IOnClusterItemClickListener listener) => clusterItemClickListener = listener;

        public bool OnMarkerClick(Marker marker)
        {
            if (marker.Tag is ICluster cluster)
                return cluster.Size == 1 ? clusterItemClickListener?.OnClusterItemClick(cluster.Items.First() as Java.Lang.Object) ?? false : clusterClickListener?.OnClusterClick(cluster) ?? false;
            if (marker.Tag is IClusterItem item)
                return clusterItemClickListener?.OnClusterItemClick(item as Java.Lang.Object) ?? false;
            return false;
        }

        public void OnCameraIdle() => Cluster();

        public interface IOnClusterClickListener : IJavaObject { bool OnClusterClick(ICluster cluster); }
        public interface IOnClusterItemClickListener : IJavaObject { bool OnClusterItemClick(Java.Lang.Object item); }
    }
}

namespace Com.Google.Maps.Android.Clustering.Algo
{
    using global::Android.Gms.Maps.Model;

    public interface IAlgorithm : IJavaObject
    {
        void AddItem(IClusterItem item);
        void RemoveItem(IClusterItem item);
        void ClearItems();
        ICollection<ICluster> GetClusters(float zoom);
    }

    /// <summary>Groups items lying within 100 screen points (at 256 points per world tile) of each other.</summary>
    public class NonHierarchicalDistanceBasedAlgorithm : Java.Lang.Object, IAlgorithm
    {
        readonly List<IClusterItem> items = new List<IClusterItem>();
        public void AddItem(IClusterItem item) => items.Add(item);
        public void RemoveItem(IClusterItem item) => items.Remove(item);
        public void ClearItems() => items.Clear();

        public ICollection<ICluster> GetClusters(float zoom)
        {
            // The span is the 100-point distance in degrees at this zoom; at zoom 10 it is 100 /
            // 262144 * 360, about 0.137. Latitude is compared in degrees against the same span,
            // while the library measures both axes in Mercator-projected points. Each item also
            // joins the first cluster in reach here, where the library moves it to the nearest
            // one.
            var span = 100.0 / (256 * Math.Pow(2, zoom)) * 360;
            var clusters = new List<StaticCluster>();
            foreach (var item in items)
            {
                var home = clusters.FirstOrDefault(c => Math.Abs(c.Position.Latitude - item.Position.Latitude) <= span && Math.Abs(c.Position.Longitude - item.Position.Longitude) <= span);
                if (home == null)
                    clusters.Add(home = new StaticCluster(item.Position));
                home.Items.Add(item);
            }
            return clusters.Cast<ICluster>().ToList();
        }

        sealed class StaticCluster : Java.Lang.Object, ICluster
        {
            public StaticCluster(LatLng position) { Position = position; }
            public LatLng Position { get; }
            public ICollection<IClusterItem> Items { get; } = new List<IClusterItem>();
            public int Size => Items.Count;
        }
    }
}

namespace Com.Google.Maps.Android.Clustering.View
{
    using global::Android.Gms.Maps;
    using global::Android.Gms.Maps.Model;

    public interface IClusterRenderer : IJavaObject
    {
        void OnClustersChanged(ICollection<ICluster> clusters);
    }

    /// <summary>Puts one marker per single item and one per group on the map.</summary>
    public class DefaultClusterRenderer : Java.Lang.Object, IClusterRenderer
    {
        readonly GoogleMap map;
        readonly List<Marker> markers = new List<Marker>();

        public DefaultClusterRenderer(Context context, GoogleMap map, ClusterManager clusterManager) { this.map = map; }

        public int MinClusterSize { get; set; } = 4;

        public void OnClustersChanged(ICollection<ICluster> clusters)
        {
            foreach (var marker in markers)
            {
                marker.Remove();
                map.Markers.Remove(marker);
            }
            markers.Clear();
            foreach (var cluster in clusters)
            {
                if (cluster.Size < MinClusterSize)
                    foreach (var item in cluster.Items)
                    {
                        var options = new MarkerOptions().SetPosition(item.Position).SetTitle(item.Title).SetSnippet(item.Snippet);
                        OnBeforeClusterItemRendered(item as Java.Lang.Object, options);
                        var marker = map.AddMarker(options);
                        marker.Tag = item as Java.Lang.Object;
                        markers.Add(marker);
                    }
                else
                {
                    var options = new MarkerOptions().SetPosition(cluster.Position);
                    OnBeforeClusterRendered(cluster, options);
                    var marker = map.AddMarker(options);
                    marker.Tag = cluster as Java.Lang.Object;
                    markers.Add(marker);
                }
            }
        }

        protected virtual void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions) { }
        protected virtual void OnBeforeClusterRendered(ICluster cluster, MarkerOptions markerOptions) { }
    }
}

namespace FFImageLoading.Cross
{
    /// <summary>An image view that loads from a path or URL; the stand-in keeps the source and shows no pixels.</summary>
    public class MvxCachedImageView : ImageView
    {
        public MvxCachedImageView(Context context) : base(context) { }
        public MvxCachedImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected MvxCachedImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        private string _imagePath;

        /// <summary>Setting a path "loads" it: the stand-in reports success for any non-empty path.</summary>
        public string ImagePath
        {
            get => _imagePath;
            set
            {
                _imagePath = value;
                if (!string.IsNullOrEmpty(value))
                {
                    OnSuccess?.Invoke(this, new FFImageLoading.Args.SuccessEventArgs());
                }
            }
        }

        public string LoadingPlaceholderImagePath { get; set; }
        public string ErrorPlaceholderImagePath { get; set; }
        public bool FadeAnimationEnabled { get; set; } = true;
        public int FadeAnimationDuration { get; set; }
        public bool FadeAnimationForCachedImages { get; set; }

        public event EventHandler<FFImageLoading.Args.SuccessEventArgs> OnSuccess;
        public int DownsampleWidth { get; set; }
        public int DownsampleHeight { get; set; }
        public bool DownsampleUseDipUnits { get; set; }

        /// <summary>Transformations for the loaded image, applied in order (the stand-in loads no pixels).</summary>
        public System.Collections.Generic.List<object> Transformations { get; } = new System.Collections.Generic.List<object>();
    }
}

namespace FFImageLoading.Args
{
    /// <summary>Raised by an image view once its image has loaded.</summary>
    public class SuccessEventArgs : EventArgs
    {
    }
}

namespace FFImageLoading.Transformations
{
    /// <summary>Crops the loaded image to a circle; added to an image view's Transformations.</summary>
    public class CircleTransformation
    {
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        global::Android.App.Activity Activity { get; set; }
        Context AppContext { get; }
        void Init(global::Android.App.Application application);
        void Init(global::Android.App.Activity activity, Bundle bundle);
    }

    /// <summary>The activity in front; the host sets it as activities come and go.</summary>
    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        static bool followsActivities;

        /// <summary>Once initialized with the application, each activity that is created or resumed becomes the current one.</summary>
        internal static void ActivityCreatedOrResumed(global::Android.App.Activity activity)
        {
            if (followsActivities)
                Current.Activity = activity;
        }

        sealed class CurrentActivityImplementation : ICurrentActivity
        {
            public global::Android.App.Activity Activity { get; set; }
            public Context AppContext => global::Android.App.Application.Context ?? Activity;
            public void Init(global::Android.App.Application application) { global::Android.App.Application.Context = application; followsActivities = true; }
            public void Init(global::Android.App.Activity activity, Bundle bundle) => Activity = activity;
        }
    }
}

namespace ZXing
{
    /// <summary>Encodes content into an Android bitmap: black modules on white.</summary>
    public class BarcodeWriter : BarcodeWriter<global::Android.Graphics.Bitmap>
    {
        public BarcodeWriter() { Renderer = new BitmapRenderer(); }

        sealed class BitmapRenderer : ZXing.Rendering.IBarcodeRenderer<global::Android.Graphics.Bitmap>
        {
            public global::Android.Graphics.Bitmap Render(ZXing.Common.BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

            public global::Android.Graphics.Bitmap Render(ZXing.Common.BitMatrix matrix, BarcodeFormat format, string content, ZXing.Common.EncodingOptions options)
            {
                var bitmap = global::Android.Graphics.Bitmap.CreateBitmap(matrix.Width, matrix.Height, global::Android.Graphics.Bitmap.Config.Argb8888);
                for (var y = 0; y < matrix.Height; y++)
                    for (var x = 0; x < matrix.Width; x++)
                        bitmap.SetPixel(x, y, matrix[x, y] ? unchecked((int)0xFF000000) : unchecked((int)0xFFFFFFFF));
                return bitmap;
            }
        }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<ZXing.BarcodeFormat> PossibleFormats { get; set; } = new List<ZXing.BarcodeFormat>();
        public int DelayBetweenContinuousScans { get; set; }
        public int DelayBetweenAnalyzingFrames { get; set; }
        public bool? TryHarder { get; set; }
        public bool AutoRotate { get; set; }
    }

    /// <summary>There is no camera: a scan records its options and returns no result (as when the user backs out).</summary>
    public class MobileBarcodeScanner
    {
        public bool UseCustomOverlay { get; set; }
        public global::Android.Views.View CustomOverlay { get; set; }
        public List<MobileBarcodeScanningOptions> Scans { get; } = new List<MobileBarcodeScanningOptions>();
        public Task<ZXing.Result> Scan(Context context, MobileBarcodeScanningOptions options) { Scans.Add(options); return Task.FromResult<ZXing.Result>(null); }
        public void Cancel() { }
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data, Notification notification = null) { Data = data ?? new Dictionary<string, string>(); notificationValue = notification; }
        readonly Notification notificationValue;
        public IDictionary<string, string> Data { get; }
        public string MessageId { get; set; }
        public Notification GetNotification() => notificationValue;

        public class Notification : Java.Lang.Object
        {
            public Notification(string title, string body) { Title = title; Body = body; }
            public string Title { get; }
            public string Body { get; }
            public string ChannelId { get; set; }
        }
    }

    /// <summary>The host delivers messages and tokens through OnMessageReceived / OnNewToken.</summary>
    public class FirebaseMessagingService : global::Android.App.Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
    }
}

namespace Firebase.RemoteConfig
{
    public interface IFirebaseRemoteConfigValue : IJavaObject
    {
        string AsString();
        long AsLong();
        bool AsBoolean();
        double AsDouble();
        int Source { get; }
    }

    /// <summary>
    /// Holds the defaults the app sets and the values fetched: a fetch reads the JSON object (key: value) in the file
    /// named by WELNERO_REMOTE_CONFIG (nothing when unset), and activating makes the fetched values the ones read, over the defaults.
    /// </summary>
    public class FirebaseRemoteConfig : Java.Lang.Object
    {
        public const int ValueSourceStatic = 0;
        public const int ValueSourceDefault = 1;
        public const int ValueSourceRemote = 2;

        public static FirebaseRemoteConfig Instance { get; } = new FirebaseRemoteConfig();

        readonly Dictionary<string, string> defaults = new Dictionary<string, string>();
        Dictionary<string, string> fetched;
        Dictionary<string, string> active = new Dictionary<string, string>();

        public void SetDefaults(IDictionary<string, Java.Lang.Object> values) { foreach (var pair in values) defaults[pair.Key] = pair.Value?.ToString(); }

        public Task FetchAsync(long cacheExpirationSeconds)
        {
            var file = System.Environment.GetEnvironmentVariable("WELNERO_REMOTE_CONFIG");
            if (string.IsNullOrEmpty(file))
                return Task.CompletedTask;
            using var json = System.Text.Json.JsonDocument.Parse(System.IO.File.ReadAllText(file));
            fetched = json.RootElement.EnumerateObject().ToDictionary(p => p.Name,
                p => p.Value.ValueKind == System.Text.Json.JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText());
            return Task.CompletedTask;
        }

        /// <summary>True when fetched values not yet active became the active ones.</summary>
        public bool ActivateFetched()
        {
            if (fetched == null)
                return false;
            var changed = fetched.Count != active.Count || fetched.Any(p => !active.TryGetValue(p.Key, out var v) || v != p.Value);
            active = fetched;
            fetched = null;
            return changed;
        }

        public IFirebaseRemoteConfigValue GetValue(string key) =>
            active.TryGetValue(key, out var remote) ? new Value(remote, ValueSourceRemote)
            : defaults.TryGetValue(key, out var v) ? new Value(v, ValueSourceDefault) : new Value(null, ValueSourceStatic);
        public string GetString(string key) => GetValue(key).AsString();
        public long GetLong(string key) => GetValue(key).AsLong();
        public bool GetBoolean(string key) => GetValue(key).AsBoolean();

        sealed class Value : Java.Lang.Object, IFirebaseRemoteConfigValue
        {
            readonly string text;
            public Value(string text, int source) { this.text = text; Source = source; }
            public string AsString() => text ?? string.Empty;
            /// <summary>
            /// Text that does not parse gives 0 here. Firebase throws IllegalArgumentException for
            /// a value it cannot read as a number.
            /// </summary>
            public long AsLong() => long.TryParse(text, out var v) ? v : 0;
            /// <summary>
            /// Only "true" and "1" count as true, and anything else is false. Firebase also accepts
            /// t, yes, y and on, ignoring case, and throws IllegalArgumentException for text it
            /// reads as neither true nor false.
            /// </summary>
            public bool AsBoolean() => text == "true" || text == "1";
            public double AsDouble() => double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 0;
            public int Source { get; }
        }
    }
}

namespace Firebase.DynamicLinks
{
    public class PendingDynamicLinkData : Java.Lang.Object
    {
        public PendingDynamicLinkData(global::Android.Net.Uri link) { Link = link; }
        public global::Android.Net.Uri Link { get; }
    }

    /// <summary>Resolves a dynamic link to the deep link in its "link" query parameter, as the short link service would.</summary>
    public class FirebaseDynamicLinks : Java.Lang.Object
    {
        public static FirebaseDynamicLinks Instance { get; } = new FirebaseDynamicLinks();

        public Android.Gms.Tasks.Task GetDynamicLink(global::Android.Net.Uri dynamicLink)
        {
            var text = dynamicLink?.ToString();
            if (text == null || !Uri.TryCreate(text, UriKind.Absolute, out var uri))
                return new Android.Gms.Tasks.Task(null);
            var query = uri.Query.TrimStart('?').Split('&').Select(p => p.Split(new[] { '=' }, 2)).FirstOrDefault(p => p[0] == "link" && p.Length == 2);
            return new Android.Gms.Tasks.Task(query == null ? null : new PendingDynamicLinkData(global::Android.Net.Uri.Parse(Uri.UnescapeDataString(query[1]))));
        }

        public Android.Gms.Tasks.Task GetDynamicLink(Intent intent) => GetDynamicLink(intent?.Data);
    }
}

namespace Xamarin.Google.Android.Recaptcha
{
    public interface IRecaptchaTasksClient : IJavaObject
    {
        /// <summary>Runs the check for the action; the task's result is the token.</summary>
        global::Android.Gms.Tasks.Task ExecuteTask(RecaptchaAction action, long timeout);
    }

    /// <summary>The user action a reCAPTCHA check is made for.</summary>
    public sealed class RecaptchaAction : Java.Lang.Object
    {
        RecaptchaAction(string action) { Action = action; }

        public string Action { get; }

        public static RecaptchaAction Custom(string customAction) => new RecaptchaAction(customAction);
    }

    /// <summary>Makes the client for the app's site key.</summary>
    public static class Recaptcha
    {
        public static IRecaptchaTasksClient GetTasksClient(global::Android.Content.Context context, string siteKey) => new RecaptchaTasksClient(siteKey);
    }

    /// <summary>Passes every check: the task's result is a fresh token naming the site key and the action.</summary>
    sealed class RecaptchaTasksClient : Java.Lang.Object, IRecaptchaTasksClient
    {
        readonly string siteKey;

        public RecaptchaTasksClient(string siteKey) { this.siteKey = siteKey; }

        public global::Android.Gms.Tasks.Task ExecuteTask(RecaptchaAction action, long timeout) =>
            new global::Android.Gms.Tasks.Task(new Java.Lang.String(siteKey + "." + action.Action + "." + Guid.NewGuid().ToString("N")));
    }
}

namespace Javax.Net.Ssl
{
    public interface ISSLSession : IJavaObject
    {
        Java.Security.Cert.Certificate[] GetPeerCertificates();
    }

    public interface IHostnameVerifier : IJavaObject
    {
        bool Verify(string hostname, ISSLSession session);
    }

    public class SSLPeerUnverifiedException : Java.Lang.Exception
    {
    }

    public class HttpsURLConnection : Java.Lang.Object
    {
        /// <summary>
        /// The verifier starts null and can be set to null. Android's default hostname verifier is
        /// never null, and setting null throws IllegalArgumentException.
        /// </summary>
        public static IHostnameVerifier DefaultHostnameVerifier { get; set; }
    }
}

namespace Xamarin.Android.Net
{
    /// <summary>
    /// A plain HttpClientHandler; the host-name verifier hook is kept for subclasses. The apps send their
    /// backend calls (platform, ordering, payments, health) through it: when the environment variable
    /// WELNERO_BACKEND_URL is set, a request for any host other than the loopback one goes to that
    /// address instead, with its path and query kept.
    /// </summary>
    public class AndroidClientHandler : System.Net.Http.HttpClientHandler
    {
        public const string BackendUrlVariable = "WELNERO_BACKEND_URL";

        /// <summary>
        /// SendAsync never asks for this verifier, so a verifier a subclass returns takes no part
        /// in any connection. The Xamarin handler uses it to check the host name of each HTTPS
        /// connection.
        /// </summary>
        protected virtual Javax.Net.Ssl.IHostnameVerifier GetSSLHostnameVerifier(Javax.Net.Ssl.HttpsURLConnection connection) => null;

        private static int _requestsInFlight;

        /// <summary>Requests sent and not yet answered in full, body included (the host waits for them before it calls the app idle).</summary>
        public static int RequestsInFlight => System.Threading.Volatile.Read(ref _requestsInFlight);

        protected override async System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SendAsync(System.Net.Http.HttpRequestMessage request, System.Threading.CancellationToken cancellationToken)
        {
            var backend = Environment.GetEnvironmentVariable(BackendUrlVariable);
            var uri = request.RequestUri;
            if (!string.IsNullOrEmpty(backend) && uri != null && uri.IsAbsoluteUri && !uri.IsLoopback
                && Uri.TryCreate(backend, UriKind.Absolute, out var target))
            {
                request.RequestUri = new UriBuilder(uri) { Scheme = target.Scheme, Host = target.Host, Port = target.Port }.Uri;
            }

            System.Threading.Interlocked.Increment(ref _requestsInFlight);
            try
            {
                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                // The body is read while the request still counts (HttpClient would read it once this returns, unseen by the host).
                if (response.Content != null)
                    await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
                return response;
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref _requestsInFlight);
            }
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnCloseWindow(WebView window) { }
    }

    public class WebViewClient : Java.Lang.Object { }

    /// <summary>Loads nothing: it records the URL; the host may close it through PerformCloseWindow.</summary>
    public class WebView : ViewGroup
    {
        WebChromeClient chromeClient;
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public void LoadUrl(string url) => Url = url;
        public void SetWebChromeClient(WebChromeClient client) => chromeClient = client;
        /// <summary>
        /// The client is dropped rather than kept as Android keeps it, so none of its callbacks
        /// runs.
        /// </summary>
        public void SetWebViewClient(WebViewClient client) { }
        public void PerformCloseWindow() => chromeClient?.OnCloseWindow(this);
    }
}

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public long Duration { get; protected set; }
        public virtual Animator SetDuration(long duration) { Duration = duration; return this; }
        /// <summary>Runs to its end at once.</summary>
        public virtual void Start()
        {
            AnimationStart?.Invoke(this, EventArgs.Empty);
            foreach (var listener in listeners.ToArray()) listener.OnAnimationStart(this);
            Apply();
            AnimationEnd?.Invoke(this, EventArgs.Empty);
            foreach (var listener in listeners.ToArray()) listener.OnAnimationEnd(this);
        }

        readonly System.Collections.Generic.List<IAnimatorListener> listeners = new System.Collections.Generic.List<IAnimatorListener>();
        public void AddListener(IAnimatorListener listener) => listeners.Add(listener);

        public interface IAnimatorListener : IJavaObject
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }
        internal abstract void Apply();
    }

    public class ValueAnimator : Animator
    {
        internal override void Apply() { }
    }

    public class ObjectAnimator : ValueAnimator
    {
        Java.Lang.Object target;
        string propertyName;
        float[] values;

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) => new ObjectAnimator { target = target, propertyName = propertyName, values = values };

        public new ObjectAnimator SetDuration(long duration) { Duration = duration; return this; }

        /// <summary>
        /// Apply sets only the last value, and only on a public writable float property whose name
        /// matches, ignoring case; any other target keeps its value. Android steps through every
        /// value over the duration, using the target's setter.
        /// </summary>
        internal override void Apply()
        {
            if (values == null || values.Length == 0)
                return;
            var property = target?.GetType().GetProperty(propertyName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
            if (property != null && property.CanWrite && property.PropertyType == typeof(float))
                property.SetValue(target, values[values.Length - 1]);
        }
    }

    public class AnimatorSet : Animator
    {
        readonly List<Animator> animators = new List<Animator>();
        public void PlayTogether(params Animator[] items) => animators.AddRange(items);
        /// <summary>
        /// PlaySequentially queues children the same way as PlayTogether. Start runs each child to
        /// its end in turn, so the children still finish in list order, with no gaps between them.
        /// </summary>
        public void PlaySequentially(params Animator[] items) => animators.AddRange(items);
        /// <summary>
        /// SetDuration only records the duration here. Android's AnimatorSet passes it on to each
        /// child animation.
        /// </summary>
        public new AnimatorSet SetDuration(long duration) { Duration = duration; return this; }
        internal override void Apply() { foreach (var animator in animators) animator.Start(); }
    }
}

namespace FFImageLoading.Views
{
    /// <summary>Names the namespace the code opens with a using directive; no member of it is called.</summary>
    internal static class NamespaceAnchor { }
}

namespace FFImageLoading.Platform
{
    /// <summary>Names the namespace the code opens with a using directive; no member of it is called.</summary>
    internal static class NamespaceAnchor { }
}

namespace Com.Google.Android.Material.TextField
{
    /// <summary>Names the namespace the code opens with a using directive; no member of it is called.</summary>
    internal static class NamespaceAnchor { }
}

namespace FFImageLoading.Config
{
    /// <summary>The image service's settings: the HTTP client images come through, timeouts, fade and logging.</summary>
    public class Configuration
    {
        public System.Net.Http.HttpClient HttpClient { get; set; }
        public int HttpHeadersTimeout { get; set; }
        public int HttpReadTimeout { get; set; }
        public bool FadeAnimationEnabled { get; set; }
        public int FadeAnimationDuration { get; set; }
        public bool VerboseLogging { get; set; }
        public bool VerboseLoadingCancelledLogging { get; set; }
        public bool VerboseMemoryCacheLogging { get; set; }
        public bool VerbosePerformanceLogging { get; set; }
        /// <summary>Where the image service gets the bytes of a remote image.</summary>
        public FFImageLoading.Cache.IDownloadCache DownloadCache { get; set; }
    }
}

namespace FFImageLoading.Cache
{
    /// <summary>Gets the bytes of a remote image, downloading them only when they are not kept yet.</summary>
    public interface IDownloadCache
    {
        System.Threading.Tasks.Task<byte[]> GetAsync(string url, System.Threading.CancellationToken cancellationToken);
    }
}

namespace FFImageLoading
{
    /// <summary>The image service; it keeps the configuration it was initialized with.</summary>
    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public FFImageLoading.Config.Configuration Config { get; private set; }

        public void Initialize(FFImageLoading.Config.Configuration configuration) => Config = configuration;
    }
}

namespace FFImageLoading.Extensions
{
    public static class UnitsExtensions
    {
        /// <summary>Density-independent pixels to pixels at the display's density, rounded.</summary>
        public static int DpToPixels(this int dp) => (int)Math.Round(dp * Android.Content.Res.Resources.System.DisplayMetrics.Density);
    }
}
