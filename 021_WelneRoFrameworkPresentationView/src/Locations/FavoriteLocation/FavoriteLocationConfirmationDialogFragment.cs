/*
 * Shows a flyout dialog asking the user to confirm a location as favorite, and displays the
 * location's name and full address. NewInstance stores the parameters in the fragment's arguments.
 * OnCreateDialog inflates the layout, builds a FlyoutDialog and resolves the labels, buttons and
 * activity indicator into properties. Bind then connects those properties to the view model, so it
 * relies on OnCreateDialog having set them first. Both buttons only forward their clicks to view
 * model commands.
 */
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Ioc;
using FlexiMvvm.Views;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation;

[Theme(Desired = "Flyout")]
public class FavoriteLocationConfirmationDialogFragment : BindableDialogFragmentBase<FavoriteLocationConfirmationViewModel, FavoriteLocationConfirmationParameters>
{
	/// <summary>
	/// Wraps the dialog's own activity indicator view so the view model's activity indicator can
	/// drive it.
	/// </summary>
	private ActivityIndicatorViewHolder? ActivityIndicatorViewHolder { get; set; }

	public Android.Widget.TextView? LocationNameLabel { get; private set; }

	public Android.Widget.TextView? LocationAddressLabel { get; private set; }

	public FrameworkButton? SetAsFavoriteButton { get; private set; }

	public FrameworkButton? CancelButton { get; private set; }

	public static FavoriteLocationConfirmationDialogFragment NewInstance(FavoriteLocationConfirmationParameters parameters)
	{
		// Parameters go into the arguments bundle rather than a constructor, because Android
		// recreates fragments through the default constructor and restores only their arguments.
		var arguments = new Bundle();
		arguments.PutParameters(parameters);

		var fragment = new FavoriteLocationConfirmationDialogFragment { Arguments = arguments };

		return fragment;
	}

	public override Android.App.Dialog OnCreateDialog(Bundle? savedInstanceState)
	{
		View contentView;

		// When a theme is registered for this fragment, the layout is inflated under that theme
		// resource; otherwise the activity's current theme applies.
		if (ThemeManager.TryGetTheme(this, out var themeResourceId))
		{
			contentView = Activity!.LayoutInflater.Inflate(Resource.Layout.dialog_favorite_location_confirmation, null, false, themeResourceId);
		}
		else
		{
			contentView = Activity!.LayoutInflater.Inflate(Resource.Layout.dialog_favorite_location_confirmation, null);
		}

		var dialog = new FlyoutDialog(Activity!);
		dialog.SetContentView(contentView);

		LocationNameLabel = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.favorite_location_confirmation_name_text_view);
		LocationAddressLabel =
			dialog.FindViewById<Android.Widget.TextView>(Resource.Id.favorite_location_confirmation_address_text_view);

		SetAsFavoriteButton = dialog.FindViewById<FrameworkButton>(Resource.Id.favorite_location_confirmation_set_as_favorite_button);

		CancelButton = dialog.FindViewById<FrameworkButton>(Resource.Id.favorite_location_confirmation_cancel_button);

		ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);

		return dialog;
	}

	public override void Bind(BindingSet<FavoriteLocationConfirmationViewModel> bindingSet)
	{
		base.Bind(bindingSet);
		
		// These bindings target the references captured in OnCreateDialog, not fresh view lookups.
		bindingSet.Bind(ActivityIndicatorViewHolder)
			.For(v => v.SetViewModelBinding())
			.To(vm => vm.ActivityIndicatorViewModel);

		bindingSet.Bind(LocationNameLabel)
			.For(v => v.TextBinding())
			.To(vm => vm.LocationName);

		bindingSet.Bind(LocationAddressLabel)
			.For(v => v.TextBinding())
			.To(vm => vm.LocationFullAddress);

		bindingSet.Bind(SetAsFavoriteButton)
			.For(v => v.ClickBinding())
			.To(vm => vm.SetAsFavoriteCommand);

		bindingSet.Bind(CancelButton)
			.For(v => v.ClickBinding())
			.To(vm => vm.CancelCommand);
	}
}
