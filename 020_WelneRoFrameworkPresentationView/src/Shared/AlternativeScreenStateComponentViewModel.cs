using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// A full-screen state shown instead of content (empty list, guest user): image, texts and up
    /// to two actions. An action that was never set does nothing when run.
    /// </summary>
    public class AlternativeScreenStateComponentViewModel : ViewModel
    {
        private Action _primaryAction;
        private Action _alternativeAction;

        public ImageDescriptor StateImage { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string ActionTitle { get; set; }

        public string AlternativeDescription { get; set; }

        public string AlternativeActionTitle { get; set; }

        public Command PrimaryCommand => CommandProvider.Get(() => _primaryAction?.Invoke());

        public Command AlternativeCommand => CommandProvider.Get(() => _alternativeAction?.Invoke());

        public void SetPrimaryAction(Action action)
        {
            _primaryAction = action;
        }

        public void SetAlternativeAction(Action action)
        {
            _alternativeAction = action;
        }
    }
}
