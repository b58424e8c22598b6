/*
 * Shows an editable ingredient cell in a recycler list. The constructor finds each view once and
 * hides the tag label; Bind then maps the item view model onto labels, icons, click targets and
 * accessibility text. Several properties feed more than one view. Each of ItemPriceString,
 * ItemCaloriesString, State and ItemQuantityName sets both text and visibility.
 * CustomizationActionKind sets both the quantity icon and the action button image.
 * ChangeQuantityCommand can be triggered from two views. Bind runs base.Bind before adding its own
 * bindings.
 */
using Android.Views;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Droid.ValueConverters;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using ImageButton = Android.Widget.ImageButton;
using ImageView = Android.Widget.ImageView;
using TextView = Android.Widget.TextView;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem
{
	public class ProductCustomizationItemCellViewHolder : RecyclerViewBindableItemViewHolder<object,
        ProductCustomizationItemViewModel>
	{
		public ProductCustomizationItemCellViewHolder(View itemView) : base(itemView)
		{
			IngredientImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.ingredient_image_view);
			NameTextView = itemView.FindViewById<TextView>(Resource.Id.name_text_view);
			TagTextView = itemView.FindViewById<TextView>(Resource.Id.tag_text_view);
            // The tag label is set to Gone here, and Bind adds no binding for it, unlike in the
            // read-only info cell.
            TagTextView.Visibility = ViewStates.Gone;
			QuantityLabel = itemView.FindViewById<TextView>(Resource.Id.item_quantity_label);
			QuantityImageView = itemView.FindViewById<ImageView>(Resource.Id.add_quantity_image_view);
            QuantityContainerView = itemView.FindViewById<View>(Resource.Id.quantity_inside_label_container);
			PriceLabel = itemView.FindViewById<TextView>(Resource.Id.customization_price_label);
			CaloriesLabel = itemView.FindViewById<TextView>(Resource.Id.item_calories_label);
			StatusLabel = itemView.FindViewById<TextView>(Resource.Id.item_state);
			CustomizationActionImageButton = itemView.FindViewById<ImageButton>(Resource.Id.ing_customize_btn);
			MaskView = itemView.FindViewById<View>(Resource.Id.mask_view);

		}

		private MvxCachedImageView IngredientImageView { get; }

        private TextView NameTextView { get; }

        private TextView TagTextView { get; }

        private TextView QuantityLabel { get; }

        private ImageView QuantityImageView { get; }

        private View QuantityContainerView { get; }

        private TextView PriceLabel { get; }
		
		private TextView CaloriesLabel { get; }
		
		private TextView StatusLabel { get; }
		
		private ImageButton CustomizationActionImageButton { get; }

        private View MaskView { get; }
		
		public override void Bind(BindingSet<ProductCustomizationItemViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet
				.Bind(IngredientImageView)
				.For(v => v.ImagePathBinding())
				.To(vm => vm.ImageIdentifier);

			bindingSet
				.Bind(NameTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.Name);

			// Tapping the name runs the same ChangeQuantityCommand as tapping the quantity
			// container, so both views give the same action.
			bindingSet
				.Bind(NameTextView)
				.For(v => v.ClickBinding())
				.To(vm => vm.ChangeQuantityCommand);

			bindingSet
				.Bind(PriceLabel)
				.For(v => v.TextBinding())
				.To(vm => vm.ItemPriceString);

			// Visibility comes from the same ItemPriceString as the text, passed through
			// VisibleGoneValueConverter. The label's shown state therefore changes together with
			// its content. The calories and state labels below follow the same pattern.
			bindingSet
				.Bind(PriceLabel)
				.For(v => v.VisibilityBinding())
				.To(vm => vm.ItemPriceString)
				.WithConversion<VisibleGoneValueConverter>();
			
			bindingSet
				.Bind(CaloriesLabel)
				.For(v => v.TextBinding())
				.To(vm => vm.ItemCaloriesString);

			bindingSet
				.Bind(CaloriesLabel)
				.For(v => v.VisibilityBinding())
				.To(vm => vm.ItemCaloriesString)
				.WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(QuantityLabel)
                .For(v => v.TextBinding())
                .To(vm => vm.ItemQuantityName);
            // CustomizationActionKind is tested as a set of flags. For example, a value that
            // combines ChangeQuantity with another flag still shows the quantity icon, and a value
            // without that flag hides it.
            bindingSet
                .Bind(QuantityImageView)
                .For(v => v.GenericOneWayBinding<ImageView, Application.Services.Menu.Models.CustomizationActionKind>((imageView, action) =>
                    {
                        imageView.Visibility = action.HasFlag(Application.Services.Menu.Models.CustomizationActionKind.ChangeQuantity)
                            ? ViewStates.Visible
                            : ViewStates.Gone;
                    }))
                .To(vm => vm.CustomizationActionKind);
            bindingSet
                .Bind(QuantityContainerView)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangeQuantityCommand);
            // The container's visibility tracks ItemQuantityName, the same string the quantity
            // label displays. The tap target for ChangeQuantityCommand therefore appears and
            // disappears with that text.
            bindingSet
                .Bind(QuantityContainerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ItemQuantityName)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
				.Bind(StatusLabel)
				.For(v => v.TextBinding())
				.To(vm => vm.State);

			bindingSet
				.Bind(StatusLabel)
				.For(v => v.VisibilityBinding())
				.To(vm => vm.State)
				.WithConversion<VisibleGoneValueConverter>();


			bindingSet
				.Bind(CustomizationActionImageButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.CustomizeItemCommand);

			// The button image is chosen from CustomizationActionKind through
			// CustomizationActionKindImageValueConverter. This is the same property that drives
			// the quantity icon, so a change to it updates both views.
			bindingSet
				.Bind(CustomizationActionImageButton)
				.For(v => v.SetImageResourceBinding())
				.To(vm => vm.CustomizationActionKind)
				.WithConversion<CustomizationActionKindImageValueConverter>();


			// The mask rule is the same as in the info cell: it is Visible only for the Removed
			// tag and Gone for any other tag.
			bindingSet
				.Bind(MaskView)
				.For(v => v.GenericOneWayBinding<View, Application.Services.Menu.Models.CustomizationTag>((mask, customization) =>
                {
                    mask.Visibility = customization == Application.Services.Menu.Models.CustomizationTag.Removed
	                    ? ViewStates.Visible
	                    : ViewStates.Gone;
                })
				)
				.To(vm => vm.CustomizationTag);

			// Both accessibility bindings read through AccessibilityDecorator. The action button
			// and the quantity label each receive their own descriptor.
			bindingSet
				.Bind(CustomizationActionImageButton)
				.For(v => v.SetAccessibilityBinding())
				.To(vm => vm.AccessibilityDecorator.CustomizationActionKindDescriptor);

			bindingSet
				.Bind(QuantityLabel)
				.For(v => v.SetAccessibilityBinding())
				.To(vm => vm.AccessibilityDecorator.CustomizationQuantityDescriptor);



		}
	}
}
