/*
 * Marks view models that expose an activity indicator for loading status.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    public interface IViewModelWithLoadingStatus: IViewModel
    {
        ActivityIndicatorViewModel ActivityIndicatorViewModel { get; }
    }
}
