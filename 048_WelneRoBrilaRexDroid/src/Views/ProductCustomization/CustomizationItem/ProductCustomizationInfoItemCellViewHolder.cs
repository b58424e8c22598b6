/*
 * Shows a read-only ingredient cell in a recycler list. The constructor looks up the image, tag
 * label, name label and mask views once from the item layout, and Bind ties them to the item's
 * view model. The image follows ImageIdentifier and the name label follows Name. CustomizationTag
 * drives two views at once: the tag label through a custom binding, and the mask overlay through
 * an inline rule. Bind runs base.Bind before adding its own bindings.
 */
using Android.Views;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using TextView = Android.Widget.TextView;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem
{
	public class ProductCustomizationInfoItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, ProductCustomizationInfoItemViewModel>
	{
		/// <summary>
		/// Views are found once per holder, so a later rebind to another item reuses them without
		/// looking them up again.
		/// </summary>
		public ProductCustomizationInfoItemCellViewHolder(View itemView) : base(itemView)
		{
			IngredientImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.ingredient_image_view);
			TagTextView = itemView.FindViewById<TextView>(Resource.Id.tag_text_view);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.name_text_view);
			MaskView = itemView.FindViewById<View>(Resource.Id.mask_view);

		}

		private MvxCachedImageView IngredientImageView { get; }

        private TextView NameTextView { get; }

        private TextView TagTextView { get; }

		private View MaskView { get; }

		public override void Bind(BindingSet<ProductCustomizationInfoItemViewModel> bindingSet)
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
			bindingSet
				.Bind(TagTextView)
				.For(v => v.CustomizationTagBinding())
				.To(vm => vm.CustomizationTag);

			// The mask becomes Visible only when the tag equals Removed, and every other tag value
			// sets it to Gone, so a recycled cell does not keep the overlay from an earlier
			// removed item.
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
		}
	}
}
