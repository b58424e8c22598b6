/*
 * Gathers the user's messaging choices during onboarding as three bindable flags and sends them to
 * the user service when the page advances. InitializeAsync runs the base initialization first and
 * then sets the defaults: push off, email on, newsletter on. Each setter raises a change
 * notification only when the value actually changes. OnNextAsync runs the profile update inside an
 * operation from the factory that shows a loading notification. It then reports true so the
 * onboarding flow may move on. The request carries the email and push flags, with null as its
 * third argument.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    [UsedImplicitly]
    public class MessagingPreferencesViewModel : OnboardingPageViewModelBase
    {
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;

        public MessagingPreferencesViewModel(
            IOnboardingMediator onboardingMediator,
            IUserService userService,
            IOperationFactory operationFactory) : base(onboardingMediator)
        {
            _userService = userService;
            _operationFactory = operationFactory;
        }


        private bool _isPushNotificationEnabled;

        public bool IsPushNotificationEnabled
        {
            get => _isPushNotificationEnabled;
            set
            {
                // Returning early on an equal value keeps bindings from receiving change
                // notifications that change nothing.
                if (_isPushNotificationEnabled == value) return;

                _isPushNotificationEnabled = value;
                RaisePropertyChanged(nameof(IsPushNotificationEnabled));
            }
        }

        private bool _isEmailNotificationEnabled;

        public bool IsEmailNotificationEnabled
        {
            get => _isEmailNotificationEnabled;
            set
            {
                if (_isEmailNotificationEnabled == value) return;

                _isEmailNotificationEnabled = value;
                RaisePropertyChanged(nameof(IsEmailNotificationEnabled));
            }
        }

        private bool _isNewsletterNotificationEnabled;

        public bool IsNewsletterNotificationEnabled
        {
            get => _isNewsletterNotificationEnabled;
            set
            {
                if (_isNewsletterNotificationEnabled == value) return;

                _isNewsletterNotificationEnabled = value;
                RaisePropertyChanged(nameof(IsNewsletterNotificationEnabled));
            }
        }

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // These defaults are applied on every initialization, including a recreated one, so
            // any earlier choice on this page is replaced.
            IsPushNotificationEnabled = false;
            IsEmailNotificationEnabled = true;
            IsNewsletterNotificationEnabled = true;
        }

        protected override async Task<bool> OnNextAsync()
        {
            // The operation is created for this view model. The update is wrapped in an expression
            // that the operation runs once ExecuteAsync is awaited.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(ct => _userService
                    .UpdateProfileMessagePreferencesAsync(new UpdateMessagePreferences(IsEmailNotificationEnabled, IsPushNotificationEnabled, null)))
                .ExecuteAsync();

            // The returned value does not depend on the update. The method reports true once
            // ExecuteAsync completes.
            return true;
        }
    }
}
