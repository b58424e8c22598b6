/*
 * An empty result type, so only its type and the result code sent with it carry meaning.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.MealNotMade
{
    public class MealNotMadeResult : Result
    {
        public MealNotMadeResult()
        {
        }
    }
}
