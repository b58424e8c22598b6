/*
 * Switches a cell's background drawable on a bound bool: true applies customize_cell_selected and
 * false applies customize_cell. Both states set a resource, so no update leaves the previous
 * background in place.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ViewCellBackgroundExtensions
    {
        public static TargetItemBinding<View, bool> CellSelectedBackgroundBinding(
            this IItemReference<View> view)
        {
            return new TargetItemOneWayCustomBinding<View, bool>(
                view,
                (v, selected) =>
                {
                    if(selected)
                        v.SetBackgroundResource(Resource.Drawable.customize_cell_selected);
                    else
                        v.SetBackgroundResource(Resource.Drawable.customize_cell);
                },
                () => "View");
        }   
    }
}
