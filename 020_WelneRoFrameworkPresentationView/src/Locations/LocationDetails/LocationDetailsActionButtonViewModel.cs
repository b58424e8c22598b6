/*
 * Exposes two commands, one for calling the location and one for directions, and each runs an
 * async delegate supplied by the caller and held in a WeakFunc. A command awaits its delegate only
 * when TryGetTarget yields a target.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails
{
    public class LocationDetailsActionButtonViewModel : ViewModel
    {
        private readonly WeakFunc<Task> _callWeakFunc;
        private readonly WeakFunc<Task> _directionsWeakFunc;

        public LocationDetailsActionButtonViewModel(Func<Task> callToLocationAction, Func<Task> directionsAction)
        {
            callToLocationAction.NotNull();
            directionsAction.NotNull();

            _callWeakFunc = new WeakFunc<Task>(callToLocationAction);
            _directionsWeakFunc = new WeakFunc<Task>(directionsAction);
        }

        /// <summary>
        /// Both command properties come from CommandProvider, and the private async methods below
        /// are their bodies.
        /// </summary>
        public Command CallToLocationCommand => CommandProvider.GetForAsync(CallToLocationAsync);

        public Command NavigateToLocationCommand => CommandProvider.GetForAsync(NavigateToLocationAsync);

        private async Task CallToLocationAsync()
        {
            // When no target can be obtained, the tap is ignored and the task completes without
            // error.
            if (_callWeakFunc.TryGetTarget(out var target))
            {
                await _callWeakFunc.Invoke(target);
            }
        }

        private async Task NavigateToLocationAsync()
        {
            if (_directionsWeakFunc.TryGetTarget(out var target))
            {
                await _directionsWeakFunc.Invoke(target);
            }
        }
    }
}
