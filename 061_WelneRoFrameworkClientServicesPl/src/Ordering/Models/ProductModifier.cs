namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    /// <summary>
    /// Modifier chosen for a product, sent to the ordering service with its id and how many of it.
    /// </summary>
    public class ProductModifier : IProductModifier
    {
        /// <summary>
        ///     Gets or sets the modifier id.
        /// </summary>
        public string? ModifierId { get; set; }

        /// <summary>
        ///     Gets or sets quantity.
        /// </summary>
        public int Quantity { get; set; }
    }
}
