/*
 * Checks RecentsAndFavoritesTabsRecyclerViewAdapter end to end. A RecyclerView with a linear
 * layout manager hosts the adapter, and a BindingSet connects the adapter's items binding and
 * item-clicked binding to a small TabsScreen view model. The test then reads the row inflated for
 * position 0. That row must show the tab's title, show its indicator only while the item's
 * IsSelected is true, and on click run SelectCommand with that row's item, which TabsScreen stores
 * in Selected.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using Xunit;

namespace WelneRo.Tests.Android
{
    public class RecentsAndFavoritesTabsTests
    {
        /// <summary>The list's side of the screen: its tabs and what a tapped tab selects.</summary>
        private sealed class TabsScreen : ViewModel
        {
            public TabsScreen(params RecentsAndFavoritesModeItemViewModel[] items)
            {
                Items = new ObservableCollection<RecentsAndFavoritesModeItemViewModel>(items);
                SelectCommand = new RelayCommand<RecentsAndFavoritesModeItemViewModel>(nameof(SelectCommand), item => Selected = item);
            }

            public ObservableCollection<RecentsAndFavoritesModeItemViewModel> Items { get; }

            public Command<RecentsAndFavoritesModeItemViewModel> SelectCommand { get; }

            /// <summary>
            /// The private setter means only SelectCommand changes it; it stays null until a tab is
            /// tapped.
            /// </summary>
            public RecentsAndFavoritesModeItemViewModel Selected { get; private set; }
        }

        [Fact]
        public void TabRowFollowsItsViewModelAndATapRunsTheCommand()
        {
            var context = new Activity();
            var recyclerView = new RecyclerView(context);
            recyclerView.SetLayoutManager(new LinearLayoutManager(context));
            var adapter = new RecentsAndFavoritesTabsRecyclerViewAdapter(recyclerView);
            recyclerView.SetAdapter(adapter);
            // The screen's only item, so the row at adapter position 0 is this tab.
            var favorites = RecentsAndFavoritesModeItemViewModel.Create(RecentsAndFavoritesModeItemType.Favorites, "Favorites", false);
            var screen = new TabsScreen(favorites);

            var bindingSet = new BindingSet<TabsScreen>(screen);
            bindingSet.Bind(adapter).For(v => v.ItemsBinding()).To(vm => vm.Items);
            bindingSet.Bind(adapter).For(v => v.ItemClickedBinding()).To(vm => vm.SelectCommand);
            bindingSet.Apply();

            // The row is the adapter's layout, inflated through the stand-in and bound to its item.
            var row = recyclerView.FindViewHolderForAdapterPosition(0).ItemView;
            var title = row.FindViewById<TextView>(Resource.Id.cell_recents_favorites_name_textview);
            var indicator = row.FindViewById(Resource.Id.cell_recents_favorites_indicator_view);
            Assert.Equal("Favorites", title.Text);
            // Invisible rather than Gone: the indicator keeps its space in the row while hidden.
            Assert.Equal(ViewStates.Invisible, indicator.Visibility);

            // Flipping IsSelected after binding must update the existing row in place, with no new
            // bind call.
            favorites.IsSelected = true;
            Assert.Equal(ViewStates.Visible, indicator.Visibility);

            // The click goes to the whole item view, not the title, and must reach SelectCommand
            // through the item-clicked binding.
            row.PerformClick();
            Assert.Same(favorites, screen.Selected);
        }
    }
}
