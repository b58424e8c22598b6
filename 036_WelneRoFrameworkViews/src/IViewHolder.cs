using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Holds a view bound to a view model; a new view model replaces the bindings of the previous one.
    /// </summary>
    /// <typeparam name="TViewModel">The type of the view model.</typeparam>
    public interface IViewHolder<TViewModel>
        where TViewModel : class, IViewModel
    {
        /// <summary>
        /// Binds the view to <paramref name="viewModel"/>.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        void SetViewModel(TViewModel? viewModel);
    }
}
