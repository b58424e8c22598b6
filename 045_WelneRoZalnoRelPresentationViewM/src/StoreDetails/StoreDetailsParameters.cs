/*
 * Carries the store details screen's input. Each value is stored in the Parameters bundle under
 * its own property name as the key.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails
{
    #region Using Directives

    using FlexiMvvm.ViewModels;

    #endregion

    public class StoreDetailsParameters : Parameters
    {
        #region Properties

        /// <summary>
        /// A missing key reads back as a default: LocationId as 0, ExternalId as null and
        /// DisplayMode as Info.
        /// </summary>
        public long LocationId
        {
            get => Bundle.GetLong(0, nameof(LocationId));
            set => Bundle.SetLong(value, nameof(LocationId));
        }

        public string ExternalId
        {
            get => Bundle.GetString(null, nameof(ExternalId));
            set => Bundle.SetString(value, nameof(ExternalId));
        }

        public StoreDetailsDisplayMode DisplayMode
        {
            get => Bundle.GetEnum(StoreDetailsDisplayMode.Info, nameof(DisplayMode));
            set => Bundle.SetEnum(value, nameof(DisplayMode));
        }

        #endregion

        #region Constructors

        /// <summary>
        /// A newly built instance defaults to Selection mode, whereas a bundle that lacks the
        /// DisplayMode key reads back as Info.
        /// </summary>
        public StoreDetailsParameters(long locationId, string externalId, StoreDetailsDisplayMode displayMode = StoreDetailsDisplayMode.Selection)
        {
            LocationId = locationId;
            ExternalId = externalId;
            DisplayMode = displayMode;
        }

        #endregion
    }
}
