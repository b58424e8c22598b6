/*
 * Represents the nutrition information row with a fixed resource title and a command supplied by
 * the owning screen through Create. The row does no navigation itself; it only exposes the command
 * it was given.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.NutritionInformation
{
    /// <summary>
    /// The "nutrition information" row of the product details list; tapping it runs the screen's
    /// navigation command.
    /// </summary>
    public class ProductDetailsNutritionInformationItemViewModel : ViewModel
    {
        private ProductDetailsNutritionInformationItemViewModel(Command navigateToNutritionInformationCommand)
        {
            NavigateToNutritionInformationCommand = navigateToNutritionInformationCommand;
        }

        public static ProductDetailsNutritionInformationItemViewModel Create(Command navigateToNutritionInformationCommand)
            => new ProductDetailsNutritionInformationItemViewModel(navigateToNutritionInformationCommand);

        public string Title => Strings.ProductDetails_NutritionInformation;

        public Command NavigateToNutritionInformationCommand { get; }
    }
}
