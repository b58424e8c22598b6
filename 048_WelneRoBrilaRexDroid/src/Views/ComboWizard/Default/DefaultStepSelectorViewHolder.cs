/*
 * Holds the horizontal step list. The constructor wires the RecyclerView to a
 * DefaultStepSelectorAdapter and a horizontal LinearLayoutManager. SetViewModel gives the adapter
 * the view model as its items context and subscribes to the request to show the current step. Bind
 * feeds the Steps collection and the SelectStepCommand to the adapter.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector;
using WelneRo.Framework.Views;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.Default
{
    public class DefaultStepSelectorViewHolder : ViewHolderBase<View, StepSelectorViewModel>
    {
        public DefaultStepSelectorViewHolder(View view)
            : base(view)
        {
            StepsRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.steps);
            StepsAdapter = new DefaultStepSelectorAdapter(StepsRecyclerView);
            StepsRecyclerView.SetAdapter(StepsAdapter);
            StepsRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Horizontal, false));
        }

        private DefaultStepSelectorAdapter StepsAdapter { get; }

        public RecyclerView StepsRecyclerView { get; }

        public override void SetViewModel(StepSelectorViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            StepsAdapter.ItemsContext = ViewModel;

            // A weak subscription means the view model's interaction does not hold this holder
            // alive through the handler.
            ViewModel.DisplayCurrentStepInteraction.RequestedWeakSubscribe(DisplayCurrentStep_Requested);
        }

        public override void Bind(BindingSet<StepSelectorViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(StepsAdapter).For(v => v.ItemsBinding()).To(vm => vm.Steps);
            bindingSet.Bind(StepsAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.SelectStepCommand);
        }

        private void DisplayCurrentStep_Requested(object sender, FlexiMvvm.ViewModels.InteractionRequestedEventArgs<int> e)
        {
            if (StepsRecyclerView.IsAlive())
            {
                // Scrolls two positions past the requested step; for example, a request of 3
                // scrolls to position 5.
                var index = e.Request + 2;
                StepsRecyclerView.SmoothScrollToPosition(index);
            }
        }
    }
}
