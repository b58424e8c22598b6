/*
 * Navigation parameters for the pickup time screen, holding one Bundle flag that asks the screen
 * to open on the later option.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    public class PickupTimeParameters : Parameters
    {
        public PickupTimeParameters(bool showLaterByDefault)
        {
            ShowLaterByDefault = showLaterByDefault;
        }

        public bool ShowLaterByDefault
        {
            // Reads false when the flag was never set.
            get => Bundle.GetBool(false);
            private set => Bundle.SetBool(value);
        }
    }
}
