// Stand-in for Mono.Android: Android.Widget. Widgets hold the text, checked state, image id and
// listeners the code sets, and raise TextChanged / CheckedChange / Click when that state changes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = string.Empty;
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>The flags the text is painted with.</summary>
        public Android.Graphics.PaintFlags PaintFlags { get; set; }

        public float LineSpacingExtra { get; private set; }
        public float LineSpacingMultiplier { get; private set; } = 1f;
        public bool IncludeFontPadding { get; private set; } = true;
        public int FirstBaselineToTopHeight { get; set; }

        public void SetLineSpacing(float add, float mult) { LineSpacingExtra = add; LineSpacingMultiplier = mult; }
        public void SetIncludeFontPadding(bool includepad) => IncludeFontPadding = includepad;

        public virtual string Text
        {
            get => text;
            set => SetTextCore(value ?? string.Empty);
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Java.Lang.String(text);
            set => Text = value?.ToString();
        }

        /// <summary>
        /// This always returns a fresh wrapper over the text, even for a plain TextView, where
        /// Android's getEditableText returns null unless the text is held as an Editable.
        /// </summary>
        public virtual IEditable EditableText => new Editable(this);

        void SetTextCore(string value)
        {
            // Only filters that also implement IInputFilterStandIn change the text here; any other
            // IInputFilter passed to SetFilters is stored for GetFilters but never applied,
            // whereas Android runs every filter when text is set.
            foreach (var filter in filters)
                value = filter.Filter(value) ?? value;
            var before = text;
            // Setting the same text again raises no watcher callbacks or events in this stub;
            // Android's setText notifies text watchers even when the text does not change.
            if (before == value)
                return;
            BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(new Java.Lang.String(before), 0, before.Length, value.Length));
            foreach (var watcher in watchers.ToArray())
                watcher.BeforeTextChanged(new Java.Lang.String(before), 0, before.Length, value.Length);
            text = value;
            OnTextChanged(new Java.Lang.String(value), 0, before.Length, value.Length);
            foreach (var watcher in watchers.ToArray())
                watcher.OnTextChanged(new Java.Lang.String(value), 0, before.Length, value.Length);
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Java.Lang.String(value), 0, before.Length, value.Length));
            var editable = new Editable(this);
            foreach (var watcher in watchers.ToArray())
                watcher.AfterTextChanged(editable);
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
        }

        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter) { }

        /// <summary>
        /// The buffer type is ignored and the text is stored as a plain string, unlike Android,
        /// which uses it to decide whether the text becomes spannable or editable.
        /// </summary>
        public void SetText(string value, BufferType type) => Text = value;
        public void SetText(int resId) => Text = Resources.GetString(resId);
        public void SetText(Java.Lang.ICharSequence value, BufferType type) => Text = value?.ToString();
        public void SetText(char[] text, int start, int len) => Text = new string(text, start, len);
        public void Append(string value) => Text = text + value;

        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
        public void RemoveTextChangedListener(ITextWatcher watcher) => watchers.Remove(watcher);

        readonly List<IInputFilterStandIn> filters = new List<IInputFilterStandIn>();
        IInputFilter[] inputFilters = new IInputFilter[0];
        public void SetFilters(IInputFilter[] filters)
        {
            inputFilters = filters ?? new IInputFilter[0];
            this.filters.Clear();
            this.filters.AddRange(inputFilters.OfType<IInputFilterStandIn>());
        }
        public IInputFilter[] GetFilters() => inputFilters;

        /// <summary>The keyboard's action key (done, search, ...): raises EditorAction.</summary>
        public bool OnEditorAction(Android.Views.InputMethods.ImeAction action)
        {
            // Only EditorAction is raised here, and false is returned unless a handler sets
            // Handled. Android also runs a default action, such as moving focus for Next, when no
            // listener handles the action.
            var args = new EditorActionEventArgs(false, action, null);
            EditorAction?.Invoke(this, args);
            return args.Handled;
        }

        public string Hint { get; set; }
        public void SetHint(int resId) => Hint = Resources.GetString(resId);
        public Android.Graphics.Color CurrentTextColor { get; private set; }
        public Android.Content.Res.ColorStateList TextColors { get; private set; }
        public void SetTextColor(Android.Graphics.Color color) { CurrentTextColor = color; TextColors = Android.Content.Res.ColorStateList.ValueOf(color); }
        public void SetTextColor(Android.Content.Res.ColorStateList colors) { TextColors = colors; CurrentTextColor = new Android.Graphics.Color(colors?.DefaultColor ?? 0); }
        public void SetHintTextColor(Android.Graphics.Color color) => HintTextColor = color;
        public Android.Graphics.Color HintTextColor { get; private set; }
        public float TextSize { get; set; } = 14f;
        /// <summary>
        /// The unit is ignored and the size is stored as given. Android converts it to pixels, and
        /// its TextSize getter returns pixels, so a size given in sp or dp reads back differently
        /// there.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetTextAppearance(int resId) => TextAppearance = resId;
        public int TextAppearance { get; private set; }
        public Android.Graphics.Typeface Typeface { get; set; }
        /// <summary>
        /// The style argument is dropped and only the typeface is kept. Android applies the style,
        /// faking bold or italic when the typeface lacks it.
        /// </summary>
        public void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style) => Typeface = tf;
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public void SetRawInputType(InputTypes type) => InputType = type;
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        public GravityFlags Gravity { get; set; }
        public int MaxLines { get; set; } = int.MaxValue;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetLines(int lines) => MaxLines = lines;
        public void SetSingleLine(bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public int CompoundDrawableLeftId { get; private set; }
        public int CompoundDrawableRightId { get; private set; }
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
            => SetCompoundDrawablesWithIntrinsicBounds(DrawableOf(left), DrawableOf(top), DrawableOf(right), DrawableOf(bottom));
        public void SetCompoundDrawablesWithIntrinsicBounds(Android.Graphics.Drawables.Drawable left, Android.Graphics.Drawables.Drawable top, Android.Graphics.Drawables.Drawable right, Android.Graphics.Drawables.Drawable bottom)
        { CompoundDrawableLeftId = left?.ResourceId ?? 0; CompoundDrawableRightId = right?.ResourceId ?? 0; compoundDrawables = new[] { left, top, right, bottom }; }
        static Android.Graphics.Drawables.Drawable DrawableOf(int id) => id == 0 ? null : Android.Graphics.Drawables.Drawable.FromResource(id);
        Android.Graphics.Drawables.Drawable[] compoundDrawables = new Android.Graphics.Drawables.Drawable[4];
        /// <summary>The left, top, right and bottom drawables (null where none is set).</summary>
        public Android.Graphics.Drawables.Drawable[] GetCompoundDrawables() => (Android.Graphics.Drawables.Drawable[])compoundDrawables.Clone();
        public Android.Graphics.Paint Paint { get; } = new Android.Graphics.Paint();
        /// <summary>
        /// This counts newline-separated segments, so "a\nb" gives 2 and empty text gives 0.
        /// Android counts laid-out lines, which includes wrapped lines and is 0 before layout.
        /// </summary>
        public int LineCount => string.IsNullOrEmpty(text) ? 0 : text.Split('\n').Length;
        public int Length() => text.Length;

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }

        sealed class Editable : Java.Lang.Object, IEditable
        {
            readonly TextView owner;
            public Editable(TextView owner) { this.owner = owner; }
            public int Length() => owner.text.Length;
            public override string ToString() => owner.text;
            public void Clear() => owner.Text = string.Empty;
            public IEditable Replace(int st, int en, string text) { owner.Text = owner.text.Substring(0, st) + text + owner.text.Substring(en); return this; }
            public IEditable Insert(int where, string text) => Replace(where, where, text);
            public IEditable Delete(int st, int en) => Replace(st, en, string.Empty);
            public IEditable Append(string text) => Replace(owner.text.Length, owner.text.Length, text);
            public char CharAt(int index) => owner.text[index];
            public IInputFilter[] GetFilters() => owner.GetFilters();
            public void SetFilters(IInputFilter[] filters) => owner.SetFilters(filters);
            public IEditable Replace(int st, int en, string text, int start, int end) => Replace(st, en, text.Substring(start, end - start));
        }
    }

    public class KeyEvent : Java.Lang.Object { }

    /// <summary>Filters the stand-in applies when text is set (see Android.Text.InputFilterLengthFilter).</summary>
    internal interface IInputFilterStandIn
    {
        string Filter(string text);
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Focusable = true; }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }
        /// <summary>
        /// An index past the end is clamped to the text length, so 10 on "abc" gives 3. Android
        /// throws IndexOutOfBoundsException for an index out of range.
        /// </summary>
        public void SetSelection(int index) { SelectionStart = SelectionEnd = Math.Min(index, Text.Length); }
        public void SetSelection(int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
        public void SelectAll() { SelectionStart = 0; SelectionEnd = Text.Length; }
        /// <summary>
        /// Setting the text moves the cursor to its end here. On Android, setText on an EditText
        /// leaves the cursor at the start, which is why callers often call setSelection(length)
        /// afterwards.
        /// </summary>
        public override string Text { get => base.Text; set { base.Text = value; SetSelection((value ?? string.Empty).Length); } }

        public Android.Text.Method.IKeyListener KeyListener { get; set; }
        public Android.Views.ActionMode.ICallback CustomSelectionActionModeCallback { get; set; }
        public Android.Views.ActionMode.ICallback CustomInsertionActionModeCallback { get; set; }

        /// <summary>A context-menu action (cut, copy, paste, ...) on the text; true when handled.</summary>
        public virtual bool OnTextContextMenuItem(int id) => false;
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { Clickable = true; }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>The drawable id of the check mark, as last set.</summary>
        public int ButtonDrawableResourceId { get; private set; }

        public virtual void SetButtonDrawable(int resId) => ButtonDrawableResourceId = resId;

        /// <summary>
        /// A disabled button returns false without toggling here. Android's
        /// CompoundButton.performClick toggles and calls the click listener whether or not the view
        /// is enabled.
        /// </summary>
        public override bool PerformClick()
        {
            if (!Enabled)
                return false;
            Toggle();
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override void Toggle() { if (!Checked) base.Toggle(); }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Switch(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Places the image view; true when its size changed.</summary>
        protected virtual bool SetFrame(int l, int t, int r, int b)
        {
            var changed = r - l != Width || b - t != Height;
            Layout(l, t, r, b);
            return changed;
        }

        /// <summary>The drawable resource id shown, 0 when none (or a bitmap) is shown.</summary>
        public int ImageResourceId { get; private set; }
        public Android.Graphics.Bitmap ImageBitmap { get; private set; }
        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
        ScaleType scaleType = ScaleType.FitCenter;
        public ScaleType GetScaleType() => scaleType;
        public Android.Graphics.Color ColorFilter { get; private set; }
        public Android.Content.Res.ColorStateList ImageTintList { get; set; }

        public virtual void SetImageResource(int resId) { ImageResourceId = resId; ImageBitmap = null; Drawable = resId == 0 ? null : Android.Graphics.Drawables.Drawable.FromResource(resId); }
        public virtual void SetImageBitmap(Android.Graphics.Bitmap bm) { ImageBitmap = bm; ImageResourceId = 0; Drawable = bm == null ? null : new Android.Graphics.Drawables.BitmapDrawable(bm); }
        public virtual void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { Drawable = drawable; ImageResourceId = drawable?.ResourceId ?? 0; ImageBitmap = (drawable as Android.Graphics.Drawables.BitmapDrawable)?.Bitmap; }
        public void SetScaleType(ScaleType scaleType) => this.scaleType = scaleType;
        /// <summary>How the image is placed in the view (used with <see cref="ScaleType.Matrix"/>).</summary>
        public Android.Graphics.Matrix ImageMatrix { get; set; } = new Android.Graphics.Matrix();

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType(string name) { Name = name; }
            public string Name { get; }
            public static ScaleType Matrix { get; } = new ScaleType("MATRIX");
            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");
            public static ScaleType FitStart { get; } = new ScaleType("FIT_START");
            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");
            public static ScaleType FitEnd { get; } = new ScaleType("FIT_END");
            public static ScaleType Center { get; } = new ScaleType("CENTER");
            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");
            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");
            public override string ToString() => Name;
        }
        public void SetColorFilter(Android.Graphics.Color color) => ColorFilter = color;
        /// <summary>
        /// The Porter-Duff mode is ignored, and only the color is kept.
        /// </summary>
        public void SetColorFilter(Android.Graphics.Color color, Android.Graphics.PorterDuff.Mode mode) => ColorFilter = color;
        public void ClearColorFilter() => ColorFilter = default;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Progress is stored unclamped, so 150 with Max 100 reads back as 150. Android's
        /// setProgress clamps the value into its range.
        /// </summary>
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
        public Android.Content.Res.ColorStateList IndeterminateTintList { get; set; }
        public Android.Content.Res.ColorStateList ProgressTintList { get; set; }
    }

    public class Space : View
    {
        public Space(Context context) : base(context) { }
        public Space(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        internal override ViewGroup.LayoutParams ChildLayoutParams(ViewGroup.LayoutParams inflated, IAttributeSet attrs) => new LayoutParams(inflated);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; set; }
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            /// <summary>The rules placing the child relative to its parent.</summary>
            public HashSet<LayoutRules> Rules { get; } = new HashSet<LayoutRules>();

            public void AddRule(LayoutRules verb) => Rules.Add(verb);
        }
    }

    /// <summary>Rules of RelativeLayout.LayoutParams, with Android's values.</summary>
    public enum LayoutRules
    {
        CenterInParent = 13
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public void ScrollTo(int x, int y) => ScrollY = y;
        public void SmoothScrollTo(int x, int y) => ScrollY = y;
        /// <summary>
        /// Down stores int.MaxValue rather than the content's bottom edge. ScrollTo and
        /// SmoothScrollTo also ignore x and set ScrollY without clamping, unlike Android, which
        /// limits scrolling to the child's extent.
        /// </summary>
        public bool FullScroll(Android.Views.FocusSearchDirection direction) { ScrollY = direction == Android.Views.FocusSearchDirection.Up ? 0 : int.MaxValue; return true; }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public int CheckedRadioButtonId { get; private set; } = -1;

        public void Check(int id)
        {
            // Asking for the current id again raises nothing, including repeated ClearCheck calls.
            // Android's check(-1) still notifies its listener when nothing was checked. Setting
            // each RadioButton's Checked here re-enters Check through the handlers added in
            // OnViewAdded, and this early return stops that loop.
            if (CheckedRadioButtonId == id)
                return;
            CheckedRadioButtonId = id;
            for (var i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is RadioButton button)
                    button.Checked = button.Id == id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        public void ClearCheck() => Check(-1);

        /// <summary>
        /// Only a listener is attached here. A RadioButton that is already checked when added does
        /// not change CheckedRadioButtonId, as it does in Android's RadioGroup.
        /// </summary>
        public override void OnViewAdded(View child)
        {
            if (child is RadioButton button)
                button.CheckedChange += (s, e) => { if (e.IsChecked) Check(button.Id); };
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<DateChangedEventArgs> DateChanged;

        public int Year { get; private set; } = DateTime.Today.Year;
        /// <summary>Zero-based, as on the device.</summary>
        public int Month { get; private set; } = DateTime.Today.Month - 1;
        public int DayOfMonth { get; private set; } = DateTime.Today.Day;
        public long MinDate { get; set; }
        public long MaxDate { get; set; }
        /// <summary>The shown date; setting it updates the date as <see cref="UpdateDate"/> does.</summary>
        public DateTime DateTime
        {
            get => new DateTime(Year, Month + 1, DayOfMonth);
            set => UpdateDate(value.Year, value.Month - 1, value.Day);
        }

        IOnDateChangedListener listener;

        public void Init(int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener)
        {
            listener = onDateChangedListener;
            Year = year; Month = monthOfYear; DayOfMonth = dayOfMonth;
        }

        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            if (Year == year && Month == month && DayOfMonth == dayOfMonth)
                return;
            // The new date is stored without being limited to MinDate and MaxDate, which Android
            // enforces when the date is updated.
            Year = year; Month = month; DayOfMonth = dayOfMonth;
            listener?.OnDateChanged(this, year, month, dayOfMonth);
            DateChanged?.Invoke(this, new DateChangedEventArgs(year, month, dayOfMonth));
        }

        public interface IOnDateChangedListener : IJavaObject
        {
            void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }

        public class DateChangedEventArgs : EventArgs
        {
            public DateChangedEventArgs(int year, int monthOfYear, int dayOfMonth) { Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
        }
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { AddView(minuteSpinner = new NumberPicker(context) { Id = Android.Resource.Id.Minute, MaxValue = 59 }); }
        public TimePicker(Context context, IAttributeSet attrs) : this(context) { }
        public TimePicker(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public TimePicker(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected TimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TimeChangedEventArgs> TimeChanged;

        IOnTimeChangedListener listener;
        int hour, minute;
        /// <summary>The minute spinner (android:id/minute, spinner mode): the minute is its value, an index into its displayed values when it has them.</summary>
        readonly NumberPicker minuteSpinner;

        public virtual void SetOnTimeChangedListener(IOnTimeChangedListener onTimeChangedListener) => listener = onTimeChangedListener;

        public int Hour { get => hour; set => SetTime(value, minute); }
        public int Minute { get => minute; set => SetTime(hour, value); }
        public Java.Lang.Integer CurrentHour { get => new Java.Lang.Integer(hour); set => Hour = value.IntValue(); }
        public Java.Lang.Integer CurrentMinute { get => new Java.Lang.Integer(minute); set => Minute = value.IntValue(); }
        public bool Is24HourView { get; private set; }
        public void SetIs24HourView(Java.Lang.Boolean is24HourView) => Is24HourView = is24HourView.BooleanValue();

        void SetTime(int h, int m)
        {
            if (h == hour && m == minute)
                return;
            hour = h; minute = m;
            if (minuteSpinner != null)
                minuteSpinner.Value = m;
            listener?.OnTimeChanged(this, h, m);
            TimeChanged?.Invoke(this, new TimeChangedEventArgs(h, m));
        }

        public interface IOnTimeChangedListener : IJavaObject
        {
            void OnTimeChanged(TimePicker view, int hourOfDay, int minute);
        }

        public class TimeChangedEventArgs : EventArgs
        {
            public TimeChangedEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }

    public class NumberPicker : LinearLayout
    {
        public NumberPicker(Context context) : base(context) { }
        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        /// <summary>
        /// Value is stored as set, with no limit to MinValue..MaxValue. Android clamps it into that
        /// range, or wraps it when wrapping is on.
        /// </summary>
        public int Value { get; set; }
        public string[] DisplayedValues { get; private set; }
        public void SetDisplayedValues(string[] displayedValues) => DisplayedValues = displayedValues;
    }

    public enum ToastLength { Short = 0, Long = 1 }

    /// <summary>Toasts are recorded, not shown.</summary>
    public class Toast : Java.Lang.Object
    {
        public static readonly List<string> Shown = new List<string>();
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));
        public void Show() { lock (Shown) Shown.Add(text); }
    }
}
