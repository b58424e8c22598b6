/*
 * Carries one boolean flag in the navigation bundle, through Bundle's boolean get and set calls.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Migration
{
    public class MigrationLoyaltyPointParameters : Parameters
    {
        public bool IsOnboardingFlow
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }
    }
}
