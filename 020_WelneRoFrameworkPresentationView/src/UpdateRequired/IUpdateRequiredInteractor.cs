using System.Threading.Tasks;
namespace WelneRo.Framework.Presentation.Views.UpdateRequired
{
    /// <summary>
    /// Interface of update required interactor.
    /// </summary>
    public interface IUpdateRequiredInteractor
    {
        /// <summary>
        /// Initialize update required interactor.
        /// </summary>
        /// <param name="viewModel">Update required view model.</param>
        void Initialize(
            UpdateRequiredViewModel viewModel);

        /// <summary>
        /// Open app store page.
        /// </summary>
        Task OpenAppStorePage();
    }
}
