namespace WelneRo.Framework.Presentation.Views.Locations.OrderType
{
    /// <summary>
    /// The list of possible images for order type selector.
    /// </summary>
    public static class OrderTypeImage
    {
        /// <summary>
        /// Each value is an image resource key and must match a resource name in each platform
        /// project.
        /// </summary>
        public const string PickupOrderTypeImage = "PickupOrderTypeImage";
        public const string DeliveryOrderTypeImage = "DeliveryOrderTypeImage";
        public const string TableSideOrderTypeImage = "TableSideOrderTypeImage";
    }
}
