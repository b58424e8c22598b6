/*
 * Holds the header, description and availability for a table-number section on the location
 * settings confirmation screen. There is no constructor, so the header and description start as
 * null and the availability starts as false until the Set methods are called. Each Set method goes
 * through a private setter that compares the new value with the current one and raises a
 * property-change notification only when they differ.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
    public class LocationSettingsConfirmationTableNumberViewModel
        : ViewModel
    {
        private string _header;
        private string _description;
        private bool _isAvailable;
        
        #region Properties
        
        public string Header
        {
            get => _header;
            private set
            {
                // Ordinal equality means that setting "A" twice raises only one notification,
                // while "A" and "a" still count as different.
                if (string.Equals(_header, value, StringComparison.Ordinal))
                {
                    return;
                }
                
                _header = value;
                RaisePropertyChanged(nameof(Header));
            }
        }
        
        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }
                
                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }
        
        public bool IsAvailable
        {
            get => _isAvailable;
            private set
            {
                // Because the field defaults to false, an initial SetAvailability(false) raises no
                // notification, and only a call with true triggers one.
                if (_isAvailable == value)
                {
                    return;
                }
                
                _isAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }
        
        #endregion
        
        #region Methods
        
        /// <summary>
        /// These one-line methods are the public way to change the values, because all three
        /// property setters are private.
        /// </summary>
        public void SetHeader(string header) => Header = header;
        
        public void SetDescription(string description) => Description = description;
        
        public void SetAvailability(bool isAvailable) => IsAvailable = isAvailable;
        
        #endregion 
    }
}
