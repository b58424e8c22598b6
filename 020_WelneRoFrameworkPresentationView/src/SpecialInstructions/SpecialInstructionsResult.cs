/*
 * Carries the special instructions screen's outcome back to the screen that opened it, keeping the
 * text in the result's Bundle under the property's name.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.SpecialInstructions
{
    public class SpecialInstructionsResult : Result
    {
        public SpecialInstructionsResult()
        {
        }

        /// <summary>
        /// Stores the text exactly as given; the confirm path in the interactor trims it before
        /// calling.
        /// </summary>
        public SpecialInstructionsResult(string specialInstructions)
        {
            SpecialInstructions = specialInstructions;
        }

        public string SpecialInstructions
        {
            get => Bundle.GetString(null, nameof(SpecialInstructions));
            set => Bundle.SetString(value, nameof(SpecialInstructions));
        }
    }
}
