namespace WelneRo.Framework.Core.Services.Menu.NutritionInformation
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Interface for invoke on framework platform.
    /// </summary>
    public interface INutritioinInformationFrameworkInvoker
    {
        /// <summary>
        /// Get nutrition information.
        /// </summary>
        /// <param name="request">Nutrition information request data.</param>
        /// <param name="cancellationToken">Task cancelling token.</param>
        /// <returns>Collection with nutrition information categories.</returns>
        Task<IReadOnlyCollection<NutritionalInfo>> GetNutritioinInformation(GetNutritionInformationRequest request, CancellationToken cancellationToken = default);
    }
}
