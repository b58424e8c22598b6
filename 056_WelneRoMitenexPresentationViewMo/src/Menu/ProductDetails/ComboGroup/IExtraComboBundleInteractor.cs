/*
 * Extends the combo bundle interactor with asynchronous create, retrieve and reset operations plus
 * synchronous default-state calls. Create and retrieve resolve to a ComboBundleState and accept an
 * optional cancellation token; reset resolves to a bool.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using WelneRo.Framework.Core.Services.ComboBundle;
    using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;

    public interface IExtraComboBundleInteractor : IComboBundleInteractor
    {
        Task<ComboBundleState> CreateComboBundleAsync(CreateComboBundleRequest request, CancellationToken cancellationToken = default);
        IReadOnlyCollection<ComboBundleItem> GetExtraComboBundleItems();
        /// <summary>
        /// A bundle is looked up by its type id together with a long cart bundle id.
        /// </summary>
        Task<ComboBundleState> RetrieveComboBundleAsync(string bundleTypeId, long cartBundleId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike create and retrieve, reset takes no cancellation token.
        /// </summary>
        Task<bool> ResetComboBundleAsync();
        void SelectDefaultComboBundleItem(string comboGroupItemId, ComboBundleMenuItem selectedItem);
        void ResetToDefault();
        void ApplyDefaultState();
    }
}
