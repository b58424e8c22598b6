/*
 * Supplies the pickup options recycler view with two kinds of rows: option items and description
 * items. OnGetItemViewType maps each item's view model type to a view type number.
 * OnCreateItemViewHolder maps that number back to the matching layout and view holder, so the two
 * switch tables must stay in step.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Ioc;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using Google.Android.Material.TextField;
using Xamarin.Essentials;
using static Android.Views.View;

namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions;

public class PickupOptionsAdapter : FrameworkRecyclerViewPlainAdapterBase
{
	const int PickupOptionItemViewType = 1;
	const int PickupOptionDescriptionItemViewType = 2;
	
	/// <summary>
	/// itemsContext is stored as the adapter's ItemsContext; PickupOptionsActivity passes its view
	/// model here.
	/// </summary>
	public PickupOptionsAdapter(object itemsContext, RecyclerView itemView)
		: base(itemView)
	{
		ItemsContext = itemsContext;
	}

	protected override RecyclerViewObservableViewHolder? OnCreateItemViewHolder(ViewGroup parent, int viewType)
	{
		switch (viewType)
		{
			case PickupOptionItemViewType:
				return new PickupOptionsItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Presentation.Resource.Layout.pickup_options_item, parent, false));
			case PickupOptionDescriptionItemViewType:
				return new PickupOptionsDescriptionItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Presentation.Resource.Layout.pickup_options_description_item, parent, false));
			default:
				return null;
		}
	}

	protected override int OnGetItemViewType(object item)
	{
		if (item is PickupOptionsItemViewModel)
		{
			return PickupOptionItemViewType;
		}
		else if (item is PickupOptionsDescriptionItemViewModel)
		{
			return PickupOptionDescriptionItemViewType;
		}
		else
		{
			// Any other item type gets 0, which OnCreateItemViewHolder has no case for, so it
			// returns null.
			return 0;
		}
	}
}
