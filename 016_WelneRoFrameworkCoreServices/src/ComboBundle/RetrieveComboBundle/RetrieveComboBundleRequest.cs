namespace WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle
{
    /// <summary>
    /// Combo bundle retrieve request.
    /// </summary>
    public class RetrieveComboBundleRequest
    {
        /// <summary>
        /// Combo bundle request.
        /// </summary>
        /// <param name="locationId">Store id.</param>
        /// <param name="bundleTypeId">Extra combo bundle type id.</param>
        /// <param name="cartBundleId">Existent combo bundle item id.</param>
        /// <param name="cartId">Existent combo bundle cart id.</param>
        public RetrieveComboBundleRequest(
            long locationId,
            string bundleTypeId,
            long cartBundleId,
            string cartId)
        {
            // All four values are read-only after construction. LocationId and CartId come from
            // the ordering state, and the other two from the command request.
            LocationId = locationId;
            BundleTypeId = bundleTypeId;
            CartBundleId = cartBundleId;
            CartId = cartId;
        }

        /// <summary>
        /// Store Id.
        /// </summary>
        public long LocationId { get; private set; }

        /// <summary>
        /// Extra combo bundle type id.
        /// </summary>
        public string BundleTypeId { get; private set; }

        /// <summary>
        /// Existent combo bundle item id.
        /// </summary>
        public long CartBundleId { get; private set; }

        /// <summary>
        /// Existent combo bundle cart id.
        /// </summary>
        public string CartId { get; private set; }
    }
}
