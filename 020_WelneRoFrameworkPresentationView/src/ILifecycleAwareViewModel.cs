/*
 * Extends FlexiMvvm's lifecycle view model with activate and deactivate hooks and a cancellation
 * token tied to its lifecycle.
 */
using FlexiMvvm.ViewModels;

using System.Threading;

namespace WelneRo.Framework.Presentation.Views
{
    public interface ILifecycleAwareViewModel : ILifecycleViewModel
    {
        CancellationToken LifecycleCancellationToken { get; }
        void OnActivate();
        void OnDeactivate();
    }
}
