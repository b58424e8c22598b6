/*
 * Renders one tab cell of the recents-and-favorites tab strip from a
 * RecentsAndFavoritesModeItemViewModel. The title text comes from Title. IsSelected drives two
 * bindings: the visibility of the underline indicator and the title color.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public class RecentsAndFavoritesTabsItemViewHolder : RecyclerViewBindableItemViewHolder<object,
        RecentsAndFavoritesModeItemViewModel>
    {
        public RecentsAndFavoritesTabsItemViewHolder(View itemView) : base(itemView)
        {
            GroupTitleTextView =
                itemView.FindViewById<TextView>(Resource.Id.cell_recents_favorites_name_textview);
            IndicatorView = itemView.FindViewById<View>(Resource.Id.cell_recents_favorites_indicator_view);
        }

        private TextView GroupTitleTextView { get; }
        private View IndicatorView { get; }

        public override void Bind(BindingSet<RecentsAndFavoritesModeItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(GroupTitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // Invisible rather than Gone keeps the indicator's space, so selected and unselected
            // tabs stay the same height.
            bindingSet.Bind(IndicatorView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleInvisibleValueConverter>();

            // The color is resolved from the view's theme on every change. A selected tab gets the
            // primary color and any other tab gets the on-surface color, so switching tabs
            // recolors both the old and the new cell.
            bindingSet.Bind(GroupTitleTextView)
                .For(v => v.GenericOneWayBinding<TextView, bool>((view, isSelected) =>
                {
                    if (isSelected)
                    {
                        view.SetTextColor(view.Context.Theme.GetPrimaryColor());
                    }
                    else
                    {
                        view.SetTextColor(view.Context.Theme.GetOnSurfaceColor());
                    }
                }))
                .To(vm => vm.IsSelected);
        }
    }
}
