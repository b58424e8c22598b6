/*
 * Draws one step of the horizontal step selector. Bind links the row's number, name, route
 * connectors, product image and accessibility info to a StepSelectorItemViewModel. Completion and
 * selection state reach SetCompletionState and SetSelectionState through custom bindings. The two
 * methods share the IsCompleted flag. While a step is completed, selection changes are ignored, so
 * the completed look (image shown, name in active color) wins over selection styling.
 */
namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.Extended;

using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using FFImageLoading.Extensions;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Droid.Views.Shared.Controls.ImageViews;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector;

public class ExtendedStepSelectorItemViewHolder : RecyclerViewBindableItemViewHolder<StepSelectorViewModel, StepSelectorItemViewModel>
{
    public ExtendedStepSelectorItemViewHolder(View view)
        : base(view)
    {
        NumberTextView = view.FindViewById<TextView>(Resource.Id.itemTextView);
        NameTextView = view.FindViewById<TextView>(Resource.Id.itemNameTextView);
        LeftRouteImageView = view.FindViewById<ImageView>(Resource.Id.leftRouteImageView);
        RightRouteImageView = view.FindViewById<ImageView>(Resource.Id.rightRouteImageView);
        RoundedImageView = view.FindViewById<RoundedImageView>(Resource.Id.roundedImageView);
        // The border width is given as 2 dp and converted to pixels, so its thickness looks the
        // same on screens of different densities.
        RoundedImageView.BorderWidth = 2.DpToPixels();
        // The border always uses the active step color. The image only appears for completed
        // steps.
        RoundedImageView.BorderColor = new Color(ContextCompat.GetColor(ItemView.Context, Resource.Color.stepSelectorActiveColor));
    }

    private TextView NumberTextView { get; }

    private TextView NameTextView { get; }

    private ImageView LeftRouteImageView { get; }

    private ImageView RightRouteImageView { get; }

    private RoundedImageView RoundedImageView { get; }

    /// <summary>
    /// Holds the last value given to SetCompletionState. SetSelectionState reads it to decide
    /// whether to restyle the row.
    /// </summary>
    private bool IsCompleted { get; set; }

    public override void Bind(BindingSet<StepSelectorItemViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        // The holder binds to itself, so changes to IsCompleted and IsSelected call the public
        // state methods below.
        bindingSet
            .Bind(this)
            .For(v => v.SetCompletionStateBinding())
            .To(vm => vm!.IsCompleted);

        bindingSet
            .Bind(this)
            .For(v => v.SetSelectionStateBinding())
            .To(vm => vm!.IsSelected);

        bindingSet
            .Bind(NumberTextView)
            .For(v => v.TextAndTextChangedBinding())
            .To(vm => vm!.Number);

        bindingSet
            .Bind(NameTextView)
            .For(v => v.TextAndTextChangedBinding())
            .To(vm => vm!.Description);

        // Connector visibility goes through VisibleInvisibleValueConverter, turning the boolean
        // into a view state.
        bindingSet
            .Bind(LeftRouteImageView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm!.IsLeftRouteVisible)
            .WithConversion<VisibleInvisibleValueConverter>();

        bindingSet
            .Bind(RightRouteImageView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm!.IsRightRouteVisible)
            .WithConversion<VisibleInvisibleValueConverter>();

        bindingSet
            .Bind(RoundedImageView.ContentImageView)
            .For(v => v.ImagePathBinding())
            .To(vm => vm!.ProductImageUrl);

        // The accessibility descriptor is applied to the whole row, not to its child views.
        bindingSet
            .Bind(ItemView)
            .For(v => v.SetAccessibilityBinding())
            .To(vm => vm!.AccessibilityDecorator.ItemAccessibilityDescriptor);
    }

    /// <summary>
    /// Returns early for completed steps. Otherwise, selected means active background, next-active
    /// text color and a visible name. For example, isSelected false gives the inactive background,
    /// active-color text and a hidden name.
    /// </summary>
    public void SetSelectionState(bool isSelected)
    {
        if (IsCompleted)
        {
            return;
        }

        NumberTextView.SetBackgroundResource(isSelected
            ? Resource.Mipmap.bg_item_route_active
            : Resource.Mipmap.bg_item_route_inactive);

        NumberTextView.SetTextColor(
            new Color(ContextCompat.GetColor(ItemView.Context,
                isSelected
                    ? Resource.Color.stepSelectorNextActiveColor
                    : Resource.Color.stepSelectorActiveColor)));

        NameTextView.Visibility = isSelected ? ViewStates.Visible : ViewStates.Invisible;
    }

    public void SetActiveState(bool isSelected)
    {
    }

    /// <summary>
    /// When completed, the image replaces the number and the name is shown in the active color.
    /// When not completed, the number returns and the name is hidden. Selection styling is not
    /// reapplied here, so a selected step changing back to not completed keeps its name hidden
    /// until SetSelectionState runs again.
    /// </summary>
    public void SetCompletionState(bool isCompleted)
    {
        RoundedImageView.Visibility = isCompleted ? ViewStates.Visible : ViewStates.Invisible;
        NumberTextView.Visibility = isCompleted ? ViewStates.Invisible : ViewStates.Visible;
        NameTextView.Visibility = isCompleted ? ViewStates.Visible : ViewStates.Invisible;
        NameTextView.SetTextColor(
            new Color(ContextCompat.GetColor(ItemView.Context,
                isCompleted
                    ? Resource.Color.stepSelectorActiveColor
                    : Resource.Color.stepSelectorNextActiveColor)));

        // The flag is updated only after the views, and it gates every later SetSelectionState
        // call.
        IsCompleted = isCompleted;
    }
}
