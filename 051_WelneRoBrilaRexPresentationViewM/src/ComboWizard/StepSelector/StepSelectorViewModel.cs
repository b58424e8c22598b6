/*
 * Coordinates the step bar. It holds the ordered Steps, tracks one selected step and one active
 * step, and passes the user's step choices to a callback held weakly. SetupSteps replaces the
 * list. UpdateSelectedStep moves the selection flag and, after a short pause, asks the view to
 * show that step's index through DisplayCurrentStepInteraction. UpdateActiveStep moves the active
 * flag. SelectStepCommand passes a step on only when it is active and the callback's target is
 * still alive.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector
{
    public class StepSelectorViewModel : ViewModel
    {
        /// <summary>
        /// Held weakly, so this viewmodel does not keep the callback's target alive.
        /// </summary>
        private readonly WeakFunc<StepSelectorItemViewModel, Task> _selectStepWeakFunc;
        private StepSelectorItemViewModel _selectedStep;
        private StepSelectorItemViewModel _activeStep;

        public Interaction<int> DisplayCurrentStepInteraction { get; } = new Interaction<int>();

        public StepSelectorViewModel(Func<StepSelectorItemViewModel, Task> selectStepWeakFunc)
        {
            _selectStepWeakFunc = new WeakFunc<StepSelectorItemViewModel, Task>(selectStepWeakFunc);
        }

        public Command<StepSelectorItemViewModel> SelectStepCommand => CommandProvider.Get<StepSelectorItemViewModel>(SelectStep);

        public ObservableCollection<StepSelectorItemViewModel> Steps { get; } = new ObservableCollection<StepSelectorItemViewModel>();

        public StepSelectorItemViewModel SelectedStep
        {
            get => _selectedStep;
            private set
            {
                if (Equals(_selectedStep, value))
                {
                    return;
                }

                _selectedStep = value;
                RaisePropertyChanged(nameof(SelectedStep));
            }
        }

        public StepSelectorItemViewModel ActiveStep
        {
            get => _activeStep;
            private set
            {
                if (Equals(_activeStep, value))
                {
                    return;
                }

                _activeStep = value;
                RaisePropertyChanged(nameof(ActiveStep));
            }
        }

        private void SelectStep(StepSelectorItemViewModel step)
        {
            // An inactive step, or a callback whose target has been collected, makes the command
            // do nothing.
            if (!step.IsActive || !_selectStepWeakFunc.TryGetTarget(out var target))
            {
                return;
            }

            _selectStepWeakFunc?.Invoke(target, step);
        }

        public void SetupSteps(System.Collections.Generic.IList<StepSelectorItemViewModel> steps)
        {
            // Clearing first makes this a replacement rather than an append. SelectedStep and
            // ActiveStep are left as they were.
            Steps.Clear();
            Steps.AddRange(steps);
        }

        public async void UpdateSelectedStep(StepSelectorItemViewModel stepItem)
        {
            // Only the first step flagged as selected is cleared before the new one is flagged.
            var selectedItem = Steps.FirstOrDefault(item => item.IsSelected);
            if (selectedItem != null)
            {
                selectedItem.IsSelected = false;
            }

            stepItem.IsSelected = true;
            SelectedStep = stepItem;
            // The display request is raised 50 ms after the selection flags and SelectedStep
            // change.
            await Task.Delay(50);

            // A step that is not in Steps produces index -1.
            DisplayCurrentStepInteraction.RaiseRequested(Steps.IndexOf(stepItem));
        }

        public void UpdateActiveStep(StepSelectorItemViewModel stepItem)
        {
            // Only the first active step is asked to deactivate, and a completed step ignores that
            // request. For example, if step 1 is completed and step 2 is active, calling this for
            // step 3 leaves step 2 active as well.
            var selectedItem = Steps.FirstOrDefault(item => item.IsActive);
            if (selectedItem != null)
            {
                selectedItem.SetActiveState(false);
            }

            stepItem.SetActiveState(true);
            // ActiveStep is assigned even when stepItem is completed and SetActiveState left it
            // unchanged.
            ActiveStep = stepItem;
        }
    }
}
