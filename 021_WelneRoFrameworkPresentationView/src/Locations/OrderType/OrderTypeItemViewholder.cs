/*
 * Binds one row of the order type list: the title shows the item's order type name, and the icon
 * shows an image resource converted from the item's image identifier.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.OrderType;

public class OrderTypeItemViewHolder : RecyclerViewBindableItemViewHolder<OrderTypeViewModel, OrderTypeItemViewModel>
{
	public OrderTypeItemViewHolder(View view)
		: base(view)
	{
		IconImageView = view.FindViewById<ImageView>(Resource.Id.order_type_item_icon_image_view);
		TitleTextView = view.FindViewById<TextView>(Resource.Id.order_type_item_title_text_view);
	}

	public ImageView IconImageView { get; protected set; }

	public TextView TitleTextView { get; protected set; }

	public override void Bind(BindingSet<OrderTypeItemViewModel> bindingSet)
	{
		base.Bind(bindingSet);

		bindingSet.Bind(TitleTextView)
			.For(v => v.TextBinding())
			.To(vm => vm.OrderTypeName);

		// OrderTypeImageValueConverter turns the identifier into the value that
		// SetImageResourceBinding applies to the ImageView.
		bindingSet.Bind(IconImageView)
			.For(v => v.SetImageResourceBinding())
			.To(vm => vm.OrderTypeImageIdentifier)
			.WithConversion<OrderTypeImageValueConverter>();
	}
}
