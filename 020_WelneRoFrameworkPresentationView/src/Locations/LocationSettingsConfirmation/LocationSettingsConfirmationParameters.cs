/*
 * Carries the navigation input for the location settings confirmation screen in the framework's
 * Bundle. The confirmation flag is fixed at construction, while RequestId can still be assigned
 * later.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
    public class LocationSettingsConfirmationParameters
        : Parameters
    {
        #region Constructors
        
        public LocationSettingsConfirmationParameters(bool hasConfirmationAction)
        {
            HasConfirmationAction = hasConfirmationAction;
        }
        
        #endregion
        
        #region Parameters
        
        // These parameters are assigned from the outside:
        
        public bool HasConfirmationAction
        {
            get => Bundle.GetBool();
            private set => Bundle.SetBool(value);
        }
        
        /// <summary>
        /// Unlike HasConfirmationAction, this property has a public setter, so callers can assign
        /// it after the object is created.
        /// </summary>
        public string RequestId
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }
        
        #endregion
    }
}
