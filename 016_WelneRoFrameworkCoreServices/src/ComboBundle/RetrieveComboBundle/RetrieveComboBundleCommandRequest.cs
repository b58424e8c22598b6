namespace WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle
{
    /// <summary>
    /// Extra combo bundle retrieve command request.
    /// </summary>
    public class RetrieveComboBundleCommandRequest
    {
        /// <summary>
        /// Combo bundle request.
        /// </summary>
        /// <param name="bundleTypeId">Extra combo bundle type id.</param>
        /// <param name="cartBundleId">Existent combo bundle item id.</param>
        public RetrieveComboBundleCommandRequest(string bundleTypeId, long cartBundleId)
        {
            // No checks are made here; the retrieve command combines these values with the
            // location and order id from the ordering state.
            BundleTypeId = bundleTypeId;
            CartBundleId = cartBundleId;
        }
        
        /// <summary>
        /// Extra combo bundle type id.
        /// </summary>
        public string BundleTypeId { get; private set; }

        /// <summary>
        /// Existent combo bundle item id.
        /// </summary>
        public long CartBundleId { get; private set; }
    }
}
