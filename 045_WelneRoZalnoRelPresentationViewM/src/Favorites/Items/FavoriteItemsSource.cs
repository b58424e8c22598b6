namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items
{
    /// <summary>
    /// Favorite item source such as recent orders, favorites or featured products
    /// </summary>
    public enum FavoriteItemsSource
    {
        /// <summary>
        /// Each value names the list a favorite item was taken from.
        /// </summary>
        FavoriteProducts, RecentOrders, FeaturedProducts
    }
}
