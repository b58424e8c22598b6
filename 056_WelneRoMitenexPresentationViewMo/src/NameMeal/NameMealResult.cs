/*
 * Carries the meal name and two navigation flags back to the screen that opened the naming step.
 * All three are kept in the framework bundle.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.NameMeal
{
    /// <summary>
    /// The name given to the meal and where to go once it is in the basket.
    /// </summary>
    public class NameMealResult : Result
    {
        /// <summary>
        /// An empty result reads MealName as null and both flags as false.
        /// </summary>
        public NameMealResult()
        {
        }

        /// <summary>
        /// The naming view model always sets exactly one of the two flags to true.
        /// </summary>
        public NameMealResult(string mealName, bool navigateToCart, bool navigateToWelcome)
        {
            MealName = mealName;
            NavigateToCart = navigateToCart;
            NavigateToWelcome = navigateToWelcome;
        }

        public string MealName
        {
            get => Bundle.GetString(null, nameof(MealName));
            private set => Bundle.SetString(value, nameof(MealName));
        }

        public bool NavigateToCart
        {
            get => Bundle.GetBool(false, nameof(NavigateToCart));
            private set => Bundle.SetBool(value, nameof(NavigateToCart));
        }

        public bool NavigateToWelcome
        {
            get => Bundle.GetBool(false, nameof(NavigateToWelcome));
            private set => Bundle.SetBool(value, nameof(NavigateToWelcome));
        }
    }
}
