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
using WelneRo.Framework.Configuration;
using WelneRo.ZalnoRel.Application.Facebook;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Droid;
using WelneRo.ZalnoRel.Droid.Views.Login;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Login;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    /// <summary>The sign-in screen inflated from its layout and bound to its view model, driven as a finger would.</summary>
    public class SignInScreenTests
    {
        [Fact]
        public async Task TypedCredentialsAreSignedInAndTheAppGoesHome_BlankOnesShowTheFieldErrors()
        {
            var auth = Recorder<IAuthenticationService>.Create(out var authCalls);
            var navigation = Recorder<INavigationService>.Create(out var navigationCalls);
            WelneRoApplicationInfo.Instance.Initialize(Recorder<IEnvironmentConfig>.Create(out _));
            var viewModel = new LoginViewModel(navigation, auth, new OperationFactory(new SimpleIoc(new ServiceCollection()), Recorder<IErrorHandler>.Create(out _)), Recorder<IFacebookService>.Create(out _));
            LifecycleViewModelProvider.SetFactory(new Factory(viewModel));
            var screen = new LoginActivity();
            screen.PerformCreate(null);
            screen.PerformStart();

            screen.FindViewById<Button>(Resource.Id.loginButton).PerformClick();
            Assert.False(string.IsNullOrEmpty(screen.FindViewById<TextInputLayout>(Resource.Id.emailTextInputLayout).Error));
            Assert.Empty(authCalls);

            screen.FindViewById<EditText>(Resource.Id.emailEditText).Text = "eve@example.com";
            screen.FindViewById<EditText>(Resource.Id.passwordEditText).Text = "Secret1!";
            screen.FindViewById<Button>(Resource.Id.loginButton).PerformClick();
            for (var i = 0; i < 50 && navigationCalls.Count == 0; i++)
            {
                await Task.Delay(100); // the sign-in runs on after the tap, behind a loading indicator
            }

            var login = Assert.Single(authCalls);
            var credentials = Assert.IsType<UserLoginCredentials>(login.Args[0]);
            Assert.Equal(("LoginAsync", "eve@example.com", "Secret1!"), (login.Name, credentials.Email, credentials.Password));
            Assert.Contains(navigationCalls, c => c.Name == nameof(INavigationService.NavigateToHome));
        }

        private sealed class Factory : ILifecycleViewModelFactory
        {
            private readonly object _viewModel;

            public Factory(object viewModel) => _viewModel = viewModel;

            public TViewModel Create<TViewModel>() where TViewModel : class, ILifecycleViewModel => (TViewModel)_viewModel;
        }

        /// <summary>Records each call; tasks complete at once, other results are the type's default.</summary>
        public class Recorder<T> : DispatchProxy
        {
            private List<(string Name, object[] Args)> _calls;

            public static T Create(out List<(string Name, object[] Args)> calls)
            {
                var proxy = Create<T, Recorder<T>>();
                calls = ((Recorder<T>)(object)proxy)._calls = new List<(string, object[])>();
                return proxy;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (!method.IsSpecialName)
                {
                    _calls.Add((method.Name, args));
                }

                var type = method.ReturnType;
                if (type == typeof(Task))
                {
                    return Task.CompletedTask;
                }

                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
