/*
 * Holds the display values of a location settings panel and the command behind its info button.
 * SetShortInfo fills the order type name and a formatted name-and-address line from confirmation
 * parameters. SetFullInfo fills open status, open state, working time and the full description
 * from a LocationInfoViewModel and marks the full info as completed. Both methods write
 * LocationDescriptionFull, so the one called last decides that text. The info callback is held
 * weakly and runs only while its target is alive.
 */
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation;
using WelneRo.Framework.Resources;
using System;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettings
{
    public class LocationSettingsViewModel : ViewModel
    {
        /// <summary>
        /// Held weakly so this model does not keep the callback's target alive; HandleShowInfo
        /// checks the target before invoking.
        /// </summary>
        private readonly WeakAction _infoButtonClicked;

        private string _orderDescription;

        private string _locationDescriptionFull;

        private bool _openStatus;
        private string _openState;
        private string _openTime;
        private bool _isFullInfoCompleted;
        private bool _isConfirmLocation;

        public LocationSettingsViewModel(Action infoButtonClicked)
        {
            _infoButtonClicked = new WeakAction(infoButtonClicked);
        }

        public Command ShowInfoCommand => CommandProvider.Get(HandleShowInfo);

        public string OrderDescription
        {
            get
            {
                return _orderDescription;
            }

            private set
            {
                if (string.Equals(_orderDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderDescription = value;
                RaisePropertyChanged(nameof(OrderDescription));
            }
        }

        public string LocationDescriptionFull
        {
            get
            {
                return _locationDescriptionFull;
            }

            private set
            {
                if (string.Equals(_locationDescriptionFull, value, StringComparison.Ordinal))
                {
                    return;
                }

                _locationDescriptionFull = value;
                RaisePropertyChanged(nameof(LocationDescriptionFull));
            }
        }

        public bool OpenStatus
        {
            get
            {
                return _openStatus;
            }

            private set
            {
                if (_openStatus == value)
                {
                    return;
                }

                _openStatus = value;
                RaisePropertyChanged(nameof(OpenStatus));
            }
        }

        public string OpenState
        {
            get
            {
                return _openState;
            }

            private set
            {
                if (string.Equals(_openState, value, StringComparison.Ordinal))
                {
                    return;
                }

                _openState = value;
                RaisePropertyChanged(nameof(OpenState));
            }
        }

        public string OpenTime
        {
            get
            {
                return _openTime;
            }

            private set
            {
                if (string.Equals(_openTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                _openTime = value;
                RaisePropertyChanged(nameof(OpenTime));
            }
        }

        public bool IsFullInfoCompleted
        {
            get { return _isFullInfoCompleted; }
            private set
            {
                if (_isFullInfoCompleted == value)
                {
                    return;
                }

                _isFullInfoCompleted = value;
                RaisePropertyChanged(nameof(IsFullInfoCompleted));
            }
        }

        /// <summary>
        /// The only publicly settable flag; this class does not read it.
        /// </summary>
        public bool IsConfirmLocation
        {
            get { return _isConfirmLocation; }
            set
            {
                if (_isConfirmLocation == value)
                {
                    return;
                }

                _isConfirmLocation = value;
                RaisePropertyChanged(nameof(IsConfirmLocation));
            }
        }

        public void SetFullInfo(LocationInfoViewModel dataSource)
        {
            // dataSource must not be null. IsFullInfoCompleted is assigned last, so when it
            // notifies, the other fields are already updated.
            OpenStatus = dataSource.IsOpen;
            OpenState = dataSource.OpenState;
            OpenTime = dataSource.CurrentWorkTimeString;
            LocationDescriptionFull = dataSource.LocationDescription;
            // Within this class this flag is only ever set to true, here.
            IsFullInfoCompleted = true;

        }

        public void SetShortInfo(ChangeLocationConfirmationParameters parameters)
        {
            // Leaves the open status, working time and IsFullInfoCompleted untouched.
            OrderDescription = parameters.DeliveryMode.GetDisplayName();
            // string.Format renders a null name or address as an empty string.
            LocationDescriptionFull = string.Format(Strings.OrderType_LocationDescription_Format, parameters.LocationName, parameters.LocationAdress);
        }

        private void HandleShowInfo()
        {
            // When the target has been collected, the command does nothing.
            if (_infoButtonClicked.TryGetTarget(out object target))
            {
                _infoButtonClicked.Invoke(target);
            }
        }
    }
}
