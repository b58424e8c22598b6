/*
 * Edits a user's three dietary restriction toggles (nuts, dairy and soy). InitializeTogglesAsync
 * loads the stored restrictions into the toggles, and SaveAsync sends the current toggle values
 * back through the user service. Both run as operations with a loading notification. Every
 * effective toggle change, whether made by the user or by loading, reports the full current set of
 * restrictions to analytics. After a successful save, the save is also tracked, and an in-app
 * notification is pushed when ShowNotification is true.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Common.Resources;
using System.Text;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.DietaryRestrictions
{
    public class DietaryRestrictionViewModel : ViewModel, IViewModelWithLoadingStatus
    {
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;
        private readonly IInAppNotificationService _inAppNotificationService;

        private bool _isNutsRestricted;
        private bool _isDairyRestricted;
        private bool _isSoyRestricted;
        private bool _showNotification;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public DietaryRestrictionViewModel(
            IOperationFactory operationFactory,
            IUserService userService,
            IInAppNotificationService inAppNotificationService)
        {
            _userService = userService;
            _operationFactory = operationFactory;
            _inAppNotificationService = inAppNotificationService;
        }

        /// <summary>
        /// All three restriction setters follow the same pattern. Assigning the current value
        /// returns early, so no change notification and no analytics event is sent.
        /// </summary>
        public bool IsNutsRestricted
        {
            get => _isNutsRestricted;
            set
            {
                if (_isNutsRestricted == value)
                {
                    return;
                }

                _isNutsRestricted = value;
                RaisePropertyChanged();
                // The full restriction set is reported here, not just this toggle, so each event
                // reflects all three flags after the change.
                TrackDietaryRestrictions();
            }
        }

        public bool IsDairyRestricted
        {
            get => _isDairyRestricted;
            set
            {
                if (_isDairyRestricted == value)
                {
                    return;
                }

                _isDairyRestricted = value;
                RaisePropertyChanged();
                TrackDietaryRestrictions();
            }
        }

        public bool IsSoyRestricted
        {
            get => _isSoyRestricted;
            set
            {
                if (_isSoyRestricted == value)
                {
                    return;
                }

                _isSoyRestricted = value;
                RaisePropertyChanged();
                TrackDietaryRestrictions();
            }
        }

        /// <summary>
        /// This flag only decides whether OnSuccessAsync pushes the confirmation notification. It
        /// does not affect what gets saved.
        /// </summary>
        public bool ShowNotification
        {
            get => _showNotification;
            set
            {
                if (_showNotification == value)
                {
                    return;
                }

                _showNotification = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Going through the property setters means that loading also fires analytics. The toggles
        /// start as false, so a user stored with nuts and soy triggers two events: first "nuts;"
        /// and then "nuts;soy;", using the localized names. A user with no restrictions triggers
        /// none.
        /// </summary>
        public async Task InitializeTogglesAsync()
        {
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(ct => _userService.GetUserDietaryRestrictionsAsync())
                .OnSuccess(userDietaryRestrictions =>
                {
                    IsNutsRestricted = userDietaryRestrictions.ContainsNuts();
                    IsDairyRestricted = userDietaryRestrictions.ContainsDairy();
                    IsSoyRestricted = userDietaryRestrictions.ContainsSoy();
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// Sends whatever the three toggles currently hold. The analytics call and the optional
        /// notification in OnSuccessAsync run only if the update succeeds.
        /// </summary>
        public async Task SaveAsync()
        {
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async _ =>
                {
                    await _userService.UpdateDietaryRestrictionsAsync(IsNutsRestricted, IsDairyRestricted, IsSoyRestricted);
                })
                .OnSuccessAsync(_ => OnSuccessAsync())
                .ExecuteAsync();
        }

        private async Task OnSuccessAsync()
        {
            Analytics.Current.TrackDietSave();
            if(ShowNotification)
            {
                await _inAppNotificationService.PushNotificationAsync(Strings.Account_Settings_Dietary_Notification_Text);
            }
        }

        /// <summary>
        /// Builds a semicolon-terminated list in the fixed order nuts, dairy, soy. If no
        /// restriction is set, an empty string is sent. For example, dairy and soy alone produce
        /// "dairy;soy;" with the localized names.
        /// </summary>
        private void TrackDietaryRestrictions()
        {
            StringBuilder restrictions = new StringBuilder(string.Empty);

            if (IsNutsRestricted)
            {
                restrictions.Append(Strings.Onboarding_Dietary_Nuts);
                restrictions.Append(";");
            }

            if (IsDairyRestricted)
            {
                restrictions.Append(Strings.Onboarding_Dietary_Dairy);
                restrictions.Append(";");
            }

            if (IsSoyRestricted)
            {
                restrictions.Append(Strings.Onboarding_Dietary_Soy);
                restrictions.Append(";");
            }

            Analytics.Current.TrackDietRestrictions(restrictions.ToString());
        }
    }
}
