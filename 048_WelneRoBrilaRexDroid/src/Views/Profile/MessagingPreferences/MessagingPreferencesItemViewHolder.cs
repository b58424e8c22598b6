/*
 * Binds one messaging-preference row to its item view model. The constructor looks up the switch,
 * title and description views by resource id once, and Bind attaches them to the view model. The
 * switch's checked state follows IsChecked, its change event is routed to PrimaryActionCommand,
 * and its visibility follows WithIndicator. The title and description texts come from Title and
 * Description.
 */
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Presentation.ViewModels.Profile.MessagingPreferences;
using WelneRo.Framework.Presentation.Views.Account.MessagingPreferences;

namespace WelneRo.BrilaRex.Droid.Views.Profile.MessagingPreferences
{
    public class MessagingPreferencesItemViewHolder : ViewHolderBase<View, MessagingPreferencesItemViewModel>
    {
        public MessagingPreferencesItemViewHolder(View view) : base(view)
        {
            // FindViewById returns null when the row layout lacks an id, so these ids must match
            // the item layout that Bind relies on.
            IndicatorView = view.FindViewById<Switch>(Resource.Id.viewMessagingPreferencesItem_SwitchPrimary);
            TitleTextView = view.FindViewById<TextView>(Resource.Id.viewMessagingPreferencesItem_TextViewTitle);
            DescriptionTextView = view.FindViewById<TextView>(Resource.Id.viewMessagingPreferencesItem_TextViewDescription);
        }

        private Switch IndicatorView { get; }
        private TextView TitleTextView { get; }
        private TextView DescriptionTextView { get; }
        public override void Bind(BindingSet<MessagingPreferencesItemViewModel> bindingSet)
        {
            // The base holder's bindings are set up before this row's own bindings are added.
            base.Bind(bindingSet);

            bindingSet.Bind(IndicatorView).For(v => v.CheckedBinding())
                .To(vm => vm.IsChecked);
            // This is separate from the checked-state binding, so a toggle both reflects IsChecked
            // and invokes the command.
            bindingSet.Bind(IndicatorView).For(v => v.CheckedChange())
                .To(vm => vm.PrimaryActionCommand);

            // WithIndicator goes through VisibleGoneValueConverter, so rows without an indicator
            // show no switch.
            bindingSet.Bind(IndicatorView).For(v => v.VisibilityBinding())
                .To(vm => vm.WithIndicator)
                .WithConversion<VisibleGoneValueConverter>(null, null);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding())
               .To(vm => vm.Title);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding())
               .To(vm => vm.Description);
            // The description's visibility comes from the same Description value as its text, so
            // one property drives both.
            bindingSet.Bind(DescriptionTextView).For(v => v.VisibilityBinding())
                .To(vm => vm.Description)
                .WithConversion<VisibleGoneValueConverter>(null, null);

        }


    }
}
