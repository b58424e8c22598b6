/*
 * Fetches nutrition information through the injected service and turns a null result into an empty
 * list, so callers always get a collection.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Menu.NutritionInformation
{
    public class GetNutritionInformationCommand : IGetNutritionInformationCommand
    {
        private readonly INutritionInformationService _nutritionInformationService;

        public GetNutritionInformationCommand(INutritionInformationService nutritionInformationService)
        {
            _nutritionInformationService = nutritionInformationService.NotNull();
        }

        public async Task<IReadOnlyCollection<NutritionalInfo>> InvokeAsync(GetNutritionInformationRequest request, CancellationToken cancellationToken = default)
        {
            var result = await _nutritionInformationService.GetNutritionInformationAsync(request).ConfigureAwait(false);
            return result ?? new List<NutritionalInfo>();
        }
    }
}
