/*
 * Shows a flyout error dialog for a failed favorite-location removal, with a single submit button
 * that runs the view model's back-navigation command. OnCreateDialog inflates the layout, using
 * the registered theme when there is one. It then resolves the button and wraps the dialog's
 * activity indicator. Bind attaches both to the view model, relying on the properties
 * OnCreateDialog set.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Ioc;
using FlexiMvvm.Views;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation;

[Theme(Desired = "Flyout")]
public class FavoriteLocationErrorDialogFragment : BindableDialogFragmentBase<FavoriteLocationRemoveErrorViewModel>
{
	private ActivityIndicatorViewHolder? ActivityIndicatorViewHolder { get; set; }

	public FrameworkButton? SubmitButton { get; private set; }

	/// <summary>
	/// The fragment takes no parameters, so no arguments bundle is attached.
	/// </summary>
	public static FavoriteLocationErrorDialogFragment NewInstance()
	{
		var fragment = new FavoriteLocationErrorDialogFragment();

		return fragment;
	}

	public override Android.App.Dialog OnCreateDialog(Bundle? savedInstanceState)
	{
		View contentView;

		if (ThemeManager.TryGetTheme(this, out var themeResourceId))
		{
			contentView = Activity!.LayoutInflater.Inflate(Resource.Layout.dialog_favorite_location_remove_error, null, false,
				themeResourceId);
		}
		else
		{
			contentView = Activity!.LayoutInflater.Inflate(Resource.Layout.dialog_favorite_location_remove_error, null);
		}

		var dialog = new FlyoutDialog(Activity!);
		dialog.SetContentView(contentView);

		SubmitButton = dialog.FindViewById<FrameworkButton>(Resource.Id.favorite_location_remove_error_submit_button);
		ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);

		return dialog;
	}

	public override void Bind(BindingSet<FavoriteLocationRemoveErrorViewModel> bindingSet)
	{
		base.Bind(bindingSet);

		bindingSet.Bind(ActivityIndicatorViewHolder)
			.For(v => v.SetViewModelBinding())
			.To(vm => vm.ActivityIndicatorViewModel);
		
		// Submit does not dismiss the dialog here; it only executes NavigateBackCommand.
		bindingSet.Bind(SubmitButton)
			.For(v => v.ClickBinding())
			.To(vm => vm.NavigateBackCommand);
	}
}
