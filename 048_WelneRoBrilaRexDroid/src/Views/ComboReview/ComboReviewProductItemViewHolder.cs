/*
 * Shows one product row of the combo review list: image, custom mark, title, size, customization
 * and price, all bound to a ComboReviewProductItemViewModel. The constructor finds the child views
 * once and subscribes to the edit button. Bind wires each view to its property. Taps on the edit
 * button go to the list's shared ComboReviewViewModel, with this row's item as the command
 * argument.
 */
using System;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using FlexiMvvm.ValueConverters;
using FFImageLoading.Cross;

namespace WelneRo.BrilaRex.Droid.Views.ComboReview
{
    public class ComboReviewProductItemViewHolder : RecyclerViewBindableItemViewHolder<ComboReviewViewModel, ComboReviewProductItemViewModel>
    {
        public ComboReviewProductItemViewHolder(View view) : base(view)
        {
            // The null-forgiving operator assumes the inflated layout contains each id. A missing
            // id gives a null reference at bind time, not here.
            TitleTextView = view.FindViewById<TextView>(Resource.Id.combo_review_product_item_title_text_view)!;
            PriceTextView = view.FindViewById<TextView>(Resource.Id.combo_review_product_item_price_text_view)!;
            ProductImageView = view.FindViewById<MvxCachedImageView>(Resource.Id.combo_review_product_item_product_image_view)!;
            CustomMarkTextView = view.FindViewById<TextView>(Resource.Id.combo_review_product_item_custom_mark_text_view)!;
            SizeTextView = view.FindViewById<TextView>(Resource.Id.combo_review_product_item_size_text_view)!;
            CustomizationTextView = view.FindViewById<TextView>(Resource.Id.combo_review_product_item_customization_text_view)!;
            EditButton = view.FindViewById<IconButton>(Resource.Id.combo_review_product_item_edit_button);
            // The subscription is made once per holder in the constructor, so rebinding a recycled
            // holder to new items does not add more handlers.
            EditButton.ClickWeakSubscribe(EditButton_Clicked);
        }
        
        private MvxCachedImageView ProductImageView { get; set; }
        private TextView CustomMarkTextView { get; set; }
        private TextView TitleTextView { get; set; }
        private TextView SizeTextView { get; set; }
        private TextView CustomizationTextView { get; set; }
        private TextView PriceTextView { get; set; }
        private IconButton EditButton { get; set; }

        public override void Bind(FlexiMvvm.Bindings.BindingSet<ComboReviewProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            // The image is requested at the pixel size of the row's dimension resources. Because
            // IgnoreAspectRatio is true, the thumbnail is scaled to that exact width and height.
            bindingSet.Bind(ProductImageView)
                .For(v => v.ImagePathWithParamsBinding(new ImageBindingParams()
                {
                    DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.combo_review_product_item_image_height),
                    DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.combo_review_product_item_image_width),
                    IgnoreAspectRatio = true
                }))
                .To(vm => vm.ThumbnailImagePath);
            
            // The custom mark's visibility comes from the boolean IsCustom through
            // VisibleGoneValueConverter, so a hidden mark collapses instead of leaving a gap.
            bindingSet.Bind(CustomMarkTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsCustom)
                .WithConversion(new VisibleGoneValueConverter());
            
            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);
            
            bindingSet.Bind(SizeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.SizeText);

            // The same view is bound twice. SizeText sets the text here and also, through the
            // converter, the view's visibility.
            bindingSet.Bind(SizeTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.SizeText)
                .WithConversion(new VisibleGoneValueConverter());
            
            bindingSet.Bind(CustomizationTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CustomizationDescription);
            
            // CustomizationDescription works like SizeText: one property drives both the text and,
            // through the converter, whether the view is shown.
            bindingSet.Bind(CustomizationTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.CustomizationDescription)
                .WithConversion(new VisibleGoneValueConverter());
            
            bindingSet.Bind(PriceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.PriceText);
        }

        private void EditButton_Clicked(object sender, EventArgs e)
        {
            // ItemsContext is the parent ComboReviewViewModel given to the list. If it is still
            // null, the tap does nothing. Item is this row's view model, passed so the command
            // knows which product to edit.
            ItemsContext?.EditProductCommand.Execute(Item);
        }
    }
}
