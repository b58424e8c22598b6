/*
 * Inflates the promo code dialog layout into itself and exposes the text field, its input layout
 * and the apply button to callers. Error text is shown through SetError, which ValidatePromoCode
 * uses and which every text change calls to clear the error. IsLoading, on change, moves the apply
 * button into its loading state and disables the input.
 */
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Widget;
using Android.Views;
using Google.Android.Material.TextField;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using FlexiMvvm.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.PromoCode
{
    public class PromoCodeDialogContent : LinearLayout
    {
        private bool _isLoading;

        public PromoCodeDialogContent(Android.App.Activity activity) : base(activity)
        {
            activity.LayoutInflater.Inflate(Resource.Layout.dialog_promo_code, this);
            InitializeControls();
        }

        /// <summary>
        /// The setter skips UpdateViewState when the value is unchanged, so repeated assignments of
        /// the same value cause no view updates.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading != value)
                {
                    _isLoading = value;
                    UpdateViewState();
                }
            }
        }

        public LoadingAwareButton ApplyButton { get; private set; }
        public EditText PromoCodeEditText { get; private set; }
        public TextInputLayout PromoCodeTextInputLayout { get; private set; }

        private void InitializeControls()
        {
            // Setup Promo Code edit text
            PromoCodeEditText = FindViewById<EditText>(Resource.Id.PromoCodeEditText);
            // Any edit clears the current error through PromoCodeTextChanged, so a validation
            // message disappears as soon as the user types.
            PromoCodeEditText.TextChangedWeakSubscribe(PromoCodeTextChanged);

            // Setup Promo Code Input
            PromoCodeTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.PromoCodeLayout);

            // Setup LoadingAwareButton
            ApplyButton = FindViewById<LoadingAwareButton>(Resource.Id.ApplyButton);
            ApplyButton.Button.Text = Strings.Promo_Code_Apply_Button_Text;

            // The field and error start empty. Setting the text here may raise the change handler,
            // which only clears the error again.
            PromoCodeEditText.Text = null;
            PromoCodeTextInputLayout.Error = string.Empty;
        }

        /// <summary>
        /// Empty or whitespace-only text, for example "   ", sets the missing-code error; any other
        /// text clears it. The code itself is not checked beyond that.
        /// </summary>
        public void ValidatePromoCode ()
        {
            if (string.IsNullOrWhiteSpace(PromoCodeEditText.Text))
            {
                SetError (Strings.Order_Checkout_Add_Promo_Code_Error_Text);
            }
            else
            {
                SetError (null);
            }
        }

        private void PromoCodeTextChanged (object sender, Android.Text.TextChangedEventArgs e)
        {
            SetError(null);
        }

        /// <summary>
        /// A null or whitespace error is stored as an empty string, so callers can pass null to
        /// clear the message.
        /// </summary>
        public void SetError (string error)
        {
            PromoCodeTextInputLayout.Error = string.IsNullOrWhiteSpace(error) ? string.Empty : error;
        }

        /// <summary>
        /// While loading, the input layout is disabled so the code cannot be edited during the
        /// request; clearing IsLoading enables it again.
        /// </summary>
        private void UpdateViewState()
        {
            ApplyButton.IsLoading = IsLoading;
            PromoCodeTextInputLayout.Enabled = !IsLoading;
        }
    }
}
