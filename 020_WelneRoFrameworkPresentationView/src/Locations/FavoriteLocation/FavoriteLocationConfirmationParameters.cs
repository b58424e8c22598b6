/*
 * Carries a location's id, name, short address and full address to the favorite-location
 * confirmation view. Each value is kept in the inherited Bundle instead of a field, keyed by its
 * property's own name. The setters are private, so the values are fixed once the constructor has
 * written them and can be read back from the bundle.
 */
using System.Reactive.Disposables;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation
{
    public class FavoriteLocationConfirmationParameters : Parameters
    {
        public FavoriteLocationConfirmationParameters(long locationId, string locationName, string locationAddress, string locationFullAddress)
        {
            LocationId = locationId;
            LocationName = locationName;
            LocationAddress = locationAddress;
            LocationFullAddress = locationFullAddress;
        }

        public long LocationId
        {
            // The key is nameof(LocationId), so renaming the property also renames the bundle key,
            // and a value stored under the old name would no longer be read; the string properties
            // below follow the same rule.
            get => Bundle.GetLong(default, nameof(LocationId));
            private set => Bundle.SetLong(value, nameof(LocationId));
        }

        public string LocationName
        {
            get => Bundle.GetString(default, nameof(LocationName));
            private set => Bundle.SetString(value, nameof(LocationName));
        }

        public string LocationAddress
        {
            get => Bundle.GetString(default, nameof(LocationAddress));
            private set => Bundle.SetString(value, nameof(LocationAddress));
        }

        public string LocationFullAddress
        {
            get => Bundle.GetString(default, nameof(LocationFullAddress));
            private set => Bundle.SetString(value, nameof(LocationFullAddress));
        }
    }
}
