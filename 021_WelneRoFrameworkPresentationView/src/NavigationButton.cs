/*
 * Provides a compound navigation control. It inflates its own layout and finds the title button,
 * subtitle, description and right icon views. It then shows either the title alone or the subtitle
 * with the description. Every constructor except the JNI one runs Init. The text properties read
 * and write the child views directly. NavigationButtonState goes through SetViewState, which
 * stores the state and switches the visibilities.
 */
#nullable enable
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views;

public class NavigationButton : RelativeLayout
{
    /// <summary>
    /// Holds the state set most recently through SetViewState. The property getter returns it.
    /// </summary>
    private NavigationButtonState _navigationButtonState;

    public NavigationButton(Context context) : base(context)
    {
        Init(context);
    }

    public NavigationButton(Context context, IAttributeSet? attrs) : base(context, attrs)
    {
        Init(context);
    }

    public NavigationButton(Context context, IAttributeSet? attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
    {
        Init(context);
    }

    public NavigationButton(
        Context context,
        IAttributeSet? attrs,
        int defStyleAttr,
        int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
    {
        Init(context);
    }

    /// <summary>
    /// Skips Init, so the child views are not located for this instance.
    /// </summary>
    protected NavigationButton(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    private Button TitleButton { get; set; } = null!;

    private TextView SubtitleTextView { get; set; } = null!;

    private TextView DescriptionTextView { get; set; } = null!;

    private ImageView RightCustomIconImageView { get; set; } = null!;

    public string? TitleText
    {
        get => TitleButton.Text;
        set => TitleButton.Text = value;
    }

    public string? SubtitleText
    {
        get => SubtitleTextView.Text;
        set => SubtitleTextView.Text = value;
    }

    public string? DescriptionText
    {
        get => DescriptionTextView.Text;
        set => DescriptionTextView.Text = value;
    }

    public NavigationButtonState NavigationButtonState
    {
        get => _navigationButtonState;
        set => SetViewState(value);
    }

    /// <summary>
    /// The layout must be inflated into this view before FindViewById can find its children. The
    /// children must be found before the state is assigned, because SetViewState changes their
    /// visibility.
    /// </summary>
    private void Init(Context context)
    {
        var layoutInflater = (LayoutInflater)context.GetSystemService("layout_inflater")!;
        // Passing this as the root attaches the inflated layout as children of this
        // RelativeLayout.
        layoutInflater.Inflate(Resource.Layout.navigation_button, this);

        // Marks the control as important for accessibility.
        ImportantForAccessibility = ImportantForAccessibility.Yes;

        TitleButton = FindViewById<Button>(Resource.Id.navigation_button_title_button)!;
        SubtitleTextView = FindViewById<TextView>(Resource.Id.navigation_button_subtitle_textview)!;
        DescriptionTextView = FindViewById<TextView>(Resource.Id.navigation_button_description_textview)!;
        RightCustomIconImageView = FindViewById<ImageView>(Resource.Id.navigation_button_right_custom_icon_imageview)!;

        // Goes through the property setter, so the Default state's visibilities are applied
        // straight away.
        NavigationButtonState = NavigationButtonState.Default;

        AfterInit();
    }

    /// <summary>
    /// Runs at the end of Init, after the children are found and the Default state is applied.
    /// Subclasses can override it to adjust the control.
    /// </summary>
    protected virtual void AfterInit()
    {
    }

    public virtual void SetRightCustomIcon(int iconResource)
    {
        RightCustomIconImageView.SetImageResource(iconResource);
    }

    /// <summary>
    /// Extended shows the subtitle and description and hides the title button. Every other value
    /// shows only the title button.
    /// </summary>
    public virtual void SetViewState(NavigationButtonState navigationButtonState)
    {
        _navigationButtonState = navigationButtonState;

        if (navigationButtonState == NavigationButtonState.Extended)
        {
            TitleButton.Visibility = ViewStates.Gone;
            SubtitleTextView.Visibility = ViewStates.Visible;
            DescriptionTextView.Visibility = ViewStates.Visible;
        }
        else
        {
            TitleButton.Visibility = ViewStates.Visible;
            SubtitleTextView.Visibility = ViewStates.Gone;
            DescriptionTextView.Visibility = ViewStates.Gone;
        }
    }
}
