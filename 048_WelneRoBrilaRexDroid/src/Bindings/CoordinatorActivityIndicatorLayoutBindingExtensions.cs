using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;

namespace WelneRo.BrilaRex.Droid.Bindings;

/// <summary>
/// One-way binding for the loading overlay layout.
/// </summary>
public static class CoordinatorActivityIndicatorLayoutBindingExtensions
{
    /// <summary>
    /// Returns <see cref="CoordinatorActivityIndicatorLayout.IsLoading" /> binding definition
    /// that allows to show or hide activity indicator and blocks user interactions when is loading.
    /// </summary>
    /// <param name="coordinatorActivityIndicatorLayoutReference">The reference to the view on which a binding is based.</param>
    /// <returns>A <see cref="CoordinatorActivityIndicatorLayout.IsLoading" /> binding definition.</returns>
    public static TargetItemBinding<CoordinatorActivityIndicatorLayout, bool> SetLoadingBinding(
        this IItemReference<CoordinatorActivityIndicatorLayout> coordinatorActivityIndicatorLayoutReference)
    {
        // Each source change assigns IsLoading. The layout decides how the indicator and input
        // blocking follow this flag, and nothing is read back.
        return new TargetItemOneWayCustomBinding<CoordinatorActivityIndicatorLayout, bool>(
            itemReference: coordinatorActivityIndicatorLayoutReference,
            setAction: (coordinatorActivityIndicatorLayout, isLoading)
                => coordinatorActivityIndicatorLayout.IsLoading = isLoading,
            propertyName: ()
                => nameof(CoordinatorActivityIndicatorLayout.IsLoading));
    }
}
