/*
 * Nutrition facts contract: Initialize takes a CurrentProductInfo, and ShowNutritionFacts returns
 * a Task.
 */
using System.Threading.Tasks;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.NutritionFacts
{
    public interface INutritionFactsInteractor
    {
        void Initialize(CurrentProductInfo currentProductInfo);

        Task ShowNutritionFacts();
    }
}
