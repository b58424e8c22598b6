/*
 * Shows one available reward as a RecyclerView row and forwards its button taps to the list-level
 * view model. The constructor looks up the child views once and hooks the click handler, and Bind
 * then links them to the row's item view model. IsApplied drives both the selection indicator's
 * visibility and, through SetAppliedStyle, the title colour and button text. A click passes the
 * currently bound Item to ItemsContext.SelectRewardCommand.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Order;

namespace WelneRo.Mitenex.Droid.Views.Order;

public class AvailableRewardsItemViewHolder : RecyclerViewBindableItemViewHolder<AvailableRewardsViewModel, AvailableRewardItemViewModel>
{
    public AvailableRewardsItemViewHolder(View itemView) : base(itemView)
    {
        SelectionIndicatorImageView = itemView.FindViewById<ImageView>(Resource.Id.selection_indicator);
        TitleTextView = itemView.FindViewById<TextView>(Resource.Id.title);
        DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.description);
        SelectButton = itemView.FindViewById<Button>(Resource.Id.select_button);
        // Subscribed once per holder in the constructor, not in Bind, so reusing the holder for
        // other items does not stack click handlers.
        SelectButton.ClickWeakSubscribe(SelectButton_Click);
    }

    public ImageView SelectionIndicatorImageView { get; private set; }
    public TextView TitleTextView { get; private set; }
    public TextView DescriptionTextView { get; private set; }
    public Button SelectButton { get; private set; }

    public override void Bind(BindingSet<AvailableRewardItemViewModel> bindingSet)
    {
        base.Bind(bindingSet);
        bindingSet.Bind(TitleTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Title);

        bindingSet.Bind(DescriptionTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Description);

        // The same Description value also sets visibility, going through
        // VisibleGoneValueConverter.
        bindingSet.Bind(DescriptionTextView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.Description)
            .WithConversion<VisibleGoneValueConverter>();

        bindingSet.Bind(SelectionIndicatorImageView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.IsApplied)
            .WithConversion<VisibleGoneValueConverter>();

        // Binds to the holder itself because the applied style changes two views; the lambda's
        // sizeView parameter is this holder.
        bindingSet.Bind(this)
            .For(v => v.GenericOneWayBinding<AvailableRewardsItemViewHolder, bool>((sizeView, isApplied) =>
            {
                sizeView.SetAppliedStyle(isApplied);
            }))
            .To(vm => vm.IsApplied);

        bindingSet.Bind(ItemView)
            .For(v => v.SetAccessibilityBinding())
            .To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);
    }

    private void SelectButton_Click(object sender, System.EventArgs e)
    {
        // The same command receives the item whether the button reads as select or removal.
        ItemsContext.SelectRewardCommand.Execute(Item);
    }

    public void SetAppliedStyle(bool isApplied)
    {
        // With isApplied true, the title turns mitenex_red and the button shows the removal title;
        // with false, dark gray 4 and the normal title.
        TitleTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(ItemView.Context, isApplied ? Resource.Color.mitenex_red : Resource.Color.mitenex_dark_gray_4)));
        SelectButton.SetText(isApplied ? Resource.String.available_reward_removal_btn_title : Resource.String.available_reward_button_title);
    }
}
