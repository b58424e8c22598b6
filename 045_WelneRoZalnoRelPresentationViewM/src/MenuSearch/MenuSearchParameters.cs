using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.MenuSearch
{
    /// <summary>
    /// Menu search parameters.
    /// </summary>
    public class MenuSearchParameters : Parameters
    {
        /// <summary>
        /// Bundle keys must stay stable because saved or recreated parameters are read back by
        /// them.
        /// </summary>
        private const string RestaurantIdBundleKey = "RestaurantId";
        private const string RestaurantInfoBundleKey = "RestaurantInfo";

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuSearchParameters"/> class.
        /// </summary>
        /// <param name="restaurantId">Restaurant identifier.</param>
        /// <param name="restaurantInfo">Restaurant information.</param>
        public MenuSearchParameters(long restaurantId, string restaurantInfo)
        {
            RestaurantId = restaurantId;
            RestaurantInfo = restaurantInfo;
        }

        /// <summary>
        /// Gets or sets the restaurant identifier.
        /// </summary>
        /// <value>The restaurant identifier.</value>
        public long RestaurantId
        {
            get
            {
                // Reads 0 when no id was stored.
                return Bundle.GetLong(0L, RestaurantIdBundleKey);
            }

            set
            {
                Bundle.SetLong(value, RestaurantIdBundleKey);
            }
        }

        /// <summary>
        /// Gets or sets the restaurant information.
        /// </summary>
        /// <value>The restaurant information.</value>
        public string RestaurantInfo
        {
            get
            {
                // Reads null when no info was stored.
                return Bundle.GetString(null, RestaurantInfoBundleKey);
            }

            set
            {
                Bundle.SetString(value, RestaurantInfoBundleKey);
            }
        }

    }
}
