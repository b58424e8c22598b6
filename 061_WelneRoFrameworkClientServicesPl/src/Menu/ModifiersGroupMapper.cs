/*
 * Maps a platform modifier group to the core ModifiersGroup, recursing into nested groups through
 * itself and into modifiers through ModifierMapper, which maps those modifiers' groups back here.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using System.Linq;

    using WelneRo.Framework.Client.Services.Platform.Menu;
    using WelneRo.Framework.Core.Services.Menu;
    using WelneRo.Framework.Domain.Base;

    public static class ModifiersGroupMapper
    {
        public static Core.Services.Menu.ModifiersGroup ToFramework(this IModifiersGroup modifiersGroup)
        {
            if (modifiersGroup == null)
            {
                return null;
            }

            // SelectionConstraints arrives as a display-name string and is looked up with
            // Enumeration.FromDisplayName; null modifier or group lists stay null instead of
            // becoming empty.
            return new Core.Services.Menu.ModifiersGroup
                       {
                           Name = modifiersGroup.Name,
                           Availability = modifiersGroup.Availability.ToFramework(),
                           ProductSizeIds = modifiersGroup.ProductSizeIds,
                           Modifiers = modifiersGroup.Modifiers?.Select(ModifierMapper.ToFramework).ToList(),
                           ModifierGroups = modifiersGroup.ModifierGroups?.Select(ToFramework).ToList(),
                           Constraints = modifiersGroup.Constraints.ToFramework(),
                           SelectionConstraints = Enumeration.FromDisplayName<SelectionConstraints>(modifiersGroup.SelectionConstraints)
                       };
        }
    }
}
