/*
 * Turns the grouped recent orders into RecyclerView rows using three codes: product rows, order
 * section headers and order section footers. The OnGet…ViewType overrides pick a code from the
 * runtime type of the item or group. The matching OnCreate…ViewHolder then turns that code into an
 * inflated layout and view holder. A code with no case gets an empty holder around a Gone view, so
 * it takes no space. The reload overrides drop collection-change updates once the native
 * RecyclerView is gone.
 */
using System;
using System.Collections.Specialized;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;
using RecentOrderProductItemViewModel = WelneRo.Framework.Presentation.Views.Ordering.RecentOrders.RecentOrderProductItemViewModel;

namespace WelneRo.BrilaRex.Droid.Views.RecentOrders;

public class RecentOrdersAdapter : FrameworkRecyclerViewGroupedAdapterBase
{
    // item => product
    const int productItemViewType = 1;

    // sectionFooter => order summary with totals
    const int orderSectionFooterViewType = 2;

    // sectionHeader => order header with the status/pick up at
    const int orderSectionHeaderViewType = 3;

    public RecentOrdersAdapter(RecyclerView itemView) : base(itemView)
    {
    }

    /// <summary>
    /// Inflates with attachToRoot false because RecyclerView adds the row to the parent itself; the
    /// parent is still passed so its layout parameters apply.
    /// </summary>
    protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
    {
        var inflater = LayoutInflater.From(parent.Context);

        switch (viewType)
        {
            case productItemViewType:
                var productOrderV = inflater.Inflate(Resource.Layout.order_items_section_item_view, parent, false);
                return new RecentOrderProductItemViewHolder(productOrderV);
            // Fallback for any code other than productItemViewType. For example, an item that is
            // not a RecentOrderProductItemViewModel, and whose base code is not 1, lands here and
            // becomes an invisible row that takes no space.
            default:
                return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
                {
                    Visibility = ViewStates.Gone
                });
        }
    }

    protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
    {
        var inflater = LayoutInflater.From(parent.Context);

        switch (viewType)
        {
            case orderSectionHeaderViewType:
                var recentOrderHeaderItemV = inflater.Inflate(Resource.Layout.orders_header_view, parent, false);
                return new RecentOrderHeaderViewHolder(recentOrderHeaderItemV);
            default:
                return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
                {
                    Visibility = ViewStates.Gone
                });
        }
    }

    protected override RecyclerViewObservableViewHolder OnCreateSectionFooterViewHolder(ViewGroup parent, int viewType)
    {
        var inflater = LayoutInflater.From(parent.Context);

        switch (viewType)
        {
            case orderSectionFooterViewType:
                var recentOrderFooterItemV = inflater.Inflate(Resource.Layout.order_items_section_footer_view, parent, false);
                return new RecentOrderFooterViewHolder(recentOrderFooterItemV);
            default:
                return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
                {
                    Visibility = ViewStates.Gone
                });
        }
    }

    /// <summary>
    /// Checks only the runtime type. The code returned here is the viewType later passed to
    /// OnCreateItemViewHolder, so the values in both places must stay in step.
    /// </summary>
    protected override int OnGetItemViewType(object item)
    {
        if (item is RecentOrderProductItemViewModel)
        {
            return productItemViewType;
        }

        return base.OnGetItemViewType(item);
    }

    protected override int OnGetSectionHeaderViewType(object group)
    {
        if (group is RecentOrderItemViewModel)
        {
            return orderSectionHeaderViewType;
        }

        return base.OnGetSectionHeaderViewType(group);
    }

    protected override int OnGetSectionFooterViewType(object group)
    {
        if (group is RecentOrderItemViewModel)
        {
            return orderSectionFooterViewType;
        }

        return base.OnGetSectionHeaderViewType(group);
    }

    // NOTE :: NOT TO REMOVE, Prevent VM changes updating a disposed RecyclerView
    protected override void ReloadSections(NotifyCollectionChangedEventArgs args)
    {
        // A zero Handle means the Java peer behind the RecyclerView has been released; returning
        // early drops this collection-change notification instead of passing it to the base
        // reload.
        if (RecyclerView.Handle == IntPtr.Zero)
        {
            return;
        }

        base.ReloadSections(args);
    }

    // NOTE  :: NOT TO REMOVE, Prevent VM changes updating a disposed RecyclerView
    protected override void ReloadSection(int section, NotifyCollectionChangedEventArgs args = null)
    {
        // Same check for a single section; the section index and optional args are forwarded only
        // while the view is still alive.
        if (RecyclerView.Handle == IntPtr.Zero)
        {
            return;
        }

        base.ReloadSection(section, args);
    }
}
