/*
 * Stores the nutrition facts URL of the last product passed to Initialize and opens it through the
 * platform interactions when ShowNutritionFacts is called. Initialize must run first for anything
 * to open.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.NutritionFacts
{
    public class NutritionFactsInteractor : INutritionFactsInteractor
    {
        private readonly IPlatformInteractions _platformInteractions;

        public NutritionFactsInteractor(IPlatformInteractions platformInteractions)
        {
            _platformInteractions = platformInteractions;
        }

        private string? NutritionFactsUrl { get; set; }

        public void Initialize(CurrentProductInfo currentProductInfo)
        {
            NutritionFactsUrl = currentProductInfo.NutritionFactsUrl;
        }
        
        public async Task ShowNutritionFacts()
        {
            // Null, empty or whitespace URLs do nothing; any other string must parse as an
            // absolute URI, or the Uri constructor throws.
            if (!string.IsNullOrWhiteSpace(NutritionFactsUrl))
            {
                var url = new Uri(NutritionFactsUrl);
                
                await _platformInteractions.OpenUrlAsync(url);
            }
        }
    }
}
