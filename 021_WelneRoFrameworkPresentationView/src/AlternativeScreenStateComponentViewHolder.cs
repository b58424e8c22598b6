/*
 * Connects an AlternativeScreenStateComponent to its view model. It binds an image, a title, a
 * description and two buttons to view-model properties. Each of these views gets two bindings to
 * the same property: one for its content and one for its visibility, which goes through
 * VisibleGoneValueConverter. A view's visibility therefore follows its own value. The two buttons
 * also bind their clicks to commands.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views;

public class AlternativeScreenStateComponentViewHolder :
    ViewHolderBase<AlternativeScreenStateComponent, AlternativeScreenStateComponentViewModel>
{
    public AlternativeScreenStateComponentViewHolder(AlternativeScreenStateComponent view)
        : base(view)
    {
    }

    /// <summary>
    /// Calls the base binding first, then adds each view's content binding before its visibility
    /// binding.
    /// </summary>
    public override void Bind(BindingSet<AlternativeScreenStateComponentViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(View.StateImageView)
            .For(v => v.SetImageBinding())
            .To(vm => vm.StateImage);

        // The image's visibility comes from the image value, so the converter decides from
        // StateImage whether the view is shown or gone.
        bindingSet.Bind(View.StateImageView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.StateImage)
            .WithConversion<VisibleGoneValueConverter>();

        bindingSet.Bind(View.TitleTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Title);

        bindingSet.Bind(View.TitleTextView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.Title)
            .WithConversion<VisibleGoneValueConverter>();

        bindingSet.Bind(View.DescriptionTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Description);

        bindingSet.Bind(View.DescriptionTextView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.Description)
            .WithConversion<VisibleGoneValueConverter>();

        // The primary button binds its text, click and visibility. Visibility follows ActionTitle,
        // not PrimaryCommand.
        bindingSet.Bind(View.PrimaryButton)
            .For(v => v.TextBinding())
            .To(vm => vm.ActionTitle);

        bindingSet.Bind(View.PrimaryButton)
            .For(v => v.ClickBinding())
            .To(vm => vm.PrimaryCommand);

        bindingSet.Bind(View.PrimaryButton)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.ActionTitle)
            .WithConversion<VisibleGoneValueConverter>();

        bindingSet.Bind(View.AlternativeDescriptionTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.AlternativeDescription);

        bindingSet.Bind(View.AlternativeDescriptionTextView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.AlternativeDescription)
            .WithConversion<VisibleGoneValueConverter>();

        // The alternative button repeats the primary button's pattern. Its text and visibility
        // come from AlternativeActionTitle, and its click goes to AlternativeCommand.
        bindingSet.Bind(View.AlternativeButton)
            .For(v => v.TextBinding())
            .To(vm => vm.AlternativeActionTitle);

        bindingSet.Bind(View.AlternativeButton)
            .For(v => v.ClickBinding())
            .To(vm => vm.AlternativeCommand);

        bindingSet.Bind(View.AlternativeButton)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.AlternativeActionTitle)
            .WithConversion<VisibleGoneValueConverter>();
    }
}
