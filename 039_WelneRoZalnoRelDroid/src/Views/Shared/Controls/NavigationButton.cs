/*
 * Composite row control that inflates the navigation button layout, caches its child views, and
 * exposes them through properties that switch visibility or set text. Construction runs Init,
 * which inflates the layout and finds every child before calling the overridable AfterInit hook,
 * so all child properties are set by then. Visibility setters map true to Visible and false to
 * Gone, so hidden parts take no space in the row.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

public class NavigationButton : LinearLayout
{
    public NavigationButton(Context context, IAttributeSet? attrs) : base(context, attrs)
    {
        Init(context);
    }

    public ImageView LeftIconImageView { get; private set; }
    public TextView TextTextView { get; private set; }
    public TextView PlaceholderTextView { get; private set; }
    public TextView HeaderTextView { get; private set; }
    private DividerLine TopDividerLine { get; set; }
    private DividerLine BottomDividerLine { get; set; }
    private ImageView RightIconImageView { get; set; }

    /// <summary>
    /// Each visibility getter counts Invisible as visible, because it returns false only for Gone.
    /// </summary>
    public bool IsTopDividerVisible
    {
        get => TopDividerLine.Visibility != ViewStates.Gone;
        set => TopDividerLine.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
    }

    public bool IsBottomDividerVisible
    {
        get => BottomDividerLine.Visibility != ViewStates.Gone;
        set => BottomDividerLine.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
    }

    public bool IsLeftIconVisible
    {
        get => LeftIconImageView.Visibility != ViewStates.Gone;
        set => LeftIconImageView.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
    }

    public bool IsHeaderVisible
    {
        get => HeaderTextView.Visibility != ViewStates.Gone;
        set => HeaderTextView.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
    }

    public bool IsTextVisible
    {
        get => TextTextView.Visibility != ViewStates.Gone;
        set => TextTextView.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
    }

    public string Text
    {
        get => TextTextView.Text!;
        set => TextTextView.Text = value;
    }

    /// <summary>
    /// A null, empty or whitespace header also hides the header view, and any other value shows it,
    /// overriding whatever IsHeaderVisible set before.
    /// </summary>
    public string Header
    {
        get => HeaderTextView.Text!;
        set
        {
            HeaderTextView.Visibility =
                string.IsNullOrWhiteSpace(value) ? ViewStates.Gone : ViewStates.Visible;
            HeaderTextView.Text = value;
        }
    }

    private void Init(Context context)
    {
        var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)!;
        layoutInflater.Inflate(Resource.Layout.navigation_button_control, this);
        LeftIconImageView = FindViewById<ImageView>(Resource.Id.iconImageView)!;
        HeaderTextView = FindViewById<TextView>(Resource.Id.headerTextView)!;
        TextTextView = FindViewById<TextView>(Resource.Id.textTextView)!;
        PlaceholderTextView = FindViewById<TextView>(Resource.Id.placeholderTextView)!;
        TopDividerLine = FindViewById<DividerLine>(Resource.Id.topDividerView)!;
        BottomDividerLine = FindViewById<DividerLine>(Resource.Id.bottomDividerView)!;
        RightIconImageView = FindViewById<ImageView>(Resource.Id.expandArrowImageView)!;
        AfterInit();
    }

    /// <summary>
    /// AfterInit is called from the base constructor, so when a subclass override runs, that
    /// subclass's own constructor body has not run yet.
    /// </summary>
    protected virtual void AfterInit()
    {
    }
    
    /// <summary>
    /// Shows or hides both dividers and the right arrow together, and enables or disables the
    /// control. It overrides earlier IsTopDividerVisible and IsBottomDividerVisible settings and
    /// leaves the left icon, header and text untouched.
    /// </summary>
    public void SetActiveState(bool isActive)
    {
        TopDividerLine.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
        BottomDividerLine.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
        RightIconImageView.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
        Enabled = isActive;
    }
}
