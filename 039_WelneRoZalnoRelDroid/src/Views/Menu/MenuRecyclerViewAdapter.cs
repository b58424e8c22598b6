/*
 * Picks a row view for each item in the menu list. MenuItemViewModel items get view type 1 and are
 * inflated from the menu_item layout into a MenuItemViewHolder. Any other item gets an empty
 * holder whose view is gone.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Menu
{
    public class MenuRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        private const int MenuItemViewType = 1;

        public MenuRecyclerViewAdapter(RecyclerView recyclerView) 
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case MenuItemViewType:
                {
                    // With attachToRoot false, the RecyclerView attaches the row itself, while
                    // parent still supplies the layout parameters.
                    var itemView = layoutInflater.Inflate(Resource.Layout.menu_item, parent, false);
                    return new MenuItemViewHolder(itemView);
                }

                default:
                {
                    // This is a bare view set to Gone, so items of any unknown type take no space
                    // in the list.
                    var itemView = new View(parent.Context)
                    {
                        Visibility = ViewStates.Gone
                    };

                    return new RecyclerViewObservableEmptyViewHolder(itemView);
                }
            }
        }
        
        /// <summary>
        /// The choice is made on the item's runtime type. Any item that is not a MenuItemViewModel
        /// takes the base class's type, which reaches the default branch above unless it equals 1.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case MenuItemViewModel _:
                    return MenuItemViewType;

                default:
                    return base.OnGetItemViewType(item);
            }
        }
    }
}
