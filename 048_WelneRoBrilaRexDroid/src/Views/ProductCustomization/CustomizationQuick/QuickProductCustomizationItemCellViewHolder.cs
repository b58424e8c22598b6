/*
 * Binds a quick-customization item row built around a check box. Its checked state follows
 * IsChecked, its button drawable depends on IsSingleOption, and tapping either the check box or
 * the name text runs CustomizeCommand. The info text shows CostAndCaloriesText.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization;
using Android.Views;
using Android.Widget;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationQuick
{
    public class QuickProductCustomizationItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, QuickProductCustomizationItemViewModel>
    {
        public QuickProductCustomizationItemCellViewHolder(View itemView) : base(itemView)
        {
            CheckBox = itemView.FindViewById<CheckBox>(2131296538);
            NameTextView = itemView.FindViewById<TextView>(2131296545);
            InfoTextView = itemView.FindViewById<TextView>(2131296543);
        }

        private CheckBox CheckBox { get; set; }
        private TextView NameTextView { get; set; }
        private TextView InfoTextView { get; set; }

        public override void Bind(BindingSet<QuickProductCustomizationItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(CheckBox).For(v => v.CheckedBinding()).To(vm => vm.IsChecked);
            // Tapping the box runs CustomizeCommand. The box's shown state comes from IsChecked
            // through the binding above.
            bindingSet.Bind(CheckBox).For(v => v.ClickBinding(false)).To(vm => vm.CustomizeCommand);
            bindingSet.Bind(CheckBox).For(v => v.GenericOneWayBinding<CheckBox, bool>((checkbox, isSingleOption) =>
            {
                // Chooses one of two drawables for the check box: the first when IsSingleOption is
                // true and the second when it is false. The drawable is applied again each time
                // IsSingleOption changes.
                checkbox.SetButtonDrawable(isSingleOption ? 2131165574 : 2131165315);
            })).To(vm => vm.IsSingleOption);
            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(NameTextView).For(v => v.ClickBinding(false)).To(vm => vm.CustomizeCommand);
            bindingSet.Bind(InfoTextView).For(v => v.TextBinding()).To(vm => vm.CostAndCaloriesText);
        }
    }
}
