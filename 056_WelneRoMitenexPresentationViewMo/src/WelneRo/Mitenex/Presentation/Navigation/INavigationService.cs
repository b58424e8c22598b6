/*
 * Extends the framework navigation service with routes to app screens such as the sidebar,
 * welcome, log in, sign up, location, size and modifier selection. Most routes start from a
 * lifecycle view model. Forgot password, the meal-not-made dialog, size selection and modifier
 * selection start from a view model with a result handler instead.
 */
namespace WelneRo.Mitenex.Presentation.Navigation
{
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Presentation.Navigation;
    using WelneRo.Mitenex.Presentation.ViewModels;
    using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;
    using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize;
    using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
    using WelneRo.Mitenex.Presentation.ViewModels.SignUp;
    using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

    /// <summary>
    /// The base interface is written with its namespace because this interface has the same simple
    /// name.
    /// </summary>
    public interface INavigationService : Framework.Presentation.Navigation.INavigationService
    {
        /// <summary>
        /// Two sidebar overloads: one starts from the entry view model with no parameters, the
        /// other from any lifecycle view model with SideBarParameters.
        /// </summary>
        void NavigateToSideBar(EntryViewModel fromViewModel);
        void NavigateToSideBar(ILifecycleViewModel fromViewModel, SideBarParameters parameters);
        void NavigateToWelcome(ILifecycleViewModel fromViewModel, WelcomeParameters parameters);
        void NavigateToLogIn(ILifecycleViewModel fromViewModel);
        void NavigateToSignUp(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Overload of the sign-up route that also passes SignUpParameters.
        /// </summary>
        void NavigateToSignUp(ILifecycleViewModel fromViewModel, SignUpParameters parameters);

        void NavigateToPreferredLocation(ILifecycleViewModel fromViewModel);

        void NavigateToForgotPassword(ILifecycleViewModelWithResultHandler fromViewModel);

        void ShowMealNotMadeDialog(ILifecycleViewModelWithResultHandler fromViewModel);

        /// <summary>
        /// Size and modifier selection each take their own parameter object alongside the
        /// result-handling origin.
        /// </summary>
        void NavigateToSelectSize(
            ILifecycleViewModelWithResultHandler fromViewModel,
            SelectSizeParameters parameters);

        void NavigateToSelectModifier(
            ILifecycleViewModelWithResultHandler fromViewModel,
            SelectModifierParameters parameters);

        void NavigateToNewFeatures(ILifecycleViewModel fromViewModel);

    }
}
