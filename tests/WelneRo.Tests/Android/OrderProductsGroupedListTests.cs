/*
 * Checks that a combo bundle added as a group to OrderProductsViewModel's grouped items is shown
 * by OrderProductsRecyclerAdapter with a header row. The header's name and heart icon follow the
 * bundle's view model, and clicking the heart reaches the bundle's favorite callback. The test
 * hosts the adapter in a RecyclerView with a linear layout manager and binds its grouped-items
 * binding to OrderProductItems. It then adds the group and reads the view holder at position 0.
 * ToggleFavorite records the item it receives, which is how the click is observed.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using Xunit;

namespace WelneRo.Tests.Android
{
    public class OrderProductsGroupedListTests
    {
        /// <summary>
        /// Set only by ToggleFavorite and null until the heart is clicked, so the final Assert.Same
        /// fails if the click never reaches the callback.
        /// </summary>
        private IOrderProductItemViewModel _toggled;

        /// <summary>
        /// Passed as the last argument of ComboBundleItemViewModel.Create; it completes
        /// synchronously, so its effect is visible right after PerformClick returns.
        /// </summary>
        private Task ToggleFavorite(IOrderProductItemViewModel item)
        {
            _toggled = item;
            return Task.CompletedTask;
        }

        [Fact]
        public void ComboBundleSectionHeaderFollowsItsViewModelAndTheHeartRunsTheToggle()
        {
            var context = new Activity();
            var recyclerView = new RecyclerView(context);
            recyclerView.SetLayoutManager(new LinearLayoutManager(context));
            var orderProducts = OrderProductsViewModel.CreateReadonlyInstance(false);
            var adapter = new OrderProductsRecyclerAdapter(orderProducts, recyclerView);
            recyclerView.SetAdapter(adapter);

            // The binding is applied while OrderProductItems is still empty, so a row exists at
            // position 0 only if the adapter follows changes made to the collection after binding.
            var bindingSet = new BindingSet<OrderProductsViewModel>(orderProducts);
            bindingSet.Bind(adapter).For(v => v.GroupedItemsBinding()).To(vm => vm.OrderProductItems);
            bindingSet.Apply();

            // The three empty lambdas fill the other callbacks; the header text asserted below is
            // the OrderProduct's Name, not the "Lunch" first argument.
            var bundle = ComboBundleItemViewModel.Create(
                "Lunch", ComboBundleType.Default, new OrderProduct { ProductId = "p1", Name = "Lunch box", TotalCost = 9.5 },
                item => { }, item => { }, item => { }, ToggleFavorite);
            orderProducts.OrderProductItems.Add(new GroupingObservableCollection(bundle));

            // The section's header row is the bundle's header layout, inflated through the stand-in.
            var header = recyclerView.FindViewHolderForAdapterPosition(0).ItemView;
            var name = header.FindViewById<TextView>(Resource.Id.basket_combo_bundle_header_name_text_view);
            var heart = header.FindViewById<ImageButton>(Resource.Id.basket_combo_bundle_header_favorite_button);
            Assert.Equal("Lunch box", name.Text);
            Assert.Equal(Resource.Drawable.ic_favorite_empty_24, heart.ImageResourceId);

            // Changing the view model after binding must swap the drawable with no new bind call,
            // so the header has to listen to IsFavorite.
            bundle.IsFavorite = true;
            Assert.Equal(Resource.Drawable.ic_favorite_filled_24, heart.ImageResourceId);

            heart.PerformClick();
            Assert.Same(bundle, _toggled);
        }
    }
}
