/*
 * Binds a NavigationButton to a NavigationInfoItemViewModel. The view's title, subtitle and
 * description texts, its click and its state come from the view model, and a null view model hides
 * the button.
 */
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.NavigationInfoItem;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views;

public class NavigationButtonViewHolder : ViewHolderBase<NavigationButton, NavigationInfoItemViewModel>
{
    public NavigationButtonViewHolder(NavigationButton view)
        : base(view)
    {
    }

    /// <summary>
    /// A null view model makes the view Gone, and any other view model makes it Visible.
    /// </summary>
    public override void SetViewModel(NavigationInfoItemViewModel viewModel)
    {
        base.SetViewModel(viewModel);

        View.Visibility = viewModel is not null ?
            Android.Views.ViewStates.Visible :
            Android.Views.ViewStates.Gone;
    }

    public override void Bind(BindingSet<NavigationInfoItemViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(View)
            .For(v => v.SetTitleTextBinding())
            .To(vm => vm.Title);

        bindingSet.Bind(View)
            .For(v => v.SetSubtitleTextBinding())
            .To(vm => vm.Subtitle);

        bindingSet.Bind(View)
            .For(v => v.SetDescriptionTextBinding())
            .To(vm => vm.Description);

        bindingSet.Bind(View)
            .For(v => v.ClickBinding())
            .To(vm => vm.PrimaryActionCommand);

        // The converter turns the IsFullInfo value into a NavigationButtonState. SetViewState then
        // decides which child views are shown.
        bindingSet.Bind(View)
            .For(v => v.SetNavigationButtonStateBinding())
            .To(vm => vm.IsFullInfo)
            .WithConversion<NavigationButtonStateValueConverter>();
    }
}
