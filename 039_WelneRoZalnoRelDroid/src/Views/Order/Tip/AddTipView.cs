/*
 * Shows a tip picker bound to TipViewModel: a title, a horizontal list of preset tips, an optional
 * custom tip field and an add button. Each constructor inflates add_tip_view into this layout and
 * looks up the child views through Init, so they are ready before Bind runs. Custom tip text is
 * reformatted as the user types. That reformatting is guarded against the repeat change event
 * caused by its own SetText.
 */
using System.Linq;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using Google.Android.Material.TextField;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Droid.Views.Order.Tip
{
    public class AddTipView : BindableLinearLayout<TipViewModel>
    {
        private TextView _titleTextView;

        private RecyclerView _tipsRecyclerView;
        private AddTipRecyclerViewAdapter _addTipRecyclerViewAdapter;

        private LinearLayout _customTipContainer;
        private TextInputLayout _customTipInputLayout;
        private TextInputEditText _customTipInputEditText;

        private Button _addTipButton;

        /// <summary>
        /// Set while OnTextChanged rewrites the field, so the change event raised by that rewrite
        /// returns early instead of formatting the text again.
        /// </summary>
        private bool _isTextChanging;

        public AddTipView(Context context)
            : base(context)
        {
            Init(context);
        }

        public AddTipView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(context);
        }

        public AddTipView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public AddTipView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        /// <summary>
        /// Called from every constructor so the view is built the same way whether it is created in
        /// code or inflated from XML with attributes.
        /// </summary>
        private void Init(Context context)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.add_tip_view, this);

            _titleTextView = FindViewById<TextView>(Resource.Id.TitleTextView);
            _customTipInputLayout = FindViewById<TextInputLayout>(Resource.Id.CustomTipInputLayout);
            _customTipInputEditText = FindViewById<TextInputEditText>(Resource.Id.CustomTipInputEditText);
            // Shows a Done action on the soft keyboard for the custom tip field.
            _customTipInputEditText.ImeOptions = global::Android.Views.InputMethods.ImeAction.Done;
            _customTipInputEditText.TextChangedWeakSubscribe(OnTextChanged);
            _addTipButton = FindViewById<Button>(Resource.Id.AddTipButton);
            _tipsRecyclerView = FindViewById<RecyclerView>(Resource.Id.TipsRecyclerView);
            _customTipContainer = FindViewById<LinearLayout>(Resource.Id.CustomTipContainer);

            _addTipRecyclerViewAdapter = new AddTipRecyclerViewAdapter(_tipsRecyclerView);

            _tipsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
            // Applies spacing between tip items, following the position rule in
            // AddTipMarginItemDecoration.
            _tipsRecyclerView.AddItemDecoration(new AddTipMarginItemDecoration());
            _tipsRecyclerView.SetAdapter(_addTipRecyclerViewAdapter);
        }

        /// <summary>
        /// Empty text is left alone. Otherwise the formatter decides whether the input needs
        /// rewriting and may return a cursor position.
        /// </summary>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (_isTextChanging || !e.Text.Any())
            {
                return;
            }

            // The flag must be raised before SetText below, because SetText fires this handler
            // again.
            _isTextChanging = true;

            var (isFormatted, cursorPosition) = TipCustomValueNumberFormatter.TryFormatTipCustomValue(e.Text.ToString(), out var formattedInput);

            if (isFormatted)
            {
                _customTipInputEditText.SetText(formattedInput.ToCharArray(), 0, formattedInput!.Length);
                // Without a returned position, the cursor goes to the end of the rewritten text.
                _customTipInputEditText.SetSelection(cursorPosition ?? formattedInput.Length);
            }

            // Cleared only after the rewrite and cursor move, so later user edits are formatted
            // again.
            _isTextChanging = false;
        }

        public override void Bind(BindingSet<TipViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_titleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(_addTipRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.TipItems);

            bindingSet.Bind(_addTipRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectedTipChangeCommand);

            // The custom tip field appears only when IsCustomTipSelectionAvailable is true,
            // converted through VisibleGoneValueConverter.
            bindingSet.Bind(_customTipContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsCustomTipSelectionAvailable)
                .WithConversion<VisibleGoneValueConverter>();

            // CustomTipValidationError is shown as the input layout's error text.
            bindingSet.Bind(_customTipInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.CustomTipValidationError);

            bindingSet.Bind(_customTipInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.CustomTip);

            // Tapping the button runs AddTipCommand. Preset picks go separately through
            // SelectedTipChangeCommand.
            bindingSet.Bind(_addTipButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.AddTipCommand);
        }
    }
}
