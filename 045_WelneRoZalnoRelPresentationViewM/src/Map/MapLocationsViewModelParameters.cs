/*
 * Holds the launch options for the map-and-locations screen in the framework Bundle, stored as
 * bools and a string rather than as fields.
 */
using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;
using System.Text;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class MapLocationsViewModelParameters : Parameters
    {
        public bool CanSelectAllStore
        {
            // Each flag reads as false when it was never set.
            get => Bundle.GetBool(false);
            set => Bundle.SetBool(value);
        }

        public bool StartFromMap
        {
            get => Bundle.GetBool(false);
            set => Bundle.SetBool(value);
        }
        public bool IgnoreOptionsChoosing
        {
            get => Bundle.GetBool(false);
            set => Bundle.SetBool(value);
        }
        public bool SaveToFavorites
        {
            get => Bundle.GetBool(false);
            set => Bundle.SetBool(value);
        }

        public StoreDetailsParameters StoreDetailsParameters
        {
            // Store-details parameters are kept as a serialized string and deserialized again on
            // each read.
            get => Serializer.Deserialize<StoreDetailsParameters>(Bundle.GetString());
            set => Bundle.SetString(Serializer.Serialize(value));
        }
    }
}
