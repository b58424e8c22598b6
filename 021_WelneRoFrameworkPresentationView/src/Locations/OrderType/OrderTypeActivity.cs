using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Ioc;
using FlexiMvvm.Views;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.OrderType;

/// <summary>
/// Screen listing order types; picking one runs SelectOrderTypeCommand.
/// </summary>
[Theme(Desired = "General")]
[Activity]
public class OrderTypeActivity : BindableAppCompatActivityBase<OrderTypeViewModel, Locations.LocationsParameters>
{
	private TextView? _titleTextView;
	/// <summary>
	/// Resolved lazily on first use, so it must not be read before SetContentView; NotNull fails
	/// fast if the layout lacks the view.
	/// </summary>
	private TextView TitleTextView => _titleTextView ??= FindViewById<TextView>(Resource.Id.order_type_title_textview).NotNull();

	private OrderTypeItemsAdapter? PickupOptionsAdapter { get; set; }

	protected override void OnCreate(Bundle? savedInstanceState)
	{
		base.OnCreate(savedInstanceState);

		// The theme must be applied before SetContentView, or the inflated views keep the default
		// theme.
		if (ThemeManager.TryGetTheme(this, out var themeResourceId))
		{
			SetTheme(themeResourceId);
		}

		SetContentView(Resource.Layout.order_type);
		
		this.AdjustToolbar(Resource.Id.order_type_toolbar, true);

		var recyclerView = FindViewById<RecyclerView>(Resource.Id.order_type_recycler_view);

		// The adapter is created here so Bind, which runs later, has a non-null target for items
		// and clicks.
		PickupOptionsAdapter = new OrderTypeItemsAdapter(recyclerView);
		recyclerView.SetAdapter(PickupOptionsAdapter);
		recyclerView.SetLayoutManager(new LinearLayoutManager(this));
	}

	public override void Bind(BindingSet<OrderTypeViewModel> bindingSet)
	{
		base.Bind(bindingSet);

		bindingSet.Bind(TitleTextView)
			.For(v => v.TextBinding())
			.To(vm => vm.Title);

		bindingSet.Bind(PickupOptionsAdapter)
			.For(v => v.ItemsBinding())
			.To(vm => vm.OrderTypeItems);

		bindingSet.Bind(PickupOptionsAdapter)
			.For(v => v.ItemClickedBinding())
			.To(vm => vm.SelectOrderTypeCommand);
	}

	/// <summary>
	/// Back navigation goes through the view model instead of finishing the activity directly;
	/// returning true marks the event as handled.
	/// </summary>
	public override bool OnSupportNavigateUp()
	{
		ViewModel.NavigateBackCommand?.Execute();
		return true;
	}
}
