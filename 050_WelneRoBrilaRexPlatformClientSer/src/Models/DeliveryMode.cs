namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the constants of the product delivery modes.
    /// </summary>
    public static class DeliveryMode
    {
        /// <summary>
        /// Product delivery mode: <c>In-Store Pickup</c>.
        /// </summary>
        public const string PickUp = @"PickUp";

        /// <summary>
        /// Product delivery mode: <c>Curbside</c>.
        /// </summary>
        public const string Curbside = @"Curbside";

        /// <summary>
        /// Product delivery mode: <c>Drive-Thru</c>.
        /// </summary>
        public const string DriveThru = @"DriveThru";

        /// <summary>
        /// Product delivery mode: <c>Dispatch</c>.
        /// </summary>
        public const string Dispatch = @"Dispatch";

        /// <summary>
        /// Product delivery mode: <c>Delivery</c>.
        /// </summary>
        public const string Delivery = @"Delivery";

        /// <summary>
        /// Product delivery mode: <c>Table Side</c>.
        /// </summary>
        public const string TableSide = @"TableSide";

        /// <summary>
        /// Product delivery mode: <c>Unspecified</c>.
        /// </summary>
        public const string Unspecified = @"Unspecified";
    }
}
