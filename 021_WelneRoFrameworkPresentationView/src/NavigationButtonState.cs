/*
 * Two-state enum; Default is pinned to zero, so it is the type's default value.
 */
namespace WelneRo.Framework.Presentation.Views
{
    public enum NavigationButtonState
    {
        Default = 0,
        Extended
    }
}
