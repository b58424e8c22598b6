/*
 * Backs the update-required screen by exposing one command that runs the interactor's asynchronous
 * OpenAppStorePage, and hands itself to the interactor during Initialize.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.UpdateRequired
{
    public class UpdateRequiredViewModel : LifecycleViewModelBase
    {
        private readonly IUpdateRequiredInteractor _updateRequiredInteractor;

        public UpdateRequiredViewModel(IUpdateRequiredInteractor updateRequiredInteractor)
        {
            _updateRequiredInteractor = updateRequiredInteractor;
        }

        /// <summary>
        /// Wraps the interactor's asynchronous OpenAppStorePage as a bindable command.
        /// </summary>
        public Command OpenAppStorePageCommand => CommandProvider.GetForAsync(_updateRequiredInteractor.OpenAppStorePage);

        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);
            // Runs on every Initialize, recreated or not, and only after the base lifecycle setup
            // has finished.
            _updateRequiredInteractor.Initialize(this);
        }
    }
}
