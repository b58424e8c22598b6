/*
 * View holder for one fee row. It finds the name, description and amount text views once and binds
 * each to the matching property of FeeDetailsItemViewModel.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Presentation.Shared.FeeDetails;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Dialogs.FeeDetails;

public sealed class FeeDetailsItemViewHolder : RecyclerViewBindableItemViewHolder<FeeDetailsViewModel,
    FeeDetailsItemViewModel>
{
    /// <summary>
    /// The views are found once per holder rather than on every bind, so recycled rows reuse them.
    /// </summary>
    public FeeDetailsItemViewHolder(View itemView) : base(itemView)
    {
        NameTextView = itemView.FindViewById<TextView>(Resource.Id.nameTextView).NotNull();
        DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.descriptionTextView).NotNull();
        AmountTextView = itemView.FindViewById<TextView>(Resource.Id.amountTextView).NotNull();
    }

    private TextView NameTextView { get; }
    private TextView DescriptionTextView { get; }
    private TextView AmountTextView { get; }
    
    /// <summary>
    /// The amount view shows AmountText as the item view model supplies it, and the holder does no
    /// formatting of its own.
    /// </summary>
    public override void Bind(BindingSet<FeeDetailsItemViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet
            .Bind(NameTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Name);

        bindingSet
            .Bind(DescriptionTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Description);

        bindingSet
            .Bind(AmountTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.AmountText);
    }
}
