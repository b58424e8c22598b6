/*
 * Navigation parameters for the pickup-time screen. ShowPickerOnStart is kept in the parameter
 * bundle under its own name and reads false when it is absent.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime
{
    public class PickupTimeParameters : Parameters
    {
        public bool ShowPickerOnStart
        {
            get => Bundle.GetBool(false, nameof(ShowPickerOnStart));
            set => Bundle.SetBool(value, nameof(ShowPickerOnStart));
        }
    }
}
