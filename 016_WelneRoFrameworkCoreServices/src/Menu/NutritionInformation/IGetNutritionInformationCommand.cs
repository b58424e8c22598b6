namespace WelneRo.Framework.Core.Services.Menu.NutritionInformation
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Interface for get nutrition information.
    /// </summary>
    public interface IGetNutritionInformationCommand
    {
        /// <summary>
        /// Get nutrition information for product.
        /// </summary>
        /// <param name="request">Nutrition information request parameters.</param>
        /// <param name="cancellationToken">Task cancelling token.</param>
        /// <returns>Collection with nutrition information categories.</returns>
        Task<IReadOnlyCollection<NutritionalInfo>> InvokeAsync(GetNutritionInformationRequest request, CancellationToken cancellationToken = default);
    }
}
