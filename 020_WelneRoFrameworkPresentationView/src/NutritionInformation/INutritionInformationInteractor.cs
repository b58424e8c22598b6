/*
 * Interactor for nutrition information. GetNutritionInformationAsync requests data by product id
 * and size id, with modifiers and child product requests. It returns a read-only collection of
 * NutritionalInfo, and its cancellation token is optional.
 */
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public interface INutritionInformationInteractor
    {
        void Initialize(NutritionInformationViewModel viewModel);

        Task<IReadOnlyCollection<NutritionalInfo>> GetNutritionInformationAsync(
            string productId, string sizeId, IEnumerable<NutritionModifier> modifiers,
            IEnumerable<GetNutritionInformationRequest> childProducts,
            CancellationToken cancellationToken = default);

        void Back();
    }
}
