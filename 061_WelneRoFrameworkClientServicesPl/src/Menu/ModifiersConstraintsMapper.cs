/*
 * Copies a modifier's minimum and maximum choice counts into the core ModifiersConstraints and
 * returns null when there are no constraints, so ModifierMapper can pass a missing value straight
 * through.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class ModifiersConstraintsMapper
    {
        public static Core.Services.Menu.ModifiersConstraints ToFramework(this IModifiersConstraints modifiersConstraints)
        {
            return modifiersConstraints == null
                       ? null
                       : new Core.Services.Menu.ModifiersConstraints { MaxChoices = modifiersConstraints.MaxChoices, MinChoices = modifiersConstraints.MinChoices };
        }
    }
}
