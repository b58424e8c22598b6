/*
 * Supplies rows to the order type recycler view. It uses a single view type, and each row is
 * inflated from the order_type_item layout and wrapped in an OrderTypeItemViewHolder.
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

namespace WelneRo.Framework.Presentation.Views.Locations.OrderType;

public class OrderTypeItemsAdapter : FrameworkRecyclerViewPlainAdapterBase
{
	public OrderTypeItemsAdapter(RecyclerView itemView)
		: base(itemView)
	{ }

	protected override RecyclerViewObservableViewHolder? OnCreateItemViewHolder(ViewGroup parent, int viewType)
	{
		// Inflating with the parent but with attachToRoot false lets the row take its layout
		// params from the RecyclerView, while the RecyclerView itself attaches the row.
		return new OrderTypeItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Presentation.Resource.Layout.order_type_item, parent, false));
	}
}
