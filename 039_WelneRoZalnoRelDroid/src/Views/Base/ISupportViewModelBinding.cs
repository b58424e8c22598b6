using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    /// <summary>
    /// Set possibility for UI-elements support bindings.
    /// </summary>
    public interface ISupportViewModelBinding<TViewModel>
        where TViewModel : class, IViewModel
    {
        /// <summary>
        /// Settable so that bindings can replace the view model when a view is reused.
        /// </summary>
        TViewModel ViewModel { get; set; }
    }
}
