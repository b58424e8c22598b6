/*
 * Binds a quick-customization cell for an included item. The name and cost-and-calories texts
 * follow the view model, and tapping either the image button or the name runs CustomizeCommand.
 * CustomizationActionKind drives two views at once: a converter picks the button's image from it,
 * and a mask view appears only when the kind carries the Add flag.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization;
using WelneRo.BrilaRex.Droid.ValueConverters;
using Android.Views;
using Android.Widget;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationQuick
{
    public class QuickIncludedProductCustomizationItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, QuickProductCustomizationItemViewModel>
    {
        public QuickIncludedProductCustomizationItemCellViewHolder(View itemView) : base(itemView)
        {
            CustomizeImageButton = itemView.FindViewById<ImageButton>(2131296540);
            NameTextView = itemView.FindViewById<TextView>(2131296542);
            InfoTextView = itemView.FindViewById<TextView>(2131296541);
            MaskView = itemView.FindViewById<View>(2131296544);
        }

        private ImageButton CustomizeImageButton { get; set; }
        private TextView NameTextView { get; set; }
        private TextView InfoTextView { get; set; }
        private View MaskView { get; set; }

        public override void Bind(BindingSet<QuickProductCustomizationItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            // The button and the name text are both bound to the same command, so either tap has
            // the same effect.
            bindingSet.Bind(CustomizeImageButton).For(v => v.ClickBinding(false)).To(vm => vm.CustomizeCommand);
            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(NameTextView).For(v => v.ClickBinding(false)).To(vm => vm.CustomizeCommand);
            bindingSet.Bind(InfoTextView).For(v => v.TextBinding()).To(vm => vm.CostAndCaloriesText);
            bindingSet.Bind(CustomizeImageButton).For(v => v.SetImageResourceBinding()).To(vm => vm.CustomizationActionKind)
                      .WithConversion<CustomizationActionKindImageValueConverter>();
            bindingSet.Bind(MaskView).For(v => v.GenericOneWayBinding<View, CustomizationActionKind>((mask, customization) =>
            {
                // HasFlag tests only the Add bit, so any kind whose value includes Add shows the
                // mask, even when other bits are set. A kind without Add sets the mask to Gone.
                mask.Visibility = customization.HasFlag(CustomizationActionKind.Add) ? ViewStates.Visible : ViewStates.Gone;
            })).To(vm => vm.CustomizationActionKind);
        }
    }
}
