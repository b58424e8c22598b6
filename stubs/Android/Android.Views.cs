// Stand-in for Mono.Android: Android.Views (View, ViewGroup, LayoutInflater, Window, menus, input
// methods, accessibility). Views are plain objects holding the state the code sets; the inflater
// builds a view tree from the app's layout XML (Resources/layout/<name>.xml).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Imitates the Android view layer as plain objects that keep whatever state is set on them.
    /// Views and view groups hold properties, a child list and focus. Events are raised directly by
    /// calls such as PerformClick, DispatchTouchEvent or setting ScrollY, and the host drives
    /// attach, detach and global layout. LayoutInflater reads a layout's XML through
    /// ResourceIdManager, finds each element's view class by reflection, applies a fixed set of
    /// attributes and nests or includes children. MenuInflater does the same for menu items.
    /// Window, display and keyboard types only record flags, sizes and shown state.
    /// </summary>
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7 }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

    public enum FocusSearchDirection { Up = 33, Down = 130 }
    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlocksDescendants = 393216 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4 }

    public enum ImportantForAccessibility { Auto = 0, Yes = 1, No = 2, NoHideDescendants = 4 }

    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }

    public enum ImportantForAutofill { Auto = 0, No = 2 }

    [Flags]
    public enum WindowManagerFlags { Secure = 0x2000, KeepScreenOn = 0x80, Fullscreen = 0x400, TranslucentStatus = 0x04000000, DrawsSystemBarBackgrounds = unchecked((int)0x80000000) }

    [Flags]
    public enum SystemUiFlags { Visible = 0, LightStatusBar = 0x2000, LayoutStable = 0x100, LayoutFullscreen = 0x400 }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; RawX = x; RawY = y; }
        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked => Action;
        public float RawX { get; }
        public float RawY { get; }
        public float GetX() => RawX;
        public float GetY() => RawY;
    }

    public interface IViewParent : IJavaObject { }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon);
        IMenuItem SetTitle(string title);
        bool IsVisible { get; }
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        int Size();
        IMenuItem GetItem(int index);
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        public string Title { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public int IconId { get; private set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetIcon(int iconRes) { IconId = iconRes; return this; }
        public IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon) { IconId = icon?.ResourceId ?? 0; return this; }
        public IMenuItem SetTitle(string title) { Title = title; return this; }
    }

    /// <summary>A plain menu: the items of a menu XML, or those added by code.</summary>
    public sealed class Menu : Java.Lang.Object, IMenu
    {
        readonly List<IMenuItem> items = new List<IMenuItem>();
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var item = new MenuItem(itemId, title); items.Add(item); return item; }
        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
    }

    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            var name = ResourceIdManager.GetName("Menu", menuRes);
            var xml = name == null ? null : ResourceIdManager.ReadResourceFile("menu", name);
            if (xml == null)
                return;
            // Only each item's id and title are read. Android's MenuInflater also applies
            // attributes such as icon, visibility and checkable.
            foreach (var item in XDocument.Parse(xml).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var id = LayoutInflater.ResolveId(LayoutInflater.Attr(item, "id"));
                menu.Add(0, id, 0, LayoutInflater.ResolveText(LayoutInflater.Attr(item, "title")));
            }
        }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;

        public interface IOnGlobalLayoutListener : IJavaObject
        {
            void OnGlobalLayout();
        }

        readonly List<IOnGlobalLayoutListener> listeners = new List<IOnGlobalLayoutListener>();
        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener) => listeners.Add(listener);
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener) => listeners.Remove(listener);

        /// <summary>Called by the host after a layout pass.</summary>
        public void DispatchOnGlobalLayout()
        {
            foreach (var listener in listeners.ToArray())
                listener.OnGlobalLayout();
            GlobalLayout?.Invoke(this, EventArgs.Empty);
        }
    }

    public class View : Java.Lang.Object, IViewParent
    {
        public const int NoId = -1;
        ViewStates visibility = ViewStates.Visible;
        bool enabled = true;

        public View(Context context) { Context = context; }
        /// <summary>
        /// The attribute set is ignored here. Android's View reads its XML attributes in the
        /// constructor, while this stub's LayoutInflater.ApplyAttributes sets a few of them after
        /// construction.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; private set; }
        public virtual int Id { get; set; } = NoId;
        public IViewParent Parent { get; internal set; }
        public virtual Java.Lang.Object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();

        public virtual ViewStates Visibility { get => visibility; set => visibility = value; }
        public virtual bool Enabled { get => enabled; set => enabled = value; }
        public virtual bool Selected { get; set; }
        public ImportantForAutofill ImportantForAutofill { get; set; }
        public virtual bool Activated { get; set; }
        public virtual bool Clickable { get; set; }
        public virtual bool LongClickable { get; set; }
        public virtual bool Focusable { get; set; }
        public virtual bool FocusableInTouchMode { get; set; }
        public virtual bool IsFocused { get; private set; }
        public bool HasFocus => IsFocused;
        Java.Lang.ICharSequence contentDescription;
        public virtual string ContentDescription { get => ContentDescriptionFormatted?.ToString(); set => contentDescription = value == null ? null : new Java.Lang.String(value); }
        public virtual Java.Lang.ICharSequence ContentDescriptionFormatted => contentDescription;
        public ImportantForAccessibility ImportantForAccessibility { get; set; }
        public bool IsShown { get { View v = this; while (v != null) { if (v.Visibility != ViewStates.Visible) return false; v = v.Parent as View; } return true; } }
        public bool IsAttachedToWindow { get; private set; }
        public float Alpha { get; set; } = 1f;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float Rotation { get; set; }
        public float Elevation { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Measured size and laid-out size share the same Width and Height here. On Android,
        /// MeasuredWidth and Width are kept apart until Layout runs.
        /// </summary>
        public int MeasuredWidth => Width;
        public int MeasuredHeight => Height;
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right => Left + Width;
        public int Bottom => Top + Height;
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        /// <summary>Left-to-right layout: start is the left side, end the right.</summary>
        public int PaddingStart => PaddingLeft;
        public int PaddingEnd => PaddingRight;
        public int PaddingBottom { get; private set; }
        int scrollY;

        /// <summary>Setting it raises <see cref="ScrollChange"/> when the value changes.</summary>
        public int ScrollY
        {
            get => scrollY;
            set
            {
                if (scrollY == value) return;
                var old = scrollY;
                scrollY = value;
                ScrollChange?.Invoke(this, new ScrollChangeEventArgs(this, 0, value, 0, old));
            }
        }

        public event EventHandler<ScrollChangeEventArgs> ScrollChange;
        public int NextFocusDownId { get; set; }
        public bool AccessibilityHeading { get; set; }
        public Android.Graphics.Drawables.Drawable Background { get; set; }
        public int BackgroundResourceId { get; private set; }
        public Android.Graphics.Color BackgroundColor { get; private set; }
        public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
        public Android.Content.Res.ColorStateList ForegroundTintList { get; set; }
        public Android.Graphics.Drawables.Drawable Foreground { get; set; }
        public bool ClipToOutline { get; set; }
        public ViewOutlineProvider OutlineProvider { get; set; } = ViewOutlineProvider.Background;
        public bool ScreenReaderFocusable { get; set; }

        public static class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
        }
        public int MinimumHeight { get; private set; }
        public int MinimumWidth { get; private set; }
        /// <summary>The window the view is in, while it is attached.</summary>
        public Android.OS.IBinder WindowToken => IsAttachedToWindow ? windowToken : null;
        readonly Android.OS.IBinder windowToken = new WindowTokenBinder();
        sealed class WindowTokenBinder : Java.Lang.Object, Android.OS.IBinder { }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;
        public event EventHandler<ViewDetachedFromWindowEventArgs> ViewDetachedFromWindow;

        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        IOnClickListener clickListener;
        public void SetOnClickListener(IOnClickListener listener) => clickListener = listener;

        /// <summary>A tap: raises Click (and the click listener), as the device does on touch up.</summary>
        public virtual bool PerformClick()
        {
            // A disabled view returns false without calling anything. Android's performClick has
            // no enabled check and leaves that to touch handling.
            if (!Enabled)
                return false;
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null || clickListener != null;
        }

        public virtual bool PerformLongClick()
        {
            // Handled starts as true, so this returns true even when no LongClick handler is
            // attached. Android's performLongClick returns false without a listener.
            var args = new LongClickEventArgs(true);
            LongClick?.Invoke(this, args);
            return args.Handled;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var args = new TouchEventArgs(true, e);
            if (Touch != null)
            {
                Touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // A single Up event is enough to click. There is no pressed state, no tracking of the
            // matching Down, and no hit test against the view's bounds as on Android.
            if (e.Action == MotionEventActions.Up && (Clickable || Click != null || clickListener != null))
                return PerformClick();
            return false;
        }

        /// <summary>
        /// Always takes focus and returns true, without checking Focusable, visibility or the
        /// enabled state. It also takes focus from no other view. On Android only one view in a
        /// window holds focus, and RequestFocus returns false for a view that cannot take it.
        /// </summary>
        public virtual bool RequestFocus() { SetFocus(true); return true; }
        public virtual bool RequestFocus(FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect) => RequestFocus();
        public virtual void ClearFocus() => SetFocus(false);

        void SetFocus(bool focused)
        {
            if (IsFocused == focused)
                return;
            IsFocused = focused;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, focused));
            OnFocusChanged(focused);
        }

        protected virtual void OnFocusChanged(bool gainFocus) { }

        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        public View FindViewById(int id)
        {
            if (id == NoId)
                return null;
            return FindViewTraversal(v => v.Id == id);
        }

        public View FindViewWithTag(Java.Lang.Object tag) => FindViewTraversal(v => Equals(v.Tag, tag) || (v.Tag != null && tag != null && v.Tag.ToString() == tag.ToString()));

        internal virtual View FindViewTraversal(Func<View, bool> match) => match(this) ? this : null;

        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public virtual void SetBackgroundColor(Android.Graphics.Color color) { BackgroundColor = color; BackgroundResourceId = 0; }
        public virtual void SetBackgroundResource(int resid) { BackgroundResourceId = resid; Background = Android.Graphics.Drawables.Drawable.FromResource(resid); }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable background) { Background = background; BackgroundResourceId = background?.ResourceId ?? 0; }
        public void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;
        public void SetMinimumWidth(int minWidth) => MinimumWidth = minWidth;

        /// <summary>
        /// Nothing here schedules a draw or layout pass, so OnDraw and OnLayout run only through
        /// explicit calls such as Layout.
        /// </summary>
        public void Invalidate() { }
        public void PostInvalidate() => Invalidate();
        public void RequestLayout() { }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(
                MeasureSpec.GetMode(widthMeasureSpec) != MeasureSpecMode.Unspecified ? MeasureSpec.GetSize(widthMeasureSpec) : Width,
                MeasureSpec.GetMode(heightMeasureSpec) != MeasureSpecMode.Unspecified ? MeasureSpec.GetSize(heightMeasureSpec) : Height);
        }
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { Width = measuredWidth; Height = measuredHeight; }
        public void Layout(int l, int t, int r, int b)
        {
            int oldWidth = Width, oldHeight = Height;
            Left = l; Top = t; Width = r - l; Height = b - t;
            if (oldWidth != Width || oldHeight != Height)
                OnSizeChanged(Width, Height, oldWidth, oldHeight);
            OnLayout(true, l, t, r, b);
        }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnDraw(Android.Graphics.Canvas canvas) { }

        public bool Post(Action action) { Android.App.ActivityHost.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Android.App.ActivityHost.Post(action, delayMillis); return true; }

        public void GetDrawingRect(Android.Graphics.Rect outRect) => outRect.Set(0, ScrollY, Width, ScrollY + Height);
        public void GetHitRect(Android.Graphics.Rect outRect) => outRect.Set(Left, Top, Right, Bottom);
        /// <summary>
        /// The rect is always the full view size with no clipping by ancestors.
        /// GetGlobalVisibleRect uses the parent-relative Left and Top, not screen coordinates,
        /// unlike Android.
        /// </summary>
        public bool GetLocalVisibleRect(Android.Graphics.Rect r) { r.Set(0, 0, Width, Height); return IsShown; }
        public bool GetGlobalVisibleRect(Android.Graphics.Rect r) { r.Set(Left, Top, Right, Bottom); return IsShown; }
        public void GetWindowVisibleDisplayFrame(Android.Graphics.Rect outRect)
        {
            // The whole display size is given. Android leaves out the system bars and the area
            // covered by the soft keyboard.
            var metrics = Resources.DisplayMetrics;
            outRect.Set(0, 0, metrics.WidthPixels, metrics.HeightPixels);
        }

        readonly ViewPropertyAnimator animator;
        /// <summary>
        /// The animator field is never set, so each call gives a new animator. Android's animate()
        /// returns the view's one animator.
        /// </summary>
        public ViewPropertyAnimator Animate() => animator ?? new ViewPropertyAnimator(this);

        public virtual void OnPopulateAccessibilityEvent(Android.Views.Accessibility.AccessibilityEvent e) { }
        public void SendAccessibilityEvent(Android.Views.Accessibility.EventTypes eventType) { }
        /// <summary>
        /// Announcements are only recorded in the list below. Nothing is spoken.
        /// </summary>
        public void AnnounceForAccessibility(string text) => Announcements.Add(text);
        /// <summary>What the view announced for accessibility.</summary>
        public List<string> Announcements { get; } = new List<string>();

        /// <summary>The host calls these when the view's window shows or goes.</summary>
        public void DispatchAttachedToWindow()
        {
            IsAttachedToWindow = true;
            OnAttachedToWindow();
            ViewAttachedToWindow?.Invoke(this, new ViewAttachedToWindowEventArgs(this));
            if (this is ViewGroup group)
                foreach (var child in group.Children)
                    child.DispatchAttachedToWindow();
        }

        public void DispatchDetachedFromWindow()
        {
            IsAttachedToWindow = false;
            OnDetachedFromWindow();
            ViewDetachedFromWindow?.Invoke(this, new ViewDetachedFromWindowEventArgs(this));
            if (this is ViewGroup group)
                foreach (var child in group.Children)
                    child.DispatchDetachedFromWindow();
        }

        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }
        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() => OnFinishInflate();

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xC0000000));
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY) { V = v; ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY; }
            public View V { get; }
            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }

        public class ViewAttachedToWindowEventArgs : EventArgs
        {
            public ViewAttachedToWindowEventArgs(View attachedView) { AttachedView = attachedView; }
            public View AttachedView { get; }
        }

        public class ViewDetachedFromWindowEventArgs : EventArgs
        {
            public ViewDetachedFromWindowEventArgs(View detachedView) { DetachedView = detachedView; }
            public View DetachedView { get; }
        }
    }

    /// <summary>Animations end at once: the end values are set and the end action runs.</summary>
    public class ViewOutlineProvider : Java.Lang.Object
    {
        public static ViewOutlineProvider Background { get; } = new ViewOutlineProvider();
        public static ViewOutlineProvider Bounds { get; } = new ViewOutlineProvider();
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        readonly List<Action> changes = new List<Action>();
        Java.Lang.IRunnable endAction;
        internal ViewPropertyAnimator(View view) { this.view = view; }
        public ViewPropertyAnimator Alpha(float value) { changes.Add(() => view.Alpha = value); return this; }
        public ViewPropertyAnimator TranslationX(float value) { changes.Add(() => view.TranslationX = value); return this; }
        public ViewPropertyAnimator TranslationY(float value) { changes.Add(() => view.TranslationY = value); return this; }
        public ViewPropertyAnimator ScaleX(float value) { changes.Add(() => view.ScaleX = value); return this; }
        public ViewPropertyAnimator ScaleY(float value) { changes.Add(() => view.ScaleY = value); return this; }
        public ViewPropertyAnimator Rotation(float value) { changes.Add(() => view.Rotation = value); return this; }
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator SetStartDelay(long delay) => this;
        public ViewPropertyAnimator SetInterpolator(Java.Lang.Object interpolator) => this;
        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable) { endAction = runnable; return this; }
        /// <summary>
        /// The action runs at once when it is set, not when the animation starts as on Android.
        /// </summary>
        public ViewPropertyAnimator WithStartAction(Java.Lang.IRunnable runnable) { runnable?.Run(); return this; }
        public void Start()
        {
            foreach (var change in changes)
                change();
            changes.Clear();
            endAction?.Run();
        }
        public void Cancel() => changes.Clear();
    }

    public class ViewGroup : View
    {
        public DescendantFocusability DescendantFocusability { get; set; } = DescendantFocusability.BeforeDescendants;
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The layout parameters an inflated child gets in this group, from those its XML gave.</summary>
        internal virtual LayoutParams ChildLayoutParams(LayoutParams inflated) => inflated;
        /// <summary>As above, with the child's XML attributes (layout_* ones are the parent's to read).</summary>
        internal virtual LayoutParams ChildLayoutParams(LayoutParams inflated, IAttributeSet attrs) => ChildLayoutParams(inflated);

        internal IReadOnlyList<View> Children => children;
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public int IndexOfChild(View child) => children.IndexOf(child);
        public bool ClipChildren { get; private set; } = true;
        public void SetClipChildren(bool clipChildren) => ClipChildren = clipChildren;
        public bool ClipToPadding { get; set; } = true;
        public void SetClipToPadding(bool clipToPadding) => ClipToPadding = clipToPadding;

        public virtual void AddView(View child) => AddView(child, -1, child?.LayoutParameters);
        public virtual void AddView(View child, int index) => AddView(child, index, child?.LayoutParameters);
        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
        public virtual void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child == null)
                throw new ArgumentNullException(nameof(child));
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            if (@params != null)
                child.LayoutParameters = @params;
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
            OnViewAdded(child);
            if (IsAttachedToWindow)
                child.DispatchAttachedToWindow();
        }

        public virtual void OnViewAdded(View child) { }
        public virtual void OnViewRemoved(View child) { }

        public virtual void RemoveView(View view)
        {
            if (view != null && children.Remove(view))
            {
                view.Parent = null;
                OnViewRemoved(view);
                if (view.IsAttachedToWindow)
                    view.DispatchDetachedFromWindow();
            }
        }

        /// <summary>Moves the child to the end of the child list (drawn last, on top).</summary>
        public void BringChildToFront(View child)
        {
            if (children.Remove(child))
                children.Add(child);
        }

        public void RemoveViewAt(int index) => RemoveView(GetChildAt(index));

        /// <summary>Moves a rect from a descendant's coordinates into this group's, by the offsets of the views between.</summary>
        public void OffsetDescendantRectToMyCoords(View descendant, Android.Graphics.Rect rect)
        {
            for (var v = descendant; v != null && v != this; v = v.Parent as View)
            {
                rect.Left += v.Left; rect.Right += v.Left;
                rect.Top += v.Top; rect.Bottom += v.Top;
            }
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children.ToArray())
                RemoveView(child);
        }

        internal override View FindViewTraversal(Func<View, bool> match)
        {
            if (match(this))
                return this;
            foreach (var child in children)
            {
                var found = child.FindViewTraversal(match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Touches are handled only by this group's own handlers. Android's ViewGroup first routes
        /// the event to the child under the touch point.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e) => base.DispatchTouchEvent(e);

        public new class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            /// <summary>
            /// Start and end always map to left and right, so right-to-left layouts are not
            /// modelled.
            /// </summary>
            public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
            public int MarginEnd { get => RightMargin; set => RightMargin = value; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    /// <summary>The attributes of one layout XML element.</summary>
    sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly Dictionary<string, string> values;
        public XmlAttributeSet(XElement element) { values = element.Attributes().Where(a => !a.IsNamespaceDeclaration).GroupBy(a => a.Name.LocalName).ToDictionary(g => g.Key, g => g.First().Value); }
        public int AttributeCount => values.Count;
        public string GetAttributeValue(string name) => values.TryGetValue(name, out var value) ? value : null;
        /// <summary>
        /// The namespace is ignored and only the local name is matched. Android matches both
        /// namespace and name.
        /// </summary>
        public string GetAttributeValue(string namespaceUri, string name) => GetAttributeValue(name);
    }

    /// <summary>Builds view trees from layout XML. The layout id is mapped to its name through the app's
    /// Resource.Layout class; element names map to the stand-in's view classes or the app's own views.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        internal LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater FromContext(Context context) => From(context);

        public static LayoutInflater From(Context context) => (context?.GetSystemService(Context.LayoutInflaterService) as LayoutInflater) ?? new LayoutInflater(context);

        public LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = ResourceIdManager.GetName("Layout", resource)
                ?? throw new InvalidOperationException($"No Resource.Layout field has the id 0x{resource:x8}.");
            var xml = ResourceIdManager.ReadResourceFile("layout", name)
                ?? throw new InvalidOperationException($"Layout file layout/{name}.xml was not found (see ResourceIdManager.AddResourceDirectory).");
            var element = XDocument.Parse(xml).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null)
                    throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(element, root);
                return root;
            }
            var view = CreateView(element);
            InflateChildren(element, view as ViewGroup);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        void InflateChildren(XElement element, ViewGroup parent)
        {
            foreach (var childElement in element.Elements())
            {
                var tag = childElement.Name.LocalName;
                // These elements are skipped. On Android a requestFocus element gives its parent
                // focus and a tag element sets a keyed tag on it.
                if (tag == "requestFocus" || tag == "tag")
                    continue;
                // Of the include tag's own attributes, only id and visibility are copied onto the
                // last added child. Android also applies the include's layout_* attributes. With a
                // merge layout, the id lands on the merge's last child.
                if (tag == "include")
                {
                    var layout = Attr(childElement, "layout");
                    var includedId = ResourceIdManager.GetId("Layout", layout.Substring(layout.IndexOf('/') + 1));
                    var before = parent?.ChildCount ?? 0;
                    var included = Inflate(includedId, parent, true);
                    var id = Attr(childElement, "id");
                    if (id != null && parent != null && parent.ChildCount > before)
                        parent.GetChildAt(parent.ChildCount - 1).Id = ResolveId(id);
                    var visibility = Attr(childElement, "visibility");
                    if (visibility != null && parent != null && parent.ChildCount > before)
                        parent.GetChildAt(parent.ChildCount - 1).Visibility = ParseVisibility(visibility);
                    continue;
                }
                var child = CreateView(childElement);
                InflateChildren(childElement, child as ViewGroup);
                if (parent == null)
                    throw new InvalidOperationException($"<{element.Name.LocalName}> is not a ViewGroup but has children.");
                child.LayoutParameters = parent.ChildLayoutParams(child.LayoutParameters, new XmlAttributeSet(childElement));
                parent.AddView(child);
            }
            (parent as View)?.FinishInflate();
        }

        View CreateView(XElement element)
        {
            var tag = element.Name.LocalName;
            if (tag == "view")
                tag = (string)element.Attribute("class");
            // On Android a fragment tag is replaced by the fragment's own view. Here a FrameLayout
            // stands in, and the fragment is then added into it by id.
            if (tag == "fragment" || tag == "androidx.fragment.app.FragmentContainerView")
                tag = "FrameLayout";
            var type = ResolveViewType(tag) ?? throw new InvalidOperationException($"Binary XML: error inflating class {tag}");
            var attrs = new XmlAttributeSet(element);
            View view;
            // Without a (Context, IAttributeSet) constructor this falls back to a Context-only
            // one. Android's inflater needs the two-argument constructor and fails without it.
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                view = ctor != null
                    ? (View)ctor.Invoke(new object[] { Context, attrs })
                    : (View)Activator.CreateInstance(type, Context);
            }
            catch (TargetInvocationException e)
            {
                throw new InvalidOperationException($"Binary XML: error inflating class {tag}", e.InnerException);
            }
            ApplyAttributes(view, attrs);
            if (!(view is ViewGroup))
                view.FinishInflate();
            // A <fragment android:name="..."> tag: the activity's fragment manager adds that fragment in the tag's place (known by id at once).
            if (element.Name.LocalName == "fragment" && (attrs.GetAttributeValue("name") ?? attrs.GetAttributeValue("class")) is string fragmentName && Context is AndroidX.Fragment.App.FragmentActivity activity)
            {
                var fragment = (AndroidX.Fragment.App.Fragment)Activator.CreateInstance(ResolveFragmentType(fragmentName));
                activity.SupportFragmentManager.AddFromLayout(fragment, view.Id);
                activity.SupportFragmentManager.BeginTransaction().Add(view.Id, fragment).Commit();
            }
            return view;
        }

        static Type ResolveFragmentType(string name) =>
            AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(SafeTypes)
                .FirstOrDefault(t => typeof(AndroidX.Fragment.App.Fragment).IsAssignableFrom(t) && string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new InvalidOperationException($"Binary XML: error inflating class fragment {name}");

        static void ApplyAttributes(View view, XmlAttributeSet attrs)
        {
            if (attrs.GetAttributeValue("id") is string id) view.Id = ResolveId(id);
            if (attrs.GetAttributeValue("visibility") is string visibility) view.Visibility = ParseVisibility(visibility);
            if (attrs.GetAttributeValue("enabled") is string enabled) view.Enabled = enabled == "true";
            if (attrs.GetAttributeValue("clickable") is string clickable) view.Clickable = clickable == "true";
            if (attrs.GetAttributeValue("contentDescription") is string description) view.ContentDescription = ResolveText(description);
            if (attrs.GetAttributeValue("tag") is string tag) view.Tag = new Java.Lang.String(ResolveText(tag));
            if (attrs.GetAttributeValue("background") is string background && background.StartsWith("@")) view.SetBackgroundResource(ResolveReference(background));
            view.LayoutParameters = new ViewGroup.MarginLayoutParams(ParseSize(attrs.GetAttributeValue("layout_width")), ParseSize(attrs.GetAttributeValue("layout_height")));
            if (view is Android.Widget.TextView text)
            {
                if (attrs.GetAttributeValue("text") is string t) text.Text = ResolveText(t);
                if (attrs.GetAttributeValue("hint") is string h) text.Hint = ResolveText(h);
                if (Android.Views.InputMethods.ImeOptionsAttribute.Parse(attrs.GetAttributeValue("imeOptions")) is { } ime) text.ImeOptions = ime;
                var drawables = System.Array.ConvertAll(new[] { "drawableLeft", "drawableTop", "drawableRight", "drawableBottom" }, a => attrs.GetAttributeValue(a) is string d && d.StartsWith("@") ? ResolveReference(d) : 0);
                if (System.Array.Exists(drawables, d => d != 0)) text.SetCompoundDrawablesWithIntrinsicBounds(drawables[0], drawables[1], drawables[2], drawables[3]);
            }
            if (view is Android.Widget.CompoundButton compound && attrs.GetAttributeValue("checked") is string isChecked)
                compound.Checked = isChecked == "true";
            if (view is Android.Widget.ImageView image && (attrs.GetAttributeValue("src") ?? attrs.GetAttributeValue("srcCompat")) is string src && src.StartsWith("@"))
                image.SetImageResource(ResolveReference(src));
        }

        /// <summary>
        /// A missing layout_width or layout_height becomes wrap_content. Android's inflater throws
        /// when either is absent.
        /// </summary>
        static int ParseSize(string value) => value switch
        {
            null => ViewGroup.LayoutParams.WrapContent,
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            "wrap_content" => ViewGroup.LayoutParams.WrapContent,
            _ => (int)Android.Content.Res.Values.ParseDimension(value.StartsWith("@") ? Android.Content.Res.Values.LookupByName("dimen", value.Substring(value.IndexOf('/') + 1)) : value, Android.Content.Res.Resources.System.DisplayMetrics.Density),
        };

        static ViewStates ParseVisibility(string value) => value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

        internal static string Attr(XElement element, string name) => element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;

        internal static int ResolveId(string value)
        {
            if (value == null)
                return View.NoId;
            var name = value.Substring(value.IndexOf('/') + 1);
            var id = ResourceIdManager.GetId("Id", name);
            return id == 0 ? IdFor(name) : id;
        }

        static readonly Dictionary<string, int> localIds = new Dictionary<string, int>();

        static int IdFor(string name)
        {
            lock (localIds)
            {
                if (!localIds.TryGetValue(name, out var id))
                    localIds[name] = id = 0x7f0f0000 + localIds.Count;
                return id;
            }
        }

        internal static int ResolveReference(string value)
        {
            var parts = value.TrimStart('@', '+').Split('/');
            if (parts.Length != 2)
                return 0;
            var kind = parts[0].Contains(':') ? parts[0].Substring(parts[0].IndexOf(':') + 1) : parts[0];
            return ResourceIdManager.GetId(char.ToUpperInvariant(kind[0]) + kind.Substring(1), parts[1].Replace('.', '_')); // style fields: dots become underscores
        }

        internal static string ResolveText(string value)
        {
            if (value != null && value.StartsWith("@string/"))
                return Android.Content.Res.Values.LookupByName("string", value.Substring("@string/".Length)) ?? value;
            return value;
        }

        static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        static Type ResolveViewType(string tag)
        {
            lock (viewTypes)
            {
                if (viewTypes.TryGetValue(tag, out var cached))
                    return cached;
                Type found = null;
                var all = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(SafeTypes).Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract).ToList();
                if (!tag.Contains('.'))
                {
                    // Plain names are the framework's: android.widget.*, android.view.*, android.webkit.*
                    found = all.FirstOrDefault(t => t.Name == tag && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Views" || t.Namespace == "Android.Webkit"));
                }
                else
                {
                    // Java names: androidx.recyclerview.widget.RecyclerView, com.google.android.material..., and
                    // the app's own views under their lower-cased namespace.
                    var simple = tag.Substring(tag.LastIndexOf('.') + 1);
                    var package = tag.Substring(0, tag.LastIndexOf('.')).Replace("_", "");
                    found = all.FirstOrDefault(t => string.Equals(t.FullName?.Replace("+", "."), tag, StringComparison.OrdinalIgnoreCase))
                        ?? all.FirstOrDefault(t => t.Name == simple && t.Namespace != null && (string.Equals(t.Namespace.Replace("_", ""), package, StringComparison.OrdinalIgnoreCase) || package.EndsWith(t.Namespace.Replace("_", ""), StringComparison.OrdinalIgnoreCase) || t.Namespace.EndsWith(package.Substring(package.LastIndexOf('.') + 1), StringComparison.OrdinalIgnoreCase)))
                        ?? all.FirstOrDefault(t => t.Name == simple);
                }
                viewTypes[tag] = found;
                return found;
            }
        }

        static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper(Context baseContext, int themeResId) : base(baseContext) { ThemeResId = themeResId; }
        public int ThemeResId { get; }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { Context = context; DecorView = new Android.Widget.FrameLayout(context); }
        public Context Context { get; }
        public View DecorView { get; }
        public SoftInput SoftInputMode { get; private set; }
        public WindowManagerFlags Flags { get; private set; }
        public Android.Graphics.Color StatusBarColor { get; private set; }
        public Android.Graphics.Color NavigationBarColor { get; private set; }
        public View CurrentFocus => DecorView.FindViewTraversal(v => v.IsFocused);
        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void SetStatusBarColor(Android.Graphics.Color color) => StatusBarColor = color;
        public void SetNavigationBarColor(Android.Graphics.Color color) => NavigationBarColor = color;
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) => DecorView.Background = drawable;
        public void SetBackgroundDrawableResource(int resId) => DecorView.SetBackgroundResource(resId);
        public void SetLayout(int width, int height) => DecorView.LayoutParameters = new ViewGroup.LayoutParams(width, height);
        /// <summary>
        /// The gravity is ignored. Android stores it in the window's attributes.
        /// </summary>
        public void SetGravity(GravityFlags gravity) { }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent) { }
        public GravityFlags Gravity { get; set; }
        public int WindowAnimations { get; set; }
        public float DimAmount { get; set; }
    }
}

namespace Android.Views
{
    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>The activity's window manager; its display is the size of the resources' display metrics.</summary>
    internal sealed class WindowManagerImpl : IWindowManager
    {
        readonly Context context;
        public WindowManagerImpl(Context context) { this.context = context; }
        public Display DefaultDisplay => new Display(context.Resources.DisplayMetrics);
    }

    public class Display : Java.Lang.Object
    {
        readonly Android.Content.Res.DisplayMetrics metrics;
        internal Display(Android.Content.Res.DisplayMetrics metrics) { this.metrics = metrics; }

        public void GetSize(Android.Graphics.Point outSize)
        {
            outSize.X = metrics.WidthPixels;
            outSize.Y = metrics.HeightPixels;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

    /// <summary>An android:imeOptions value as a layout writes it ("actionSearch", "actionDone|flagNoExtractUi", ...); null for other text.</summary>
    internal static class ImeOptionsAttribute
    {
        internal static ImeAction? Parse(string value) =>
            value != null && value.StartsWith("action") && Enum.TryParse<ImeAction>(value.Split('|')[0].Substring(6), true, out var action) ? action : null;
    }

    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }

    [Flags]
    public enum ShowSoftInputFlags { None = 0, Implicit = 1, Forced = 2 }

    /// <summary>The soft keyboard: records whether it is shown.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool IsKeyboardShown { get; private set; }
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { var was = IsKeyboardShown; IsKeyboardShown = false; return was; }
        /// <summary>
        /// The keyboard always counts as shown and true is returned, whatever the view or flags.
        /// Android shows it only for the focused view that accepts text input.
        /// </summary>
        public bool ShowSoftInput(View view, ShowFlags flags) { IsKeyboardShown = true; return true; }
        public bool ShowSoftInput(View view, ShowSoftInputFlags flags) { IsKeyboardShown = true; return true; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsKeyboardShown = !IsKeyboardShown;
    }
}

namespace Android.OS
{
    public interface IBinder : IJavaObject { }
}

namespace Android.Views.Accessibility
{
    [Flags]
    public enum EventTypes { ViewClicked = 1, ViewFocused = 8, WindowStateChanged = 32, Announcement = 16384, ViewAccessibilityFocused = 32768 }

    public class AccessibilityEvent : Java.Lang.Object
    {
        public AccessibilityEvent(EventTypes eventType) { EventType = eventType; }
        public EventTypes EventType { get; }
        public System.Collections.Generic.IList<Java.Lang.ICharSequence> Text { get; } = new System.Collections.Generic.List<Java.Lang.ICharSequence>();
    }

    public class AccessibilityNodeInfo : Java.Lang.Object
    {
        public string ClassName { get; set; }
        public string ContentDescription { get; set; }
        public bool Heading { get; set; }
        public bool Clickable { get; set; }
    }
}
