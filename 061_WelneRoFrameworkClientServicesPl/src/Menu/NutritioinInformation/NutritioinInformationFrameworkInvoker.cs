/*
 * Fetches nutrition information through the framework client's product service and converts each
 * returned entry to the framework NutritionalInfo type.
 */
using System.Collections.Generic;
using FlexiMvvm;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public class NutritioinInformationFrameworkInvoker : INutritioinInformationFrameworkInvoker
    {
        private IFrameworkClient _frameworkClient;

        public NutritioinInformationFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            // The client goes through the FlexiMvvm NotNull guard before it is stored for later
            // calls.
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<IReadOnlyCollection<NutritionalInfo>> GetNutritioinInformation(
            GetNutritionInformationRequest request, CancellationToken cancellationToken = default)

        {
            var response = await _frameworkClient.ProductService
                .GetNutritionInformationAsync(request, cancellationToken).ConfigureAwait(false);
            // ToList materializes the mapped entries, so enumerating the returned read-only
            // collection again does not rerun the mapping.
            return response.Select(x => x.ToFramework()).ToList();
        }
    }
}
