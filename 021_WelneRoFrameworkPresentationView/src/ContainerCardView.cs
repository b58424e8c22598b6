/*
 * Provides a ConstraintLayout card that can add child views either to itself or to an inner
 * ContentLayout. Every constructor calls Initialize. AddView then picks the target container from
 * the _addChildrenToContentLayout flag.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;

namespace WelneRo.Framework.Presentation.Views;

public partial class ContainerCardView : ConstraintLayout
{
    /// <summary>
    /// When true, AddView sends children to ContentLayout instead of the card. ContentLayout must
    /// be assigned before this is set.
    /// </summary>
    private bool _addChildrenToContentLayout;

    public ContainerCardView(Context context)
        : base(context)
    {
        Initialize();
    }

    public ContainerCardView(Context context, IAttributeSet? attrs)
        : base(context, attrs)
    {
        Initialize();
    }

    public ContainerCardView(Context context, IAttributeSet? attrs, int defStyleAttr)
        : base(context, attrs, defStyleAttr)
    {
        Initialize();
    }

    public ContainerCardView(nint javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
        Initialize();
    }

    private ImageView ContentTopBorderImageView { get; set; } = null!;

    private ConstraintLayout ContentLayout { get; set; } = null!;

    /// <summary>
    /// The card's own children are added by the base class, and other children go into
    /// ContentLayout. The index and layout params are passed on unchanged in both cases.
    /// </summary>
    public override void AddView(View? child, int index, ViewGroup.LayoutParams? @params)
    {
        if (_addChildrenToContentLayout)
        {
            ContentLayout.AddView(child, index, @params);
        }
        else
        {
            base.AddView(child, index, @params);
        }
    }
}
