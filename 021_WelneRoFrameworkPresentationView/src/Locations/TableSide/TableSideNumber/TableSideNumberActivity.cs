/*
 * Screen where the user enters a table-side number. OnCreate inflates the layout and collects the
 * views and view holders, and Bind then connects them to TableSideNumberViewModel. Through these
 * bindings the texts, number input, continue command, activity indicator and location card all
 * take their data from the view model. Up navigation is routed to the view model's command, and
 * each touch is checked so the keyboard closes when the user taps outside a text field.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideLocationInfo;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using Resource = WelneRo.Framework.Presentation.Resource;

namespace WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber
{
    [ThemeAttribute(Desired = "General")]
    [Activity]
    public class TableSideNumberActivity : BindableAppCompatActivityBase<TableSideNumberViewModel, TableSideNumberParameters>
    {
        private TextView _titleTextView;

        /// <summary>
        /// The title view is looked up on first access and cached in _titleTextView, unlike the
        /// other views, which OnCreate assigns. The lookup only works after the content view has
        /// been set.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.table_side_number_title_textview).NotNull(nameof(TitleTextView)));
        private TextView HeaderTextView { get; set; }
        private TextView DescriptionTextView { get; set; }
        private FrameworkTextInputLayoutViewHolder NumberTextInputLayoutViewHolder { get; set; }
        private Button ContinueButton { get; set; }
        public TableSideLocationInfoViewHolder LocationInfoViewHolder { get; set; }
        public ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // This must run before the FindViewById calls below, which search this layout and
            // would return null without it.
            SetContentView(Resource.Layout.table_side_number);

            this.AdjustToolbar(Resource.Id.table_side_number_toolbar);
            HeaderTextView = FindViewById<TextView>(Resource.Id.table_side_number_header_text_view);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.table_side_number_description_text_view);
            var textInput = FindViewById<FrameworkTextInputLayout>(Resource.Id.table_side_number_text_input_layout);
            // The input layout and the indicator view are wrapped in view holders so Bind can hand
            // each one a whole child view model instead of single values.
            NumberTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(textInput);
            ContinueButton = FindViewById<Button>(Resource.Id.table_side_number_continue_button);
            var locationInfoView = FindViewById(Resource.Id.table_side_number_location_info_view);
            LocationInfoViewHolder = new TableSideLocationInfoViewHolder(locationInfoView);
            var activityIndicatorView = FindViewById<WelneRo.Framework.Views.ActivityIndicatorView>(Resource.Id.table_side_number_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        public override void Bind(BindingSet<TableSideNumberViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
            bindingSet.Bind(HeaderTextView).For(v => v.TextBinding()).To(vm => vm.Header);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            bindingSet.Bind(NumberTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.NumberItemViewModel);
            bindingSet.Bind(ContinueButton).For(v => v.ClickBinding()).To(vm => vm.ContinueCommand);
            // A null TableSideLocationInfo reaching the holder's SetViewModel collapses the
            // location card.
            bindingSet.Bind(LocationInfoViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.TableSideLocationInfo);
        }

        public override bool OnSupportNavigateUp()
        {
            // Returning true marks up navigation as handled, so leaving the screen is left to
            // NavigateBackCommand; if that command is null, the tap does nothing.
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The touch is dispatched first so views still receive it; the keyboard check runs
            // afterward and does not change the returned result.
            var handled = base.DispatchTouchEvent(ev);
            this.HideKeyboardIfTouchOutsideEditText(ev);
            return handled;
        }
    }
}
