/*
 * Binds the title row of the combo review list to its item view model's Title and BaseCostText.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;

namespace WelneRo.BrilaRex.Droid.Views.ComboReview
{
    /// <summary>
    /// Title row: the combo's name and its base price.
    /// </summary>
    public class ComboReviewTitleItemViewHolder : RecyclerViewBindableItemViewHolder<ComboReviewViewModel, ComboReviewTitleItemViewModel>
    {
        public ComboReviewTitleItemViewHolder(View view) : base(view)
        {
            // The null-forgiving operator only silences the nullable warning. If the id is not in
            // the layout, the property still ends up null.
            TitleTextView = view.FindViewById<TextView>(Resource.Id.combo_review_title_item_title_text_view)!;
            BaseCostTextView = view.FindViewById<TextView>(Resource.Id.combo_review_title_item_base_cost_text_view)!;
        }

        private TextView TitleTextView { get; }
        private TextView BaseCostTextView { get; }

        /// <summary>
        /// The row binds only text; it has no click or command bindings.
        /// </summary>
        public override void Bind(BindingSet<ComboReviewTitleItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(BaseCostTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.BaseCostText);
        }
    }
}
