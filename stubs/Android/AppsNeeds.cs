// Stand-ins for the Mono.Android, AndroidX, Material, Play services (Tag Manager) and Firebase
// Analytics members the three Android apps call that the other stand-in files lack: toggle buttons,
// spans, paths, card / drawer / navigation views, action-mode callbacks and analytics. Views keep the
// state the code sets; Tag Manager and Firebase Analytics record what they were given.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    /// <summary>Shows its on or off text (android:textOn / android:textOff) as it is checked or not.</summary>
    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            TextOn = Android.Views.LayoutInflater.ResolveText(attrs?.GetAttributeValue("textOn"));
            TextOff = Android.Views.LayoutInflater.ResolveText(attrs?.GetAttributeValue("textOff"));
            SyncTextState();
        }
        protected ToggleButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string TextOn { get; set; }
        public string TextOff { get; set; }

        public override bool Checked
        {
            get => base.Checked;
            set { base.Checked = value; SyncTextState(); }
        }

        void SyncTextState()
        {
            var text = Checked ? TextOn : TextOff;
            // Unlike Android, where the default style gives ToggleButton on and off texts, this
            // stub leaves TextOn and TextOff null unless the attributes or the code set them. A
            // null text leaves Text unchanged, and the one-argument constructor never syncs the
            // text.
            if (text != null)
                Text = text;
        }
    }
}

namespace Android.Views
{
    public abstract class ActionMode : Java.Lang.Object
    {
        public interface ICallback : IJavaObject
        {
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            bool OnCreateActionMode(ActionMode mode, IMenu menu);
            void OnDestroyActionMode(ActionMode mode);
            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }
    }
}

namespace Android.Graphics
{
    /// <summary>How a text view's paint draws its text (underlined, struck through, ...).</summary>
    [System.Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        UnderlineText = 8,
        StrikeThruText = 16
    }

    public class PointF : Java.Lang.Object
    {
        public PointF() { }
        public PointF(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>A path kept as the list of its drawing steps.</summary>
    public class Path : Java.Lang.Object
    {
        public List<string> Steps { get; } = new List<string>();
        public void Reset() => Steps.Clear();
        public void MoveTo(float x, float y) => Steps.Add($"M {x},{y}");
        public void LineTo(float x, float y) => Steps.Add($"L {x},{y}");
        public void CubicTo(float x1, float y1, float x2, float y2, float x3, float y3) => Steps.Add($"C {x1},{y1} {x2},{y2} {x3},{y3}");
        public void Close() => Steps.Add("Z");
    }

    public static class CanvasPathExtensions
    {
        public static void DrawPath(this Canvas canvas, Path path, Paint paint) => canvas.Operations.Add("path " + string.Join(" ", path.Steps));
    }
}

namespace Android.Text
{
    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33 }

    /// <summary>Text with the spans set on it (start, end, span object).</summary>
    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string text;
        public SpannableString(string source) { text = source ?? throw new ArgumentNullException(nameof(source)); }
        public List<(object Span, int Start, int End)> Spans { get; } = new List<(object, int, int)>();
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // Unlike Android, which throws Java.Lang.IndexOutOfBoundsException for a bad range,
            // this stub throws System.IndexOutOfRangeException.
            if (start < 0 || end > text.Length || start > end)
                throw new IndexOutOfRangeException($"span {start}..{end} outside 0..{text.Length}");
            Spans.Add((what, start, end));
        }
        public override string ToString() => text;
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color) { ForegroundColor = color; }
        public Android.Graphics.Color ForegroundColor { get; }
    }

    public class UnderlineSpan : Java.Lang.Object { }

    public class TypefaceSpan : Java.Lang.Object
    {
        public TypefaceSpan(Android.Graphics.Typeface typeface) { Typeface = typeface; }
        public Android.Graphics.Typeface Typeface { get; }
    }
}

namespace Android.Text.Method
{
    public interface IKeyListener : IJavaObject { }

    /// <summary>A key listener that lets only the given characters be typed.</summary>
    public class DigitsKeyListener : Java.Lang.Object, IKeyListener
    {
        private DigitsKeyListener(string accepted) { Accepted = accepted; }

        public string Accepted { get; }

        public static DigitsKeyListener GetInstance(string accepted) => new DigitsKeyListener(accepted);
    }
}

namespace AndroidX.CardView.Widget
{
    public class CardView : Android.Widget.FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    /// <summary>Keeps which edge's drawer is open. A child with a layout_gravity is the drawer of that edge:
    /// off the screen (gone) while closed; the other children are the content.</summary>
    public class DrawerLayout : Android.Views.ViewGroup
    {
        readonly HashSet<int> open = new HashSet<int>();
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Unlike AndroidX, which throws when no child has a drawer gravity matching the argument,
        /// this stub records any gravity. Gravities are also compared as exact ints here, so
        /// opening GravityCompat.Start and then asking IsDrawerOpen(3) gives false, while AndroidX
        /// resolves start to left or right by layout direction.
        /// </summary>
        public void OpenDrawer(int gravity) { open.Add(gravity); ShowOpenDrawers(); }
        public void CloseDrawer(int gravity) { open.Remove(gravity); ShowOpenDrawers(); }
        public bool IsDrawerOpen(int gravity) => open.Contains(gravity);

        internal override Android.Views.ViewGroup.LayoutParams ChildLayoutParams(Android.Views.ViewGroup.LayoutParams inflated, IAttributeSet attrs) =>
            new LayoutParams(inflated) { Gravity = attrs.GetAttributeValue("layout_gravity") switch { "start" => AndroidX.Core.View.GravityCompat.Start, "end" => AndroidX.Core.View.GravityCompat.End, "left" => 3, "right" => 5, _ => 0 } };

        public override void OnViewAdded(Android.Views.View child) => ShowOpenDrawers();

        void ShowOpenDrawers()
        {
            for (var i = 0; i < ChildCount; i++)
                if (GetChildAt(i).LayoutParameters is LayoutParams { Gravity: not 0 } drawer)
                    GetChildAt(i).Visibility = open.Contains(drawer.Gravity) ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(Android.Views.ViewGroup.LayoutParams source) : base(source) { }
            public int Gravity { get; set; }
        }
    }
}

namespace AndroidX.Core.View
{
    public static class GravityCompat
    {
        public const int Start = 8388611;
        public const int End = 8388613;
    }
}

namespace Google.Android.Material.Navigation
{
    public class NavigationView : global::Android.Widget.FrameLayout
    {
        public NavigationView(Context context) : base(context) { }
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.BottomNavigation
{
    /// <summary>The tab bar: its menu (app:menu) becomes one item view per entry in a menu view, its first
    /// child; a tap on an item raises NavigationItemSelected and, when handled, selects the item.</summary>
    public class BottomNavigationView : global::Android.Widget.FrameLayout
    {
        public BottomNavigationView(Context context) : this(context, null) { }
        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var menuView = new BottomNavigationMenuView(context);
            AddView(menuView);
            var menuReference = attrs?.GetAttributeValue("menu");
            if (menuReference != null && menuReference.StartsWith("@menu/"))
                new global::Android.Views.MenuInflater().Inflate(global::Android.Runtime.ResourceIdManager.GetId("Menu", menuReference.Substring("@menu/".Length)), Menu);
            for (var i = 0; i < Menu.Size(); i++)
            {
                var item = Menu.GetItem(i);
                var itemView = new BottomNavigationItemView(context) { Id = item.ItemId };
                itemView.Click += (sender, e) => OnItemTapped(item);
                menuView.AddView(itemView);
            }
            if (Menu.Size() > 0)
                SelectedItemId = Menu.GetItem(0).ItemId;
        }

        public global::Android.Content.Res.ColorStateList ItemIconTintList { get; set; }

        public global::Android.Views.IMenu Menu { get; } = new global::Android.Views.Menu();

        /// <summary>
        /// Unlike Material, where setting SelectedItemId acts like tapping the item and raises
        /// NavigationItemSelected, this is a plain property here: setting it raises no event and
        /// changes no item view.
        /// </summary>
        public int SelectedItemId { get; set; }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        void OnItemTapped(global::Android.Views.IMenuItem item)
        {
            var args = new NavigationItemSelectedEventArgs(item);
            NavigationItemSelected?.Invoke(this, args);
            if (args.Handled)
                SelectedItemId = item.ItemId;
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(global::Android.Views.IMenuItem item) { Item = item; }
            public global::Android.Views.IMenuItem Item { get; }
            public bool Handled { get; set; } = true;
        }
    }

    public class BottomNavigationMenuView : global::Android.Widget.FrameLayout
    {
        public BottomNavigationMenuView(Context context) : base(context) { }
    }

    public class BottomNavigationItemView : global::Android.Widget.FrameLayout
    {
        public BottomNavigationItemView(Context context) : base(context) { }
    }
}

namespace Android.Gms.TagManager
{
    public static class TagManagerService
    {
        public static List<Context> Initialized { get; } = new List<Context>();
        public static void Initialize(Context context) { lock (Initialized) Initialized.Add(context); }
    }
}

namespace Firebase.Analytics
{
    /// <summary>Records the events and user id it is given.</summary>
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();
        public static FirebaseAnalytics GetInstance(Context context) => instance;
        public List<(string Name, Android.OS.Bundle Parameters)> Events { get; } = new List<(string, Android.OS.Bundle)>();
        public string UserId { get; private set; }
        public void LogEvent(string name, Android.OS.Bundle parameters) { lock (Events) Events.Add((name, parameters)); }
        public void SetUserId(string id) => UserId = id;
        public Dictionary<string, string> UserProperties { get; } = new Dictionary<string, string>();
        public void SetUserProperty(string name, string value) { lock (UserProperties) UserProperties[name] = value; }
    }
}
