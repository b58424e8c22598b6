/*
 * Recycler adapter for the fee details list that creates FeeDetailsItemViewHolder rows and keeps
 * the items context it was given.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Dialogs.FeeDetails
{
    public class FeeDetailsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// A null items context is rejected with ArgumentNullException before it is stored.
        /// </summary>
        internal FeeDetailsAdapter(RecyclerView recyclerView, object itemsContext)
            : base(recyclerView)
        {
            if (itemsContext is null)
            {
                throw new ArgumentNullException(nameof(itemsContext));
            }

            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);

            // Only view type 0 is handled, and any other value throws, so a new row type needs its
            // own branch here. The row is inflated without attaching it, because the RecyclerView
            // adds it itself.
            if (viewType == 0)
            {
                var itemView = layoutInflater
                    .Inflate(Resource.Layout.fee_details_item_control, parent, false)
                    .NotNull();

                return new FeeDetailsItemViewHolder(itemView);
            }

            throw new InvalidOperationException("Cannot find view holder for the specified item");
        }
    }
}
