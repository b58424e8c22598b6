using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Collections;
using WelneRo.Framework.Ordering.Legacy;
using WelneRo.Framework.Views;
using System;

namespace WelneRo.Framework.Ordering.Legacy.FeeDetails.Views
{
    /// <summary>
    /// Adapter that supports multiple view types and view holders.
    /// </summary>
    /// <remarks>
    /// Purpose of items context instance is to be used as events receiver for click actions in item view holders.
    /// </remarks>
    internal sealed class FeeDetailsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        #region Constructors

        internal FeeDetailsAdapter(RecyclerView recyclerView, object itemsContext)
            : base(recyclerView)
        {
            // A null context is rejected here because view holders use ItemsContext as the
            // receiver for click events.
            if (itemsContext == null)
                throw new ArgumentNullException(nameof(itemsContext));

            ItemsContext = itemsContext;
        }

        #endregion

        #region FrameworkRecyclerViewAdapterBase members

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);

            // Only view type 0 is supported. Any other value falls through to the exception below.
            if (viewType == 0)
            {
                // attachToRoot is false because RecyclerView attaches the item view itself. Parent
                // is still passed so the layout params resolve against it.
                View inflatedView = inflater.Inflate(Resource.Layout.fee_details_item, parent, false).NotNull();

                return new FeeDetailsItemViewHolder(inflatedView);
            }

            throw new InvalidOperationException("Cannot find view holder for the specified item");
        }

        #endregion
    }
}
