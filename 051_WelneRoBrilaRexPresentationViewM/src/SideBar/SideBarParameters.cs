/*
 * Carries the side bar's start-up request in a FlexiMvvm Parameters bundle: a SideBarMenuItem plus
 * optional nested parameter objects for Home, Menu, Rewards and Recent Orders. The item is stored
 * as an enum and reads back as None when absent. Each nested object is stored as a serialized
 * string.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SideBar
{
    public class SideBarParameters : Parameters
    {
        public SideBarMenuItem Item
        {
            get { return Bundle.GetEnum(SideBarMenuItem.None); }
            set { Bundle.SetEnum(value); }
        }

        public HomeParameters HomeParameters
        {
            // Each read deserializes the stored string again, so a change to a returned object is
            // kept only if the object is assigned back. SideBarViewModel treats any result that is
            // not a HomeParameters, such as null, as no deep link.
            get { return Serializer.Deserialize<HomeParameters>(Bundle.GetString()); }
            set { Bundle.SetString(Serializer.Serialize(value)); }
        }
        public MenuParameters MenuParameters
        {
            get { return Serializer.Deserialize<MenuParameters>(Bundle.GetString()); }
            set { Bundle.SetString(Serializer.Serialize(value)); }
        }
        public RewardsParameters RewardsParameters
        {
            get { return Serializer.Deserialize<RewardsParameters>(Bundle.GetString()); }
            set { Bundle.SetString(Serializer.Serialize(value)); }
        }
        public RecentOrdersParameters RecentOrdersParameters
        {
            get { return Serializer.Deserialize<RecentOrdersParameters>(Bundle.GetString()); }
            set { Bundle.SetString(Serializer.Serialize(value)); }
        }
    }
}
