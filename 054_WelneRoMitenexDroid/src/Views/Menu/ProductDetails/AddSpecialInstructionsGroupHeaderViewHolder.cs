/*
 * Shows the special-instructions input as a section header in the product details list. The
 * constructor finds the header's text input layout once and wraps it in a
 * FrameworkTextInputLayoutViewHolder. Bind then binds that wrapper to SpecialInstructionsViewModel
 * on the screen's IProductDetailsViewModel, not to the header's own item view model.
 */
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using static Android.Views.ViewGroup;
using WelneRo.Mitenex.Presentation.ViewModels;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    public class AddSpecialInstructionsGroupHeaderViewHolder :
        RecyclerViewBindableSectionHeaderFooterViewHolder<IProductDetailsViewModel, AddSpecialInstructionsGroupHeaderViewModel>
    {
        private FrameworkTextInputLayoutViewHolder AddSpecialInstructionsTextInputLayoutViewHolder { get; }
        public AddSpecialInstructionsGroupHeaderViewHolder(View view) :
            base(view)
        {
            // Assigned once per holder and reused each time the header is rebound, so the header
            // layout must contain add_special_instructions_text_input_layout.
            AddSpecialInstructionsTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(
                view.FindViewById<FrameworkTextInputLayout>(
                    Resource.Id.add_special_instructions_text_input_layout));
        }

        public override void Bind(BindingSet<IProductDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(AddSpecialInstructionsTextInputLayoutViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.SpecialInstructionsViewModel);
        }
    }
}
