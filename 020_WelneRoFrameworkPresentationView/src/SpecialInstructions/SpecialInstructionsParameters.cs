using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.SpecialInstructions
{
    public class SpecialInstructionsParameters : Parameters
    {
        /// <summary>
        /// The instructions the field opens with; null opens it empty.
        /// </summary>
        public SpecialInstructionsParameters(string specialInstructions)
        {
            SpecialInstructions = specialInstructions;
        }

        public string SpecialInstructions
        {
            get => Bundle.GetString(null, nameof(SpecialInstructions));
            private set => Bundle.SetString(value, nameof(SpecialInstructions));
        }
    }
}
