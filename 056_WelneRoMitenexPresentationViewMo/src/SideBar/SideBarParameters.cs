/*
 * Holds the side bar's start state in the Parameters bundle: each property reads and writes a
 * bundle entry keyed by its own name instead of a field. Enums and strings are stored directly.
 * The welcome screen's parameters are serialized to a string on write and deserialized on every
 * read.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Serialization;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Presentation.ViewModels.SideBar
{
    /// <summary>
    /// Start parameters for the side bar: the entry opened first and selected (Home when null is
    /// passed), and, for an incoming link, the welcome screen's parameters.
    /// </summary>
    public class SideBarParameters : Parameters
    {
        public SideBarParameters(SideBarMenuItem? item)
        {
            // Both entries start on the same item, and a null item becomes Home for each.
            DefaultItem = item ?? SideBarMenuItem.Home;
            ItemToSelect = item ?? SideBarMenuItem.Home;
        }

        public SideBarMenuItem DefaultItem
        {
            // An absent entry reads as None, not Home; Home comes only from the constructor.
            get => Bundle.GetEnum(SideBarMenuItem.None, nameof(DefaultItem));
            private set => Bundle.SetEnum(value, nameof(DefaultItem));
        }

        public SideBarMenuItem ItemToSelect
        {
            get => Bundle.GetEnum(SideBarMenuItem.None, nameof(ItemToSelect));
            private set => Bundle.SetEnum(value, nameof(ItemToSelect));
        }

        public RecentsAndFavoritesModeItemType RecentsAndFavoritesItem
        {
            // With no stored entry this reads as Favorites.
            get => Bundle.GetEnum(RecentsAndFavoritesModeItemType.Favorites, nameof(RecentsAndFavoritesItem));
            set => Bundle.SetEnum(value, nameof(RecentsAndFavoritesItem));
        }

        public string UserNotificationMessage
        {
            get => Bundle.GetString(null, nameof(UserNotificationMessage));
            set => Bundle.SetString(value, nameof(UserNotificationMessage));
        }

        public WelcomeParameters WelcomeParameters
        {
            get => Serializer.Deserialize<WelcomeParameters>(Bundle.GetString(default, nameof(WelcomeParameters)));
            // Stored as serialized text under its own key, so it travels in the bundle like the
            // plain values.
            set => Bundle.SetString(Serializer.Serialize(value), nameof(WelcomeParameters));
        }
    }
}
