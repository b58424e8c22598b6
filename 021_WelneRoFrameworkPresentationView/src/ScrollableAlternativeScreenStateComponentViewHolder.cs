/*
 * Binds a ScrollableAlternativeScreenStateComponent by passing the view model on to a holder for
 * the inner component, created once in the constructor.
 */
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views;

public class ScrollableAlternativeScreenStateComponentViewHolder :
    ViewHolderBase<ScrollableAlternativeScreenStateComponent, AlternativeScreenStateComponentViewModel>
{
    public ScrollableAlternativeScreenStateComponentViewHolder(ScrollableAlternativeScreenStateComponent view)
        : base(view)
    {
        // The inner holder wraps the component found in the scroll view, so the scroll view's
        // constructor must already have run Initialize.
        AlternativeScreenStateComponentViewHolder = new AlternativeScreenStateComponentViewHolder(View.AlternativeScreenStateComponentView);
    }

    public AlternativeScreenStateComponentViewHolder AlternativeScreenStateComponentViewHolder { get; }

    public override void SetViewModel(AlternativeScreenStateComponentViewModel viewModel)
    {
        base.SetViewModel(viewModel);

        // The base holder is given the view model first, then the same instance is passed to the
        // inner holder.
        AlternativeScreenStateComponentViewHolder.SetViewModel(viewModel);
    }
}
