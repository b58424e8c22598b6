/*
 * Displays a single action button as a section header or footer row of a tacos list: the
 * constructor finds the button once, and Bind ties its label, icon and click to the row's view
 * model.
 */
#region

using Android.Views;
using Android.Widget;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;
using WelneRo.Mitenex.Droid.ValueConverters;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

#endregion

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Tacos
{
    public class TacosProductGroupActionViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<TacosViewModel, TacosProductGroupActionViewModel>
    {
        public TacosProductGroupActionViewHolder(View itemView) : base(itemView)
        {
            ActionButton = itemView.FindViewById<FrameworkButton>(Resource.Id.actionTextView);
        }

         private FrameworkButton ActionButton { get; set; }

        public override void Bind(BindingSet<TacosProductGroupActionViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each binding holds the button weakly, so the binding set does not by itself keep a
            // recycled or released view alive.
            bindingSet.Bind(ActionButton, ItemReferenceType.Weak).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(ActionButton, ItemReferenceType.Weak).For(v => v.SetCompoundDrawablesWithIntrinsicBoundsBinding()).To(vm => vm.ImagePath).WithConversion<ImageValueConverter>();
            bindingSet.Bind(ActionButton, ItemReferenceType.Weak).For(v => v.ClickBinding()).To(vm => vm.RaiseActionCommand);
        }
    }
}
