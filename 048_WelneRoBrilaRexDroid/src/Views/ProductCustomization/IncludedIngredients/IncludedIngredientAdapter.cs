/*
 * A plain RecyclerView adapter for included ingredients that inflates each row and wraps it in a
 * ProductViewAllCustomizationItemCellViewHolder.
 */
using System;
using System.Collections.Specialized;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.IncludedIngredients;

public class IncludedIngredientAdapter(RecyclerView recyclerView) : FrameworkRecyclerViewPlainAdapterBase(recyclerView)
{
    protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
    {
        var rowView = LayoutInflater.From(parent.Context).Inflate(2131492973, parent, false);

        return new ProductViewAllCustomizationItemCellViewHolder(rowView!);
    }

    protected override void ReloadSections(NotifyCollectionChangedEventArgs args)
    {
        // Reloads are passed to the base only while the RecyclerView still has a native handle.
        // When Handle is IntPtr.Zero the change is dropped, so collection updates do not touch a
        // released Java view.
        if (RecyclerView.Handle != IntPtr.Zero)
            base.ReloadSections(args);
    }

    protected override void ReloadSection(int section, NotifyCollectionChangedEventArgs args)
    {
        if (RecyclerView.Handle != IntPtr.Zero)
            base.ReloadSection(section, args);
    }
}
