/*
 * Drives the Android sign-in and sign-up activities by hand. Start installs a view-model factory
 * that returns a prepared view model, then runs the activity's create and start steps. The
 * services behind the view models are DispatchProxy recorders that log each method call and answer
 * with completed tasks and default values, so the tests assert on which calls were made and with
 * which arguments. WaitForNavigation covers the gap between a tap and the asynchronous request
 * finishing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Android.Widget;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Google.Android.Material.TextField;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework.Configuration;
using WelneRo.ZalnoRel.Application.Facebook;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Droid;
using WelneRo.ZalnoRel.Droid.Views.Login;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.Views.SignUp;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Login;
using WelneRo.ZalnoRel.Presentation.ViewModels.SignUp;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    /// <summary>
    /// The sign-in and sign-up screens inflated from their layouts and bound to their view models,
    /// driven as a finger would; the services behind them only record what they are asked.
    /// </summary>
    public class SignInAndSignUpScreenTests
    {
        private readonly INavigationService _navigation;
        /// <summary>
        /// This is the same list the recorder behind _navigation fills. xUnit builds a new instance
        /// for each test, so every test starts with empty lists.
        /// </summary>
        private readonly List<(string Name, object[] Args)> _navigationCalls;
        private readonly IAuthenticationService _auth;
        private readonly List<(string Name, object[] Args)> _authCalls;
        /// <summary>
        /// Its IoC container is empty and its error handler is a recorder, so operations run with
        /// no real registrations.
        /// </summary>
        private readonly OperationFactory _operations = new OperationFactory(new SimpleIoc(new ServiceCollection()), Recorder<IErrorHandler>.Create(out _));

        public SignInAndSignUpScreenTests()
        {
            _navigation = Recorder<INavigationService>.Create(out _navigationCalls);
            _auth = Recorder<IAuthenticationService>.Create(out _authCalls);
            // The recorded environment config answers every property with its default value, such
            // as null or false.
            WelneRoApplicationInfo.Instance.Initialize(Recorder<IEnvironmentConfig>.Create(out _));
        }

        [Fact]
        public async Task TypedCredentialsAreSignedInAndTheAppGoesHome_BlankOnesShowTheFieldErrors()
        {
            var screen = Start<LoginActivity>(new LoginViewModel(_navigation, _auth, _operations, Recorder<IFacebookService>.Create(out _)));

            // Tapping with blank fields must set the email field's error and must not reach the
            // authentication service.
            screen.FindViewById<Button>(Resource.Id.loginButton).PerformClick();
            Assert.False(string.IsNullOrEmpty(screen.FindViewById<TextInputLayout>(Resource.Id.emailTextInputLayout).Error));
            Assert.Empty(_authCalls);

            screen.FindViewById<EditText>(Resource.Id.emailEditText).Text = "eve@example.com";
            screen.FindViewById<EditText>(Resource.Id.passwordEditText).Text = "Secret1!";
            screen.FindViewById<Button>(Resource.Id.loginButton).PerformClick();
            await WaitForNavigation();

            // Assert.Single fails unless exactly one LoginAsync call was recorded, which also
            // rules out a call from the earlier blank tap.
            var credentials = Assert.IsType<UserLoginCredentials>(Assert.Single(_authCalls, c => c.Name == "LoginAsync").Args[0]);
            Assert.Equal(("eve@example.com", "Secret1!"), (credentials.Email, credentials.Password));
            Assert.Contains(_navigationCalls, c => c.Name == nameof(INavigationService.NavigateToHome));
        }

        [Fact]
        public async Task FilledInFormIsRegisteredAndTheAppMovesOn()
        {
            var screen = Start<SignUpActivity>(new SignUpViewModel(
                _navigation, _auth, _operations, Recorder<IPlatformInteractions>.Create(out _), Recorder<ILoyaltyService>.Create(out _),
                Recorder<IUserService>.Create(out _), Recorder<IFacebookService>.Create(out _), NullLoggerFactory.Instance));

            void Type(int id, string text) => screen.FindViewById<EditText>(id).Text = text;
            Type(Resource.Id.signUpFirstNameEditText, "Eve");
            Type(Resource.Id.signUpLastNameEditText, "Stone");
            Type(Resource.Id.signUpPhoneEditText, "5551234567");
            Type(Resource.Id.signUpEmailEditText, "eve@example.com");
            Type(Resource.Id.signUpPasswordEditText, "Secret1!");
            Type(Resource.Id.signUpConfirmPasswordEditText, "Secret1!");
            screen.OnPickerDateSet("SignUpDateOfBirthPicker", new DateTime(1990, 5, 17)); // as the birth-date dialog does
            screen.FindViewById<CheckBox>(Resource.Id.signUpAcceptTermsCheckbox).Checked = true;
            // The clickable view is the Button inside LoadingAwareButton, not the wrapper itself.
            screen.FindViewById<LoadingAwareButton>(Resource.Id.signUpButton).Button.PerformClick();
            await WaitForNavigation();

            var info = Assert.IsType<UserRegistrationInfo>(Assert.Single(_authCalls, c => c.Name == "RegisterAsync").Args[0]);
            Assert.Equal(("eve@example.com", "Eve", "Stone"), (info.Email, info.FirstName, info.LastName));
            Assert.Contains(_navigationCalls, c => c.Name == nameof(INavigationService.NavigateToOnboardingOrHome));
        }

        /// <summary>
        /// The factory is a static provider setting and stays installed after the test. The
        /// activity must ask for the same type as the view model passed in, or Factory's cast
        /// throws InvalidCastException.
        /// </summary>
        private static TScreen Start<TScreen>(object viewModel)
            where TScreen : global::Android.App.Activity, new()
        {
            LifecycleViewModelProvider.SetFactory(new Factory(viewModel));
            var screen = new TScreen();
            // Create runs with no saved state, then start, in the order Android runs them.
            screen.PerformCreate(null);
            screen.PerformStart();
            return screen;
        }

        private async Task WaitForNavigation()
        {
            // the request runs on after the tap, behind a loading indicator
            for (var i = 0; i < 50 && _navigationCalls.Count == 0; i++)
            {
                // This waits at most 50 times for 100 ms, about five seconds. On timeout it
                // returns quietly, and the asserts that follow report the failure.
                await Task.Delay(100);
            }
        }

        internal sealed class Factory : ILifecycleViewModelFactory
        {
            private readonly object _viewModel;

            public Factory(object viewModel) => _viewModel = viewModel;

            /// <summary>
            /// Ignores the requested type and casts the single stored view model to it.
            /// </summary>
            public TViewModel Create<TViewModel>() where TViewModel : class, ILifecycleViewModel => (TViewModel)_viewModel;
        }

        /// <summary>Records each call; tasks complete at once with the type's default, other results are the type's default.</summary>
        public class Recorder<T> : DispatchProxy
        {
            private List<(string Name, object[] Args)> _calls;

            public static T Create(out List<(string Name, object[] Args)> calls)
            {
                // DispatchProxy builds an implementation of T whose calls land in Invoke. Casting
                // through object reaches the Recorder<T> behind the proxy so that the call list
                // can be attached to it.
                var proxy = Create<T, Recorder<T>>();
                calls = ((Recorder<T>)(object)proxy)._calls = new List<(string, object[])>();
                return proxy;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // Special-name methods are property accessors and event add/remove methods, so
                // property reads get an answer but are not recorded; only ordinary methods appear
                // in the list.
                if (!method.IsSpecialName)
                {
                    _calls.Add((method.Name, args));
                }

                var type = method.ReturnType;
                if (type == typeof(Task))
                {
                    return Task.CompletedTask;
                }

                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                {
                    // The Task<TResult> result is built through reflection: Task<bool> completes
                    // with false, and Task<string> or any other reference type completes with
                    // null.
                    var result = type.GenericTypeArguments[0];
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(result)
                        .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
                }

                // Value types get their default instance, such as 0 or false; void and reference
                // types get null.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
