/*
 * Section header holder for the store list that binds its header text view to the Title of the
 * LocationsGroup it represents. The adapter builds it from the location_list_header layout,
 * inflated with the screen's theme.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;

namespace WelneRo.ZalnoRel.Droid.Views.Map.LocationsScreen
{
    public class StoreInfoHeaderCellViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, LocationsGroup>
    {
        private TextView _titleTextView;

        public StoreInfoHeaderCellViewHolder(View itemView) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.StoreListHeaderTextView);
        }

        public override void Bind(BindingSet<LocationsGroup> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_titleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);
        }
    }
}
