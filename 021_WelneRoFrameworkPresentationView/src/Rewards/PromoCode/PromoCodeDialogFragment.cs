/*
 * Shows a promo code prompt as a flyout dialog and connects it to PromoCodeViewModel. NewInstance
 * stores the parameters in the fragment's argument bundle. OnCreateDialog inflates the generic
 * prompt layout, wraps it in a FlyoutDialog and captures its views, putting the input field and
 * activity indicator in view holders. Bind then ties those views to the view model, so they must
 * already be assigned when binding runs. Cancelling the dialog is routed to the view model's
 * BackCommand.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Rewards.PromoCode
{
	[ThemeAttribute(Desired = "Flyout")]
	public class PromoCodeDialogFragment : BindableDialogFragmentBase<PromoCodeViewModel, PromoCodeParameters>
	{
		TextView TitleTextView { get; set; }
		FrameworkTextInputLayoutViewHolder PromoCodeTextInputLayoutViewHolder { get; set; }
		FrameworkButton SendButton { get; set; }
		ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

		public static PromoCodeDialogFragment NewInstance(PromoCodeParameters addPromoCodeParameters)
		{
			Bundle bundle = new Bundle();
			// Parameters travel in Arguments rather than through a constructor, so they are
			// available again when the platform recreates the fragment.
			bundle.PutParameters(addPromoCodeParameters);
			PromoCodeDialogFragment addPromoCodeDialogFragment = new PromoCodeDialogFragment();
			addPromoCodeDialogFragment.Arguments = bundle;
			return addPromoCodeDialogFragment;
		}

		public override Android.App.Dialog OnCreateDialog(Bundle? savedInstanceState)
		{
			View view;

			// When ThemeManager supplies a theme for this fragment, the layout is inflated with
			// it; otherwise the activity inflater's default theme applies.
			if (ThemeManager.TryGetTheme(this, out int theme))
			{
				view = Activity.LayoutInflater.Inflate(Resource.Layout.prompt, null, false, theme);
			}
			else
			{
				view = Activity.LayoutInflater.Inflate(Resource.Layout.prompt, null);
			}

			var dialog = new FlyoutDialog(Activity);
			dialog.SetContentView(view);

			TitleTextView = dialog.FindViewById<TextView>(Resource.Id.prompt_title_text_view);

			SendButton = dialog.FindViewById<FrameworkButton>(Resource.Id.prompt_confirm_button);
			// The prompt layout's confirm button is relabelled here as a save action, while the
			// title text comes from the view model binding.
			SendButton.SetText(Resource.String.promo_code_save);

			var promoCodeTextInputLayout = dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.prompt_customtextinputlayout);
			PromoCodeTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(promoCodeTextInputLayout);

			var activityIndicator = dialog.FindViewById<ActivityIndicatorView>(Resource.Id.flyout_activity_indicator_view);
    		ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicator);

			return dialog;
		}

		public override void Bind(BindingSet<PromoCodeViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
			bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
			bindingSet.Bind(PromoCodeTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.PromoCodeTextInputViewModel);
			bindingSet.Bind(SendButton).For(v => v.ClickBinding(false)).To(vm => vm.SendPromoCodeCommand);
		}

		/// <summary>The close button, back press or an outside touch closes the flyout through the view model.</summary>
		public override void OnCancel(Android.Content.IDialogInterface dialog)
		{
			base.OnCancel(dialog);
			ViewModel.BackCommand.Execute();
		}
	}
}
