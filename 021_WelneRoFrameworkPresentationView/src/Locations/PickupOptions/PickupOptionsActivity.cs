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

namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions;

/// <summary>
/// Screen listing pickup options; unlike OrderTypeActivity, it applies no resolved theme in
/// OnCreate.
/// </summary>
[Theme(Desired = "General")]
[Activity]
public class PickupOptionsActivity : BindableAppCompatActivityBase<PickupOptionsViewModel, PickupOptionsParameters>
{
	private TextView? _titleTextView;
	/// <summary>
	/// Lazy lookup; valid only after SetContentView, and NotNull fails fast if the id is missing
	/// from the layout.
	/// </summary>
	private TextView TitleTextView => _titleTextView ??= FindViewById<TextView>(Resource.Id.pickup_options_title_textview).NotNull();

	private PickupOptionsAdapter? PickupOptionsAdapter { get; set; }

	protected override void OnCreate(Bundle? savedInstanceState)
	{
		base.OnCreate(savedInstanceState);

		SetContentView(Resource.Layout.pickup_options);

		this.AdjustToolbar(Resource.Id.pickup_options_toolbar, true);

		var recyclerView = FindViewById<RecyclerView>(Resource.Id.pickup_options_recycler_view);

		// The view model is handed over as the items context for the adapter's rows.
		PickupOptionsAdapter = new PickupOptionsAdapter(ViewModel, recyclerView);
		recyclerView.SetAdapter(PickupOptionsAdapter);
		recyclerView.SetLayoutManager(new LinearLayoutManager(this));
	}

	public override void Bind(BindingSet<PickupOptionsViewModel> bindingSet)
	{
		base.Bind(bindingSet);

		bindingSet.Bind(TitleTextView)
			.For(v => v.TextBinding())
			.To(vm => vm.Title);

		bindingSet.Bind(PickupOptionsAdapter)
			.For(v => v.ItemsBinding())
			.To(vm => vm.PickupOptionsItems);

		bindingSet.Bind(PickupOptionsAdapter)
			.For(v => v.ItemClickedBinding())
			.To(vm => vm.SelectPickupOptionCommand);
	}

	/// <summary>
	/// Returning true tells the toolbar that up navigation was handled by the view model's back
	/// command.
	/// </summary>
	public override bool OnSupportNavigateUp()
	{
		ViewModel.NavigateBackCommand?.Execute();
		return true;
	}
}
