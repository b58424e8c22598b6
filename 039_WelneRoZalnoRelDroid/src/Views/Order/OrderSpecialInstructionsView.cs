/*
 * Compound LinearLayout that inflates its own layout for order instructions and exposes its
 * containers, message view and edit field. Input is capped at 128 characters, and a counter such
 * as "9 / 128" is refreshed on each text change. SetActiveState switches the edit field, its
 * background and the visibility of the optional label and counter together. All view fields are
 * assigned in Init, which the constructor calls, so they are set before any other member is used.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using FlexiMvvm.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Order
{
    public class OrderSpecialInstructionsView : LinearLayout
    {
        private TextView _counterView;
        private TextView _optionalLabel;
        /// <summary>
        /// This single value sets both the input filter's limit and the denominator shown in the
        /// counter.
        /// </summary>
        private readonly int _maxLength = 128;

        public OrderSpecialInstructionsView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(context);
        }

        public View SpecialInstructionsContainerLayout { get; private set; }

        public View DeliveryInstructionsContainerLayout { get; private set; }

        public TextView MessageTextView { get; private set; }

        public EditText EditTextView { get; private set; }

        private void EditTextViewOnEditTextChanged(object sender, TextChangedEventArgs e)
        {
            // Uses the current text length, which the length filter keeps at or below 128. For
            // example, typing "Ring bell" shows "9 / 128".
            _counterView.Text = $"{EditTextView.Text.Length} / {_maxLength}";
        }

        public void SetActiveState(bool isActive)
        {
            EditTextView.Enabled = isActive;
            EditTextView.SetBackgroundResource(isActive ? Resource.Color.background_color : (int)Color.Transparent);
            // Gone rather than Invisible, so the hidden label and counter take no layout space.
            _optionalLabel.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
            _counterView.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.layout_order_special_instructions, this);

            SpecialInstructionsContainerLayout = FindViewById(Resource.Id.OrderCustomMessageView_SpecialInstructionsContainerLayout);
            DeliveryInstructionsContainerLayout = FindViewById(Resource.Id.OrderCustomMessageView_DeliveryInstructionsContainerLayout);
            MessageTextView = FindViewById<TextView>(Resource.Id.OrderCustomMessageView_MessageTextView);
            EditTextView = FindViewById<EditText>(Resource.Id.OrderCustomMessageView_EditTextView);

            // The counter changes only when the text changes. Until the first edit it shows
            // whatever text the layout itself provides.
            EditTextView.TextChangedWeakSubscribe(EditTextViewOnEditTextChanged);

            // The length filter cuts off input beyond the limit, pasted text included, so the
            // counter never goes above the maximum.
            EditTextView.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(_maxLength) });
            EditTextView.ImeOptions = ImeAction.Done;
            EditTextView.SetRawInputType(InputTypes.ClassText);
            // The counter and label are looked up after the subscription. A text change fired
            // before this line would reach a null _counterView.
            _counterView = FindViewById<TextView>(Resource.Id.OrderCustomMessageView_CounterView);
            _optionalLabel = FindViewById<TextView>(Resource.Id.Optional_Label);
        }
    }
}
