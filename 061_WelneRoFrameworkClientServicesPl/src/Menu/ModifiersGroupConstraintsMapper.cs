/*
 * Copies a modifier group's minimum and maximum selection counts into the core
 * ModifiersGroupConstraints; a null source gives null, so ModifiersGroupMapper can map groups that
 * have no constraints.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class ModifiersGroupConstraintsMapper
    {
        public static Core.Services.Menu.ModifiersGroupConstraints ToFramework(this IModifiersGroupConstraints modifiersGroupConstraints)
        {
            return modifiersGroupConstraints == null
                       ? null
                       : new Core.Services.Menu.ModifiersGroupConstraints { MinSelects = modifiersGroupConstraints.MinSelects, MaxSelects = modifiersGroupConstraints.MaxSelects };
        }
    }
}
