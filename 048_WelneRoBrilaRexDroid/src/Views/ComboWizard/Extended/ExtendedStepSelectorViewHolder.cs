/*
 * Wraps the step selector section in a horizontal RecyclerView that uses
 * ExtendedStepSelectorAdapter. Bind feeds the view model's Steps into the adapter and sends item
 * clicks to SelectStepCommand. SetViewModel also hands the view model to the adapter as
 * ItemsContext for the row holders.
 */
namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.Extended;

using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector;

public class ExtendedStepSelectorViewHolder : ViewHolderBase<View, StepSelectorViewModel>
{
    public ExtendedStepSelectorViewHolder(View view)
        : base(view)
    {
        StepsRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.stepSelectorRecyclerView);
        StepsAdapter = new ExtendedStepSelectorAdapter(StepsRecyclerView);

        StepsRecyclerView.SetAdapter(StepsAdapter);
        // The layout is horizontal and not reversed, so steps run left to right in list order.
        StepsRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Horizontal, false));
    }

    private ExtendedStepSelectorAdapter StepsAdapter { get; }

    public RecyclerView StepsRecyclerView { get; }

    public override void Bind(BindingSet<StepSelectorViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet
            .Bind(StepsAdapter)
            .For(v => v.ItemsBinding())
            .To(vm => vm!.Steps);

        bindingSet
            .Bind(StepsAdapter)
            .For(v => v.ItemClickedBinding())
            .To(vm => vm!.SelectStepCommand);
    }

    public override void SetViewModel(StepSelectorViewModel viewModel)
    {
        base.SetViewModel(viewModel);

        // This runs after base.SetViewModel, which is where ViewModel takes the new value before
        // the adapter receives it.
        StepsAdapter.ItemsContext = ViewModel;
    }
}
