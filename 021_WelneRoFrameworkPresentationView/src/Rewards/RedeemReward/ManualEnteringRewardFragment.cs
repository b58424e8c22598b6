/*
 * Lets the user type a reward amount by hand and binds that input to
 * ManualEnteringRewardViewModel. The fragment inflates its layout, finds the range text, the
 * amount input, the redeem button and the activity indicator in OnViewCreated, and Bind then ties
 * them to the view model. Bind depends on the views found in OnViewCreated. RewardTextWatcher sits
 * on the amount field's EditText. It records the text before each edit and puts it back whenever
 * the new text breaks the amount format.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using ViewHolderBindings = WelneRo.Framework.Views.ViewHolderBindings;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public class ManualEnteringRewardFragment : BindableFragmentBase<ManualEnteringRewardViewModel>
    {
        TextView RangeTextView { get; set; }
        FrameworkTextInputLayoutViewHolder AmountTextInputLayoutViewHolder { get; set; }
        Button RedeemButton { get; set; }
        ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; } = null!;

        public static ManualEnteringRewardFragment NewInstance()
        {
            return new ManualEnteringRewardFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.manual_entering_reward, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            RangeTextView = view.FindViewById<TextView>(Resource.Id.manual_entering_reward_range_text_view);
            AmountTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(view.FindViewById<FrameworkTextInputLayout>(Resource.Id.manual_entering_reward_range_customtextinputlayout));
            RedeemButton = view.FindViewById<Button>(Resource.Id.manual_entering_reward_redeem_button);
            // The watcher is attached here, separately from the bindings in Bind, so each edit is
            // checked for length, number format and decimal places.
            AmountTextInputLayoutViewHolder.View.EditText.AddTextChangedListener(new RewardTextWatcher());

            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(view.FindViewById<ActivityIndicatorView>(Resource.Id.manual_entering_reward_indicator_view));
        }

        public override void Bind(BindingSet<ManualEnteringRewardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
            bindingSet.Bind(RedeemButton).For(v => v.ClickBinding()).To(vm => vm.ApplyRewardCommand);
            bindingSet.Bind(RangeTextView).For(v => v.TextBinding()).To(vm => vm.Range);
            // The amount EditText has three bindings: focus changes invoke FinishInputCommand, and
            // its text feeds both EnteringAmount and ChangeRangeAmountCommand.
            bindingSet.Bind(AmountTextInputLayoutViewHolder.View.EditText).For(v => v.FocusChangeBinding()).To(vm => vm.FinishInputCommand);
            bindingSet.Bind(AmountTextInputLayoutViewHolder.View.EditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.EnteringAmount);
            bindingSet.Bind(AmountTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.AmountTextInput);
            bindingSet.Bind(AmountTextInputLayoutViewHolder.View.EditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.ChangeRangeAmountCommand);
        }
    }

    /// <summary>
    /// Holds amount input to at most seven characters that parse as a number, with at most two
    /// digits after the invariant decimal separator.
    /// </summary>
    public class RewardTextWatcher : Java.Lang.Object, Android.Text.ITextWatcher
    {
        /// <summary>
        /// Snapshot of the text taken in BeforeTextChanged. AfterTextChanged writes it back to undo
        /// a rejected edit.
        /// </summary>
        string _previousString = string.Empty;

        public void AfterTextChanged(Android.Text.IEditable? s)
        {
            var currentString = s!.ToString();
            // An empty field is accepted without checks, so the user can clear the amount
            // entirely.
            if (string.IsNullOrEmpty(currentString))
            {
                return;
            }

            if (_previousString == currentString)
            {
                return;
            }

            // The limit counts every character, including the separator. For example, "1234567" is
            // kept but "12345678" reverts to the earlier text.
            if (currentString.Length > 7)
            {
                s.Replace(0, s.Length(),_previousString, 0, _previousString.Length);
                return;
            }

            // Text that is not a number, such as "1a", is replaced with the earlier text. A second
            // separator, as in "1.2.3", also fails to parse.
            if (!double.TryParse(currentString, out _))
            {
                s.Replace(0, s.Length(), _previousString, 0, _previousString.Length);
                return;
            }

            // A whole number has no fraction part to check, so it is accepted here.
            if (!currentString.Contains(System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator)) return;


            // The part after the separator is the fraction. "3.14" has two digits and stays,
            // "3.145" has three and reverts, and "3." gives an empty part and stays.
            if (currentString.Split(System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator)[1].Length > 2)
            {
                s.Replace(0, s.Length(),_previousString, 0, _previousString.Length);
            }
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
        {
            _previousString = s!.ToString();
        }

        public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
        {
            
        }
        
    }
}
