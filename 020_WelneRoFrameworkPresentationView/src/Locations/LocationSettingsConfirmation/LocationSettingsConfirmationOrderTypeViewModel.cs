/*
 * Holds the title, read-only flag and description text for an order-type section on the location
 * settings confirmation screen. The title and flag are fixed by the constructor, while the
 * description is the only value that changes later, through SetInfo. Changes to the description
 * are announced with RaisePropertyChanged so that bound views can refresh.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
    public class LocationSettingsConfirmationOrderTypeViewModel
        : ViewModel
    {
        private string _descriptionText;
        
        #region Constructors
        
        public LocationSettingsConfirmationOrderTypeViewModel(
            string titleText,
            bool isReadonly)
        {
            TitleText = titleText;
            IsReadonly = isReadonly;
        }
        
        #endregion
        
        #region Properties
        
        public string TitleText { get; }
        
        public string DescriptionText
        {
            get => _descriptionText;
            private set
            {
                // The ordinal comparison skips the update when the text is unchanged, including
                // when both values are null, so bound views get no redundant notification.
                if (string.Equals(_descriptionText, value, StringComparison.Ordinal))
                {
                    return;
                }
                
                _descriptionText = value;
                RaisePropertyChanged(nameof(DescriptionText));
            }
        }
        
        public bool IsReadonly { get; }
        
        #endregion
        
        #region Methods
        
        /// <summary>
        /// The setter is private, so this method is the only way outside code can change the
        /// description after construction.
        /// </summary>
        public void SetInfo(string descriptionText)
        {
            DescriptionText = descriptionText;
        }

        #endregion
    }
}
