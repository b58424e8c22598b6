/*
 * Builds a flyout dialog that shows location settings for confirmation and binds it to a
 * LocationSettingsConfirmationViewModel. The static factory stores the parameters in the
 * fragment's argument bundle. OnCreateDialog inflates the layout, wraps it in a FlyoutDialog and
 * caches the child views and row view holders in properties. Bind then wires text, click commands
 * and visibility from the view model to those cached views. Bind dereferences the holders, so
 * OnCreateDialog must have assigned them before binding runs. Each holder class finds its own
 * child views in its constructor and binds them to a row-specific child view model.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Views;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using Android.OS;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
    [Theme(Desired = "Flyout")]
    public class LocationSettingsConfirmationDialogFragment : BindableDialogFragmentBase<LocationSettingsConfirmationViewModel, LocationSettingsConfirmationParameters>
    {
        /// <summary>
        /// These view properties stay null until OnCreateDialog assigns them, and Bind reads all of
        /// them.
        /// </summary>
        private TextView Title { get; set; }
        private TextView Subtitle { get; set; }
        private FrameworkButton ActionButton { get; set; }
        private TableNumberViewHolder TableNumberViewHolder { get; set; }
        private OrderTypeViewHolder OrderTypeViewHolder { get; set; }
        private DeliveryToViewHolder DeliveryToViewHolder { get; set; }
        private DeliveryFromViewHolder DeliveryFromViewHolder { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Parameters travel in the Arguments bundle rather than through a constructor. Android
        /// re-creates fragments with the parameterless constructor and restores Arguments, so the
        /// parameters survive that re-creation.
        /// </summary>
        public static LocationSettingsConfirmationDialogFragment NewInstance(
            LocationSettingsConfirmationParameters parameters)
        {
            LocationSettingsConfirmationDialogFragment dialogFragment = new LocationSettingsConfirmationDialogFragment();

            Bundle arguments = new Bundle();
            arguments.PutParameters(parameters);
            dialogFragment.Arguments = arguments;

            return dialogFragment;
        }

        public override global::Android.App.Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            // When ThemeManager resolves a theme for this fragment, the overload taking themeRef
            // inflates with that theme. Otherwise the layout is inflated without one. The root is
            // null because the dialog, not a parent view, becomes the layout's container.
            var view = ThemeManager.TryGetTheme(this, out var themeRef) 
                ? Activity.LayoutInflater.Inflate(Resource.Layout.dialog_location_settings_confirmation, null, false, themeRef)
                : Activity.LayoutInflater.Inflate(Resource.Layout.dialog_location_settings_confirmation, null);
            FlyoutDialog dialog = new FlyoutDialog(Activity);
            dialog.SetContentView(view);

            // These lookups go through the dialog, so they must follow SetContentView. Before that
            // call the dialog has no content and every lookup would return null.
            Title = dialog.FindViewById<TextView>(Resource.Id.location_confirmation_title_text_view);
            Subtitle = dialog.FindViewById<TextView>(Resource.Id.location_confirmation_subtitle_text_view);
            ActionButton = dialog.FindViewById<FrameworkButton>(Resource.Id.location_confirmation_action_button);
            // Each holder receives its row's root view and resolves its own children in its
            // constructor.
            TableNumberViewHolder = new TableNumberViewHolder(dialog.FindViewById(Resource.Id.location_confirmation_table_number_view));
            OrderTypeViewHolder = new OrderTypeViewHolder(dialog.FindViewById(Resource.Id.location_confirmation_order_type_view));
            DeliveryToViewHolder = new DeliveryToViewHolder(dialog.FindViewById(Resource.Id.location_confirmation_delivery_to_view));
            DeliveryFromViewHolder = new DeliveryFromViewHolder(dialog.FindViewById(Resource.Id.location_confirmation_delivery_from_view));
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.FindViewById<ActivityIndicatorView>(Resource.Id.flyout_activity_indicator_view));

            return dialog;
        }

        public override void Bind(BindingSet<LocationSettingsConfirmationViewModel> bindingSet)
        {
            // The base binding runs first, and the bindings below are added to the same set.
            base.Bind(bindingSet);

            // SetViewModelBinding pushes the child view model into the holder, so the holder's own
            // Bind applies the row-level bindings.
            bindingSet.Bind<ActivityIndicatorViewHolder>(ActivityIndicatorViewHolder)
                .For<IViewHolder<ActivityIndicatorViewModel>, ActivityIndicatorViewModel>(
                    v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind<TextView>(Title)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind<TextView>(Subtitle)
                .For(v => v.TextBinding())
                .To(vm => vm.Subtitle);

            // ActionButton is bound twice: a tap runs ConfirmationActionCommand, and the next
            // binding controls whether the button shows at all.
            bindingSet.Bind<FrameworkButton>(ActionButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ConfirmationActionCommand);

            // When HasConfirmationAction is false, the visible/gone converter hides the button and
            // removes it from layout instead of leaving an empty gap.
            bindingSet.Bind<FrameworkButton>(ActionButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasConfirmationAction)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind<TableNumberViewHolder>(TableNumberViewHolder)
                .For<IViewHolder<LocationSettingsConfirmationTableNumberViewModel>, LocationSettingsConfirmationTableNumberViewModel>(
                    v => v.SetViewModelBinding())
                .To(vm => vm.LocationSettingsConfirmationTableNumberViewModel);

            // The row's root view, not a child, takes the click, so a tap anywhere on the row runs
            // ChangeTableNumberCommand.
            bindingSet.Bind<View>(TableNumberViewHolder.View)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangeTableNumberCommand);

            bindingSet.Bind<OrderTypeViewHolder>(OrderTypeViewHolder)
                .For<IViewHolder<LocationSettingsConfirmationOrderTypeViewModel>, LocationSettingsConfirmationOrderTypeViewModel>(
                    v => v.SetViewModelBinding())
                .To(vm => vm.LocationSettingsConfirmationOrderTypeViewModel);

            bindingSet.Bind<DeliveryToViewHolder>(DeliveryToViewHolder)
                .For<IViewHolder<LocationSettingsConfirmationDeliveryToViewModel>, LocationSettingsConfirmationDeliveryToViewModel>(
                    v => v.SetViewModelBinding())
                .To(vm => vm.LocationSettingsConfirmationDeliveryToViewModel);

            bindingSet.Bind<DeliveryFromViewHolder>(DeliveryFromViewHolder)
                .For<IViewHolder<LocationSettingsConfirmationDeliveryFromViewModel>, LocationSettingsConfirmationDeliveryFromViewModel>(
                    v => v.SetViewModelBinding())
                .To(vm => vm.LocationSettingsConfirmationDeliveryFromViewModel);

            // As with the table number row, each row's root view is the click target for its own
            // change command.
            bindingSet.Bind<View>(OrderTypeViewHolder.View)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangeOrderTypeCommand);

            bindingSet.Bind<View>(DeliveryToViewHolder.View)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangeDeliveryToCommand);

            // The delivery-to row appears only when IsDispatch is true and is gone otherwise. Its
            // click binding above has no effect while the row is hidden.
            bindingSet.Bind<View>(DeliveryToViewHolder.View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsDispatch)
                .WithConversion<VisibleGoneValueConverter>();

            // A tap on the delivery-from row runs ChangeLocationCommand, not a delivery-from
            // command.
            bindingSet.Bind<View>(DeliveryFromViewHolder.View)
                .For(v => v.ClickBinding())
                .To(vm => vm.ChangeLocationCommand);
        }
    }

    /// <summary>
    /// Binds a row's title, description and trailing image to
    /// LocationSettingsConfirmationOrderTypeViewModel. The fragment attaches the row's click
    /// separately.
    /// </summary>
    public class OrderTypeViewHolder : ViewHolderBase<View, LocationSettingsConfirmationOrderTypeViewModel>
    {
        public OrderTypeViewHolder(View view) : base(view)
        {
            // The null-forgiving operator assumes the row layout contains these ids. If one is
            // missing, the null only fails later, when the binding touches it.
            TitleTextView = view.FindViewById<TextView>(Resource.Id.location_confirmation_order_type_title_text_view)!;
            DescriptionTextView = view.FindViewById<TextView>(Resource.Id.location_confirmation_order_type_description_text_view)!;
            RightImageView = view.FindViewById<ImageView>(Resource.Id.location_confirmation_order_type_right_image_view)!;
        }

        private TextView TitleTextView { get; }

        private TextView DescriptionTextView { get; }

        private ImageView RightImageView { get; }

        public override void Bind(BindingSet<LocationSettingsConfirmationOrderTypeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind<TextView>(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.TitleText);

            bindingSet.Bind<TextView>(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DescriptionText);

            // IsReadonly drives the right image through InvertedVisibleGoneValueConverter, not the
            // VisibleGoneValueConverter used for the other bindings.
            bindingSet.Bind<ImageView>(RightImageView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsReadonly)
                .WithConversion<InvertedVisibleGoneValueConverter>();
        }
    }

    /// <summary>
    /// Binds the table-number row's header and description and hides the whole row when IsAvailable
    /// is false.
    /// </summary>
    public class TableNumberViewHolder : ViewHolderBase<View, LocationSettingsConfirmationTableNumberViewModel>
    {
        public TableNumberViewHolder(View view) : base(view)
        {
            HeaderTextView = view.FindViewById<TextView>(Resource.Id.location_confirmation_table_number_header_text_view)!;
            DescriptionTextView = view.FindViewById<TextView>(Resource.Id.location_confirmation_table_number_description_text_view)!;
            RightImageView = view.FindViewById<ImageView>(Resource.Id.location_confirmation_table_number_right_image_view)!;
        }

        private TextView HeaderTextView { get; }

        private TextView DescriptionTextView { get; }

        private ImageView RightImageView { get; }

        public override void Bind(BindingSet<LocationSettingsConfirmationTableNumberViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind<TextView>(HeaderTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Header);

            bindingSet.Bind<TextView>(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);

            // The binding targets the holder's root View, so IsAvailable false hides the entire
            // row, including the area the fragment binds to ChangeTableNumberCommand.
            bindingSet.Bind<View>(View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsAvailable)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
