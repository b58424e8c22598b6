/*
 * Maps combo review item view models to three row layouts for a RecyclerView. OnGetItemViewType
 * sorts each item by its runtime type into a view-type code. OnCreateItemViewHolder turns that
 * code back into a layout and the matching view holder. Items of any other type fall back to the
 * base class's view type, and any code other than the three known ones gets a hidden placeholder
 * row.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.ComboReview
{
    public class ComboReviewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These codes link OnGetItemViewType to OnCreateItemViewHolder, so each value must be
        /// unique and used the same way in both switches.
        /// </summary>
        private const int TitleItemViewType = 1;
        private const int ProductItemViewType = 2;
        private const int TotalItemViewType = 3;
        
        public ComboReviewAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {    
        }
        
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case TitleItemViewType:
                {
                    // Passing false for attachToRoot lets the parent supply layout params without
                    // adding the view, because the RecyclerView attaches rows itself.
                    var view = layoutInflater.Inflate(Resource.Layout.view_combo_review_title_item, parent, false);
                    return new ComboReviewTitleItemViewHolder(view);
                }
                case ProductItemViewType:
                {
                    var view = layoutInflater.Inflate(Resource.Layout.view_combo_review_product_item, parent, false);
                    return new ComboReviewProductItemViewHolder(view);
                }
                case TotalItemViewType:
                {
                    var view = layoutInflater.Inflate(Resource.Layout.view_combo_review_total_item, parent, false);
                    return new ComboReviewTotalItemViewHolder(view);
                }
                default:
                    // A view type that is not known still gets a holder. Its view is Gone, so the
                    // row takes no space on screen.
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        protected override int OnGetItemViewType(object? item)
        {
            switch (item)
            {
                case ComboReviewTitleItemViewModel _:
                    return TitleItemViewType;
                case ComboReviewProductItemViewModel _:
                    return ProductItemViewType;
                case ComboReviewTotalItemViewModel _:
                    return TotalItemViewType;
                default:
                    // The base value is used for unknown items, and OnCreateItemViewHolder turns
                    // any value it does not know into the hidden placeholder.
                    return base.OnGetItemViewType(item);
            }
        }
    }
}
