/*
 * Shows a flyout dialog built from the name_meal layout. The layout is inflated with the
 * fragment's theme when one is found. The dialog keeps references to its name text input and its
 * two buttons. Bind then ties the buttons to the continue and order-more commands and gives the
 * text input its own view model.
 */
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Dialogs;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Views.Shared.Containers;
using WelneRo.Mitenex.Presentation.ViewModels.NameMeal;

namespace WelneRo.Mitenex.Droid.Views.NameMeal
{
    [Theme(Desired = "Flyout")]
    public class NameMealDialogFragment : BindableDialogFragmentBase<NameMealViewModel>
    {
        private FrameworkTextInputLayoutViewHolder NameMealTextInputLayoutViewHolder
        {
            get; set;
        }

        private FrameworkButton ContinueToCartButton
        {
            get; set;
        }

        private FrameworkButton OrderMoreButton
        {
            get; set;
        }

        public static NameMealDialogFragment NewInstance()
        {
            return new NameMealDialogFragment();
        }

        public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View contentView;
            // When TryGetTheme yields a theme id for this fragment, the layout is inflated with
            // that id. Otherwise it is inflated with the activity's plain layout inflater.
            if (ThemeManager.TryGetTheme(this, out int themeId))
            {
                contentView = Activity.LayoutInflater.Inflate(Resource.Layout.name_meal, null, false, themeId);
            }
            else
            {
                contentView = Activity.LayoutInflater.Inflate(Resource.Layout.name_meal, null);
            }

            var dialog = new FlyoutDialog(Activity);
            dialog.SetContentView(contentView);
            // Views are found through the dialog only after SetContentView has attached the
            // layout. Bind reads the resulting properties, so it depends on this method having run
            // first.
            var textInputLayout = dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.name_meal_text_input_layout);
            // Wrapping the text input layout in a view holder lets the binding set treat it as one
            // bindable target.
            NameMealTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(textInputLayout);
            ContinueToCartButton = dialog.FindViewById<FrameworkButton>(Resource.Id.continue_to_cart_button);
            OrderMoreButton = dialog.FindViewById<FrameworkButton>(Resource.Id.order_more_button);

            return dialog;
        }

        public override void Bind(BindingSet<NameMealViewModel> bindingSet)
        {
            base.Bind( bindingSet );

            bindingSet
                .Bind(ContinueToCartButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueCommand);
            
            bindingSet
                .Bind(OrderMoreButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.OrderMoreCommand);

            // Unlike the button bindings, this binds a whole child view model,
            // NameMealTextInputViewModel, to the view holder instead of a single command.
            bindingSet
                .Bind(NameMealTextInputLayoutViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.NameMealTextInputViewModel);
        }
    }
}
