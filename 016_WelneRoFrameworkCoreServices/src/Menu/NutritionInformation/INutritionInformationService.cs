namespace WelneRo.Framework.Core.Services.Menu.NutritionInformation
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Service for actions with nutrition information.
    /// </summary>
    public interface INutritionInformationService
    {
        /// <summary>
        /// Method for get nutrition information for product.
        /// </summary>
        /// <param name="requestModel">Nutrition information request parameters.</param>
        /// <param name="cancellationToken">Task cancelling token.</param>
        /// <returns>Collection with nutrition information categories.</returns>
        Task<IReadOnlyCollection<NutritionalInfo>> GetNutritionInformationAsync(GetNutritionInformationRequest requestModel, CancellationToken cancellationToken = default);
    }
}
