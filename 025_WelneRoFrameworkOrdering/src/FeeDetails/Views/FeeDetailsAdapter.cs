/*
 * Supplies the fee details list with rows of a single type. The constructor rejects a null items
 * context and stores it for the base adapter. OnCreateItemViewHolder inflates fee_details_item for
 * view type 0 into a FeeDetailsItemViewHolder.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.FeeDetails.Views
{
    internal sealed class FeeDetailsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        #region Construction

        internal FeeDetailsAdapter(RecyclerView recyclerView, object itemsContext) : base(recyclerView)
        {
            if (itemsContext == null)
            {
                throw new ArgumentNullException(nameof(itemsContext));
            }

            ItemsContext = itemsContext;
        }

        #endregion

        #region Protected Methods

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            // Only view type 0 is mapped. Any other value throws, so adding a row type means
            // adding a branch here.
            if (viewType == 0)
            {
                // attachToRoot is false because the RecyclerView attaches item views itself.
                return new FeeDetailsItemViewHolder(
                    layoutInflater
                        .Inflate(Resource.Layout.fee_details_item, parent, false)
                        .NotNull());
            }
            else
            {
                throw new InvalidOperationException("Cannot find view holder for the specified item");
            }
        }

        #endregion
    }
}
