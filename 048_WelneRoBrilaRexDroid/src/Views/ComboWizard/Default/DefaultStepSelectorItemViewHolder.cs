/*
 * Draws one step of the wizard's step list. Bind maps the item's IsCompleted, IsActive and
 * IsSelected flags onto the three Set…State methods, and its number, description and accessibility
 * data onto the views. Each state method changes only its own views: the underline for selection,
 * the number background and the text colors for activity, and the selector image for completion.
 * Because these do not overlap, the three flags can change in any order.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector;
using WelneRo.BrilaRex.Droid.Bindings;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.Default
{
    public class DefaultStepSelectorItemViewHolder : RecyclerViewBindableItemViewHolder<StepSelectorViewModel, StepSelectorItemViewModel>
    {
        public DefaultStepSelectorItemViewHolder(View view)
            : base(view)
        {
            NumberTextView = view.FindViewById<TextView>(Resource.Id.number);
            NameTextView = view.FindViewById<TextView>(Resource.Id.name);
            SelectorImageView = view.FindViewById<ImageView>(Resource.Id.selector);
            UnderlineView = view.FindViewById(Resource.Id.underline);
        }

        private TextView NumberTextView { get; }

        private TextView NameTextView { get; }

        private ImageView SelectorImageView { get; }

        private View UnderlineView { get; }

        public override void Bind(BindingSet<StepSelectorItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Binding to `this` routes each flag through a method below instead of to a single
            // view property.
            bindingSet.Bind(this).For(v => v.SetCompletionStateBinding()).To(vm => vm.IsCompleted);
            bindingSet.Bind(this).For(v => v.SetActiveStateBinding()).To(vm => vm.IsActive);
            bindingSet.Bind(this).For(v => v.SetSelectionStateBinding()).To(vm => vm.IsSelected);

            bindingSet.Bind(NumberTextView).For(v => v.TextAndTextChangedBinding()).To(vm => vm.Number);
            bindingSet.Bind(NameTextView).For(v => v.TextAndTextChangedBinding()).To(vm => vm.Description);
            bindingSet.Bind(ItemView).For(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);
        }

        public void SetSelectionState(bool isSelected)
        {
            // Invisible, unlike Gone, keeps the underline's space in the layout, so the row's size
            // does not change when selection toggles.
            UnderlineView.Visibility = isSelected ? ViewStates.Visible : ViewStates.Invisible;
        }

        public void SetActiveState(bool isActive)
        {
            NumberTextView.SetBackgroundResource(isActive ? Resource.Drawable.default_combo_wizard_step_selector_number_active_background : Resource.Drawable.default_combo_wizard_step_selector_number_inactive_background);
            // ContextCompat.GetColor resolves the color resource to an ARGB int for the item's
            // context, which is then wrapped in a Color for SetTextColor.
            NumberTextView.SetTextColor(new Color(ContextCompat.GetColor(ItemView.Context, isActive ? Resource.Color.alabaster : Resource.Color.silver)));
            NameTextView.SetTextColor(new Color(ContextCompat.GetColor(ItemView.Context, isActive ? Resource.Color.saddle_brown : Resource.Color.silver)));
        }

        public void SetCompletionState(bool isCompleted)
        {
            // Invisible rather than Gone, so completing a step does not shift the row's other
            // views.
            SelectorImageView.Visibility = isCompleted ? ViewStates.Visible : ViewStates.Invisible;
        }
    }
}
