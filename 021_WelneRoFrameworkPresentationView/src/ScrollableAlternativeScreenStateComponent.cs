/*
 * Places an AlternativeScreenStateComponent inside a ScrollView so that its content can scroll.
 * Every constructor except the JNI one inflates a layout into this view. That layout holds the
 * component, which is then found and exposed so a view holder can bind it.
 */
#nullable enable
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;

namespace WelneRo.Framework.Presentation.Views;

public class ScrollableAlternativeScreenStateComponent : ScrollView
{
    public ScrollableAlternativeScreenStateComponent(Context context)
        : base(context)
    {
        Initialize(context);
    }

    public ScrollableAlternativeScreenStateComponent(Context context, IAttributeSet? attrs)
        : base(context, attrs)
    {
        Initialize(context);
    }

    public ScrollableAlternativeScreenStateComponent(
        Context context,
        IAttributeSet? attrs,
        int defStyleAttr)
        : base(context, attrs, defStyleAttr)
    {
        Initialize(context);
    }

    public ScrollableAlternativeScreenStateComponent(
        Context context,
        IAttributeSet? attrs,
        int defStyleAttr,
        int defStyleRes)
        : base(context, attrs, defStyleAttr, defStyleRes)
    {
        Initialize(context);
    }

    /// <summary>
    /// Does not call Initialize, so AlternativeScreenStateComponentView keeps no inflated component
    /// for this instance.
    /// </summary>
    protected ScrollableAlternativeScreenStateComponent(
        nint javaReference,
        JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// Assigned only in Initialize. Its setter is private, so only this class can replace it.
    /// </summary>
    public AlternativeScreenStateComponent AlternativeScreenStateComponentView { get; private set; } = null!;

    /// <summary>
    /// Inflating with this as root adds the layout as the ScrollView's child, which is where
    /// FindViewById then looks for the component.
    /// </summary>
    private void Initialize(Context context)
    {
        var layoutInflater = (LayoutInflater)context.GetSystemService("layout_inflater")!;
        layoutInflater.Inflate(Resource.Layout.layout_scrollable_alternative_screen_state_component, this);

        AlternativeScreenStateComponentView =
            FindViewById<AlternativeScreenStateComponent>(
                Resource.Id.scrollable_alternative_screen_state_component_content_alternative_screen_state_component)!;
    }
}
