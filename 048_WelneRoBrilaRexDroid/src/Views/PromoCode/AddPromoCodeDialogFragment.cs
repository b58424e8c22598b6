/*
 * Shows a bottom overlay dialog where the user enters a promo code and sends it. NewInstance
 * stores the parameters in the fragment's Arguments bundle. OnCreateDialog builds the dialog and
 * keeps its views in fields. Bind then connects those fields to the view model. Bind therefore
 * depends on OnCreateDialog having run first, or it would bind null holders.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.Containers;
using WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField;
using WelneRo.BrilaRex.Presentation.ViewModels.PromoCode;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.BrilaRex.Droid.Views.PromoCode
{
    public class AddPromoCodeDialogFragment : BindableDialogFragmentBase<AddPromoCodeViewModel, AddPromoCodeParameters>
    {
        private Button _sendButton;
        private CustomTextInputLayoutViewHolder _promoCodeEditTextLayoutViewHolder;
        private ActivityIndicatorViewHolder _activityIndicatorViewHolder;

        /// <summary>
        /// Putting the parameters in Arguments, rather than in a field, lets Android restore them
        /// when it recreates the fragment.
        /// </summary>
        public static AddPromoCodeDialogFragment NewInstance(AddPromoCodeParameters addPromoCodeParameters)
        {
            var arguments = new Bundle();
            arguments.PutParameters(addPromoCodeParameters);

            return new AddPromoCodeDialogFragment
            {
                Arguments = arguments
            };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The layout is inflated with no parent, so the dialog becomes its only container once
            // SetContentView runs.
            var contentView = Activity.LayoutInflater.Inflate(Resource.Layout.viewFormWithButtonItemInDialog, null)!;

            var dialog = new BottomOverlayDialog(Activity);
            dialog.SetContentView(contentView);

            // FindViewById on the dialog searches the content view set just above, so these
            // lookups must stay after SetContentView.
            _sendButton = dialog.FindViewById<Button>(Resource.Id.button)!;

            var promoCodeEditTextLayout = dialog.FindViewById<CustomTextInputLayout>(Resource.Id.editText)!;
            _promoCodeEditTextLayoutViewHolder = new CustomTextInputLayoutViewHolder(promoCodeEditTextLayout);

            // The activity indicator comes from the overlay dialog itself, not from the inflated
            // layout.
            _activityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);

            return dialog;
        }

        public override void Bind(BindingSet<AddPromoCodeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_activityIndicatorViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(_promoCodeEditTextLayoutViewHolder).For(v => v.SetViewModelBinding())
                .To(vm => vm.PromoCodeFieldViewModel);

            // Tapping the button runs SendPromoCodeCommand, which can read the text bound through
            // PromoCodeFieldViewModel.
            bindingSet.Bind(_sendButton).For(v => v.ClickBinding()).To(vm => vm.SendPromoCodeCommand);
        }
    }
}
