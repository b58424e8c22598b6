/*
 * Maps a platform modifier and everything nested in it to the core Modifier, recursing through
 * child modifiers and, through ModifiersGroupMapper, through modifier groups, whose own modifiers
 * are mapped back through this class.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using System.Linq;

    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class ModifierMapper
    {
        public static Core.Services.Menu.Modifier ToFramework(this IModifier modifier)
        {
            if (modifier == null)
            {
                return null;
            }

            // Extensions becomes AdditionalInfo and ProductSizeIds is assigned without conversion;
            // null child lists stay null, and the recursion goes as deep as the source's nesting.
            return new Core.Services.Menu.Modifier(modifier.Id)
                       {
                           Name = modifier.Name,
                           Calories = modifier.Calories,
                           Cost = modifier.Cost,
                           Images = modifier.Images.ToFramework(),
                           Availability = modifier.Availability.ToFramework(),
                           AdditionalInfo = modifier.Extensions,
                           Modifiers = modifier.Modifiers?.Select(ToFramework).ToList(),
                           ModifierGroups = modifier.ModifierGroups?.Select(ModifiersGroupMapper.ToFramework).ToList(),
                           ProductSizeIds = modifier.ProductSizeIds,
                           Constraints = modifier.Constraints.ToFramework()
                       };
        }
    }
}
