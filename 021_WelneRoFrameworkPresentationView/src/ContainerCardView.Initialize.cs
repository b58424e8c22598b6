using Android.Widget;
using AndroidX.ConstraintLayout.Widget;

namespace WelneRo.Framework.Presentation.Views;

public partial class ContainerCardView
{
    /// <summary>
    /// Puts the card's frame (top border and content area) onto the card, then sends every child
    /// added afterwards, from a layout or a subclass, into the content area.
    /// </summary>
    private void Initialize()
    {
        Inflate(Context, Resource.Layout.layout_container_card, this);

        ContentTopBorderImageView = FindViewById<ImageView>(Resource.Id.container_card_content_top_border_image_view)!;
        ContentLayout = FindViewById<ConstraintLayout>(Resource.Id.container_card_content_layout)!;

        _addChildrenToContentLayout = true;
    }
}
