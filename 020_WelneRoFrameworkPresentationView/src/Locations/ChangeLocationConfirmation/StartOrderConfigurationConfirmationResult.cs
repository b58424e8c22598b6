/*
 * Tells the previous screen whether starting order configuration was confirmed, as one flag kept
 * in the inherited Bundle.
 */
using FlexiMvvm.ViewModels;
namespace WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation
{
    public class StartOrderConfigurationConfirmationResult : Result
    {
        public StartOrderConfigurationConfirmationResult(bool isConfirmed)
        {
            IsConfirmed = isConfirmed;
        }

        public bool IsConfirmed
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }
    }
}
