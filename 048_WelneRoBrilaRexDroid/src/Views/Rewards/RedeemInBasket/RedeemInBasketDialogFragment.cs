/*
 * Shows a bottom-overlay dialog for redeeming in the basket, whose one button runs the view
 * model's NavigateBackCommand. OnCreateDialog inflates the layout and stores SubmitButton. Bind
 * then wires that button, so it needs OnCreateDialog to have run first; until then SubmitButton is
 * still null.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.BrilaRex.Droid.Views.Shared.Containers;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RedeemInBasket;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RedeemInBasket
{
    public class RedeemInBasketDialogFragment : BindableDialogFragmentBase<RedeemInBasketViewModel>
    {
        public Button SubmitButton { get; private set; }
        public static RedeemInBasketDialogFragment NewInstance()
        {
            return new RedeemInBasketDialogFragment();
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var rootView = Activity.LayoutInflater.Inflate(
                Resource.Layout.dialog_fragment_redeem_in_basket, null);

            var dialog = new BottomOverlayDialog(Activity);
            dialog.SetContentView(rootView);
            // The overlay's built-in activity indicator is hidden, since nothing in this fragment
            // drives it.
            dialog.ActivityIndicatorView.Visibility = Android.Views.ViewStates.Gone;


            SubmitButton = dialog.FindViewById<Button>(Resource.Id.redeem_in_basket_button);
            return dialog;
        }

        public override void Bind(BindingSet<RedeemInBasketViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(SubmitButton).For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);
        }

    }
}
