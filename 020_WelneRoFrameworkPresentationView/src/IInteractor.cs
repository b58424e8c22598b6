/*
 * Base interactor contract: Init attaches a lifecycle view model, and HandleAsync receives a
 * result code and a result, with an optional context that defaults to null.
 */
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views
{
    public interface IInteractor
    {
        void Init(ILifecycleViewModel lifecycleViewModel);

        Task<bool> HandleAsync(ResultCode resultCode, Result result, object context = null);
    }
}
