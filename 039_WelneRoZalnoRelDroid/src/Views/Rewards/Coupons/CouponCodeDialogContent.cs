/*
 * Builds the body of a coupon-entry dialog by inflating a layout into itself and wiring up the
 * code field, its input layout and an apply button. Editing the text clears any shown error.
 * SetError sets or clears both the error message and a trailing icon on the field. Setting
 * IsLoading passes that state to the button and disables the input while loading.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using Google.Android.Material.TextField;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.Coupons
{
    public class CouponCodeDialogContent : LinearLayout
    {
        private bool _isLoading;

        /// <summary>
        /// The layout must be inflated before InitializeControls, because FindViewById only finds
        /// children already attached to this view.
        /// </summary>
        public CouponCodeDialogContent(Context context) : base(context)
        {
            var inflater = (LayoutInflater)Context.GetSystemService("layout_inflater");
            inflater.Inflate(2131493036, this);

            InitializeControls();
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                // Only a real change calls UpdateViewState, so assigning the same value again
                // leaves the views untouched.
                if (_isLoading != value)
                {
                    _isLoading = value;
                    UpdateViewState();
                }
            }
        }


        public LoadingAwareButton ApplyButton { get; private set; }


        public EditText CouponCodeEditText { get; private set; }

        public TextInputLayout CouponCodeTextInputLayout { get; private set; }

        private void InitializeControls()
        {

            CouponCodeEditText = (EditText)FindViewById(2131296668);
            CouponCodeEditText.TextChangedWeakSubscribe(CouponCodeTextChanged);

            CouponCodeTextInputLayout = (TextInputLayout)FindViewById(2131296669);
            ApplyButton = (LoadingAwareButton)FindViewById(2131296667);
            ApplyButton.Button.Text = Strings.Reward_ApplyCouponButton_Text;

            // The dialog starts with an empty field and no error.
            CouponCodeEditText.Text = null;
            SetError(null);
        }

        private void CouponCodeTextChanged(object sender, TextChangedEventArgs e)
        {
            SetError(null);
        }

        public void SetError(string error)
        {
            // Null, empty and whitespace-only messages all clear the error, so SetError("  ")
            // removes both the text and the icon.
            if (string.IsNullOrWhiteSpace(error))
            {
                CouponCodeTextInputLayout.Error = string.Empty;
                // Four zeros remove every compound drawable. The ?. skips this step when the
                // layout has no EditText attached.
                CouponCodeTextInputLayout.EditText?.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
            }
            else
            {
                CouponCodeTextInputLayout.Error = error;
                // The third argument is the right-hand slot, so the icon shows at the end of the
                // field.
                CouponCodeTextInputLayout.EditText?.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 2131165343, 0);
            }
        }

        private void UpdateViewState()
        {
            ApplyButton.IsLoading = IsLoading;

            // The field is disabled while loading and enabled again when loading ends.
            CouponCodeTextInputLayout.Enabled = !IsLoading;
        }
    }
}
