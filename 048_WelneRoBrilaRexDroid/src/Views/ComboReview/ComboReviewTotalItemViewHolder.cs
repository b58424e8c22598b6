/*
 * Shows the price summary row at the end of the combo review list. Six text views are looked up
 * once in the constructor, and Bind links them to a ComboReviewTotalItemViewModel. The combo price
 * and total have fixed visibility. The extras title and value are shown or hidden together, based
 * on ExtrasPriceText.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using FlexiMvvm.ValueConverters;

namespace WelneRo.BrilaRex.Droid.Views.ComboReview
{
    public class ComboReviewTotalItemViewHolder : RecyclerViewBindableItemViewHolder<ComboReviewViewModel, ComboReviewTotalItemViewModel>
    {
        public ComboReviewTotalItemViewHolder(View view) : base(view)
        {
            // The null-forgiving operator assumes the total item layout contains each of these
            // ids.
            ComboPriceTitleTextView = view.FindViewById<TextView>(Resource.Id.combo_review_total_item_combo_price_title_text_view)!;
            ComboPriceTextView = view.FindViewById<TextView>(Resource.Id.combo_review_total_item_combo_price_text_view)!;
            ExtrasPriceTitleTextView = view.FindViewById<TextView>(Resource.Id.combo_review_total_item_extras_price_title_text_view)!;
            ExtrasPriceTextView = view.FindViewById<TextView>(Resource.Id.combo_review_total_item_extras_price_text_view)!;
            TotalPriceTitleTextView = view.FindViewById<TextView>(Resource.Id.combo_review_total_item_total_price_title_text_view)!;
            TotalPriceTextView = view.FindViewById<TextView>(Resource.Id.combo_review_total_item_total_price_text_view)!;
        }
        
        private TextView ComboPriceTitleTextView { get; }
        private TextView ComboPriceTextView { get; }
        private TextView ExtrasPriceTitleTextView { get; }
        private TextView ExtrasPriceTextView { get; }
        private TextView TotalPriceTitleTextView { get; }
        private TextView TotalPriceTextView { get; }
        
        /// <summary>
        /// The base binding runs first, then each view is linked to one view model property.
        /// </summary>
        public override void Bind(FlexiMvvm.Bindings.BindingSet<ComboReviewTotalItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ComboPriceTitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ComboPriceTitleText);
            
            bindingSet.Bind(ComboPriceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ComboPriceText);
            
            // The extras title has no text binding. Only its visibility follows ExtrasPriceText,
            // so the label appears exactly when the extras value does.
            bindingSet.Bind(ExtrasPriceTitleTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ExtrasPriceText)
                .WithConversion(new VisibleGoneValueConverter());
            
            // The value view uses the same property and converter as its title, so both are shown
            // or hidden as a pair.
            bindingSet.Bind(ExtrasPriceTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ExtrasPriceText)
                .WithConversion(new VisibleGoneValueConverter());

            // A second binding on the same view sets its text from the same ExtrasPriceText.
            bindingSet.Bind(ExtrasPriceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ExtrasPriceText);
            
            bindingSet.Bind(TotalPriceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.TotalPriceText);
        }
    }
}
