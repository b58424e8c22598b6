/*
 * Shows or collapses the menu list's allergen requirements text depending on whether the menu is
 * available.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;

namespace WelneRo.BrilaRex.Droid.Views.Menu
{
    public class MenuItemFooterViewHolder : RecyclerViewBindableItemViewHolder<MenuViewModel, MenuFooterItemViewModel>
    {
        private TextView _allergentRequirements;

        public MenuItemFooterViewHolder(View itemView) : base(itemView)
        {
            _allergentRequirements = itemView.FindViewById<TextView>(Resource.Id.allergentRequirements);
        }

        /// <summary>
        /// This overload receives the MenuViewModel, the holder's first type argument, and not the
        /// footer item. Visibility therefore follows IsMenuAvailable on that model, converted
        /// through VisibleGoneValueConverter.
        /// </summary>
        public override void Bind(BindingSet<MenuViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_allergentRequirements)
            .For(x => x.VisibilityBinding())
                .To(vm => vm.IsMenuAvailable)
                .WithConversion(new VisibleGoneValueConverter());
        }
    }
}
