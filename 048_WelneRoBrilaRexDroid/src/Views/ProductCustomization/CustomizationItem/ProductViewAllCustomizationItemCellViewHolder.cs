/*
 * Binds one read-only customization item row in a list. The constructor looks up the row's child
 * views once and hides the status label, the quantity image and the action button; Bind attaches
 * none of those three. Bind wires the image, tag, name, calories and quantity views to a
 * ProductCustomizationInfoItemViewModel. It also drives a mask overlay from the item's
 * CustomizationTag, so removed items are covered. The parent type argument is object, so the row
 * has no typed owning view model.
 */
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem
{
    /// <summary>
    /// This View holder handles the bindings to the ProductViewAll cells
    /// </summary>
    public class ProductViewAllCustomizationItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, ProductCustomizationInfoItemViewModel>
    {
        public ProductViewAllCustomizationItemCellViewHolder(View itemView) : base(itemView)
        {
            // Each view is found once here and kept for the holder's lifetime, so Bind never has
            // to search the layout again.
            IngredientImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.ProductImageView);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.NameTextView);
            TagTextView = itemView.FindViewById<TextView>(Resource.Id.TagTextView);
           
            QuantityLabel = itemView.FindViewById<TextView>(Resource.Id.QuantityLabel);
            QuantityImageView = itemView.FindViewById<ImageView>(Resource.Id.QuantityImageView);
            // The quantity image, the status label and the action button are set to Gone here and
            // Bind gives them no binding. This row therefore never shows them itself.
            QuantityImageView.Visibility = ViewStates.Gone;

            QuantityContainerView = itemView.FindViewById<View>(Resource.Id.QuantityContainerView);
            CaloriesLabel = itemView.FindViewById<TextView>(Resource.Id.CaloriesLabel);
            StatusLabel = itemView.FindViewById<TextView>(Resource.Id.StatusLabel);
            StatusLabel.Visibility = ViewStates.Gone;
            CustomizationActionImageButton = itemView.FindViewById<ImageButton>(Resource.Id.DeleteItemButton);
            CustomizationActionImageButton.Visibility = ViewStates.Gone;
            MaskView = itemView.FindViewById<View>(Resource.Id.MaskView);
        }
        
        /// <summary>
        /// These getter-only properties are set only by the constructor, so every Bind call uses
        /// the same view instances.
        /// </summary>
        private MvxCachedImageView IngredientImageView { get; }
        private TextView NameTextView { get; }
        private TextView TagTextView { get; }

        private TextView QuantityLabel { get; }
        private ImageView QuantityImageView { get; }
        private View QuantityContainerView { get; }

        private TextView CaloriesLabel { get; }
        private TextView StatusLabel { get; }

        private ImageButton CustomizationActionImageButton { get; }

        private View MaskView { get; }

        /// <summary>
        /// Creates bindings between the owner and the target view for the given binding set
        /// </summary>
        /// <param name="bindingSet"></param>
        public override void Bind(BindingSet<ProductCustomizationInfoItemViewModel> bindingSet)
        {
            // The base bindings run first and the field bindings below are added to the same set.
            base.Bind(bindingSet);

            bindingSet
                .Bind(IngredientImageView)
                .For<MvxCachedImageView, string>(v => v.ImagePathBinding())
                .To(vm => vm.ImageIdentifier);

             // The tag view takes a CustomizationTag rather than text. The custom
             // CustomizationTagBinding decides how the tag is shown.
             bindingSet
                .Bind(TagTextView)
                 .For<TextView, CustomizationTag>(v => v.CustomizationTagBinding())
                 .To(vm => vm.CustomizationTag);

             bindingSet
                    .Bind(NameTextView)
                    .For<TextView, string>(v => v.TextBinding())
                    .To(vm => vm.Name);

             // CaloriesLabel gets two bindings from the same ItemCaloriesString: one for its text
             // and one for its visibility. A change to the string updates both at once.
             bindingSet
                .Bind(CaloriesLabel)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.ItemCaloriesString);

             bindingSet
                 .Bind(CaloriesLabel)
                 .For<View, ViewStates>(v => v.VisibilityBinding())
                 .To(vm => vm.ItemCaloriesString)
                 .WithConversion<VisibleGoneValueConverter>();

             bindingSet
                .Bind(QuantityLabel)
                .For<TextView, string>(v => v.TextBinding())
                .To(vm => vm.ItemQuantityName);

             // The whole quantity container is shown or hidden, not just its label. Its visibility
             // comes from the same ItemQuantityName string that fills QuantityLabel.
             bindingSet
                 .Bind(QuantityContainerView)
                 .For<View, ViewStates>(v => v.VisibilityBinding())
                 .To(vm => vm.ItemQuantityName)
                 .WithConversion<VisibleGoneValueConverter>();

             // The mask and the tag view read the same CustomizationTag. A tag of Removed makes
             // the mask Visible over the row, and any other tag makes it Gone.
             bindingSet
                 .Bind(MaskView)
                 .For<View, CustomizationTag>(v => v.GenericOneWayBinding<View, CustomizationTag>((mask, customization) =>
                 {
                     mask.Visibility = customization == CustomizationTag.Removed ? ViewStates.Visible : ViewStates.Gone;
                 }))
                 .To(vm => vm.CustomizationTag);
        }
    }
}
