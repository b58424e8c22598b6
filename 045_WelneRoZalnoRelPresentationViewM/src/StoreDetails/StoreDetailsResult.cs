/*
 * Returns the outcome of the store details screen. The base keeps the restaurant id and external
 * id, and this type adds whether the favorite state changed. That flag is stored in the bundle and
 * reads as false when absent.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails
{
    #region Using Directives

    using WelneRo.ZalnoRel.Presentation.ViewModels.Map;

    #endregion
    public class StoreDetailsResult : StoreDetailsResultBase
    {
        #region Properties

        public bool WasFavoriteStateChanged
        {
            get => Bundle.GetBool(false, nameof(WasFavoriteStateChanged));
            set => Bundle.SetBool(value, nameof(WasFavoriteStateChanged));
        }

        #endregion

        #region Constructors

        public StoreDetailsResult(long restaurantId, string externalId, bool favoriteChanged)
            : base(restaurantId, externalId) => WasFavoriteStateChanged = favoriteChanged;

        #endregion
    }
}
