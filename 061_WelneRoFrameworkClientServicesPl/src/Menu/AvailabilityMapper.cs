/*
 * Converts availability between the platform interface and the core framework type, in both
 * directions, copying only the available flag and the description.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class AvailabilityMapper
    {
        public static Core.Services.Menu.Availability ToFramework(this IAvailability availability)
        {
            return availability == null ? null : new Core.Services.Menu.Availability(availability.IsAvailable, availability.Description);
        }

        public static T ToPlatform<T>(this IAvailability availability)
            where T : IAvailability, new()
        {
            // The source's properties are read directly, so the caller must pass a non-null
            // availability; the new T is built with its parameterless constructor.
            var modifierAvailability = new T { Description = availability.Description, IsAvailable = availability.IsAvailable };

            return modifierAvailability;
        }
    }
}
