/*
 * Binds one pickup option row: the title shows the item's order type name, and the icon shows an
 * image resource converted from its image identifier.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions;

public class PickupOptionsItemViewHolder : RecyclerViewBindableItemViewHolder<PickupOptionsViewModel, PickupOptionsItemViewModel>
{
	public PickupOptionsItemViewHolder(View view)
		: base(view)
	{
		IconImageView = view.FindViewById<ImageView>(Resource.Id.pickup_options_item_icon_image_view);
		TitleTextView = view.FindViewById<TextView>(Resource.Id.pickup_options_item_title_text_view);
	}

	public ImageView IconImageView { get; protected set; }

	public TextView TitleTextView { get; protected set; }

	public override void Bind(BindingSet<PickupOptionsItemViewModel> bindingSet)
	{
		base.Bind(bindingSet);

		bindingSet.Bind(TitleTextView)
			.For(v => v.TextBinding())
			.To(vm => vm.OrderTypeName);

		// PickupOptionsImageValueConverter turns the identifier into the resource value that
		// SetImageResourceBinding applies to the ImageView.
		bindingSet.Bind(IconImageView)
			.For(v => v.SetImageResourceBinding())
			.To(vm => vm.OrderTypeImageIdentifier)
			.WithConversion<PickupOptionsImageValueConverter>();
	}
}
