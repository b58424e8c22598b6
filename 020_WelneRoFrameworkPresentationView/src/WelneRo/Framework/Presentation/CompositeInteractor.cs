/*
 * Combines several interactors into one. Init passes the lifecycle view model to the base and then
 * to each interactor attached so far. HandleAsync asks the interactors in the order they were
 * attached and stops at the first that reports the result as handled. An interactor attached after
 * Init is not initialised by it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation
{
    public class CompositeInteractor : InteractorBase
    {
        private readonly List<IInteractor> _interactors = new List<IInteractor>();

        public override void Init(ILifecycleViewModel lifecycleViewModel)
        {
            base.Init(lifecycleViewModel);

            // Loops over a copy, so an interactor attached during the loop does not break the
            // enumeration.
            foreach (var interactor in _interactors.ToArray())
            {
                interactor.Init(lifecycleViewModel);
            }
        }

        public void Attach(params IInteractor[] interactors)
        {
            // Null or empty arguments are ignored; duplicates are kept and will be asked twice.
            if (interactors != null && interactors.Any())
            {
                _interactors.AddRange(interactors);
            }
        }

        /// <summary>
        /// Returns false when no interactor is attached or none handles the result.
        /// </summary>
        public override async Task<bool> HandleAsync(ResultCode resultCode, Result result, object context)
        {
            foreach (var interactor in _interactors.ToArray())
            {
                if (await interactor.HandleAsync(resultCode, result, context))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
