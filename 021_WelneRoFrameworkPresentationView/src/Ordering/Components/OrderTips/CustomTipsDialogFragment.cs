/*
 * Shows a themed flyout prompt where the user enters a custom tip amount and saves it. NewInstance
 * packs the parameters into the fragment's arguments. OnCreateDialog builds the dialog and keeps
 * the confirm button and the input-field holder in properties. Bind then connects those two to the
 * view model, so it relies on OnCreateDialog having run first: before that both properties are
 * null. The shared prompt layout is reused here, and only its title and button text are set to the
 * tip-specific strings.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Views.Dialogs;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;
using FlexiMvvm.ValueConverters;
using Android.Text;
using System;
using WelneRo.Framework.Theme;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    [ThemeAttribute(Desired = "Flyout")]
    public class CustomTipsDialogFragment : BindableDialogFragmentBase<CustomTipsViewModel, CustomTipsParameters>
    {
        private FrameworkTextInputLayoutViewHolder CustomTipTextInputLayoutViewHolder { get; set; }
        private FrameworkButton ConfirmButton { get; set; }

        /// <summary>
        /// Puts the parameters in the arguments bundle rather than a field, so Android can rebuild
        /// the fragment from its arguments after recreation.
        /// </summary>
        public static CustomTipsDialogFragment NewInstance(CustomTipsParameters parameters)
        {
            var fragment = new CustomTipsDialogFragment();
            var args = new Bundle();
            args.PutParameters(parameters);
            fragment.Arguments = args;
            return fragment;
        }

        public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View view;
            // Inflates with the resolved theme resource when ThemeManager has one for this
            // fragment, and otherwise with the activity's default theme.
            if (ThemeManager.TryGetTheme(this, out int themeResource))
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.prompt, null, false, themeResource);
            }
            else
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.prompt, null);
            }

            var builder = new FlyoutDialog(Activity);
            builder.SetContentView(view);

            // Views are looked up through the dialog after SetContentView, because the inflated
            // view was not attached to any parent.
            var title = builder.FindViewById<TextView>(Resource.Id.prompt_title_text_view);
            title.SetText(Resource.String.tips_add_custom_title);

            ConfirmButton = builder.FindViewById<FrameworkButton>(Resource.Id.prompt_confirm_button);
            ConfirmButton.SetText(Resource.String.tips_add_custom_save);

            var customTipEditText = builder.FindViewById<FrameworkTextInputLayout>(Resource.Id.prompt_customtextinputlayout);
            // The holder wraps the input layout so its whole view model can be bound in one step
            // in Bind.
            CustomTipTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(customTipEditText);

            return builder;

        }

        public override void Bind(BindingSet<CustomTipsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Hands the text-input view model to the holder, which binds the field's own state
            // such as its text.
            bindingSet.Bind(CustomTipTextInputLayoutViewHolder)
                     .For(viewHolder => viewHolder.SetViewModelBinding()).To(v => v.TipsTextInputViewModel);

            // Tapping confirm runs SaveTipCommand.
            bindingSet.Bind(ConfirmButton)
                    .For(v => v.ClickBinding()).To(vm => vm.SaveTipCommand);

        }
    }

}
