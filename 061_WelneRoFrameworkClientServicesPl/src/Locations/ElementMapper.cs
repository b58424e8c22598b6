/*
 * Converts a matrix element's distance and duration between the platform IElement shape and the
 * framework Element.
 */
using WelneRo.Framework.Core.Services.Locations;

#nullable enable

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class ElementMapper
    {
        public static Element ToFramework(this IElement element)
        {
            // Both values pass through their own ToFramework extensions. There is no null check,
            // so element must be non-null.
            return new Element(element.Distance.ToFramework(),
                               element.Duration.ToFramework());
        }

        public static TElement ToPlatform<TElement>(this IElement element)
          where TElement : IElement, new()
        {
            // The platform direction reuses the same Distance and Duration objects without
            // converting them.
            return new TElement
            {
                Distance = element.Distance,
                Duration = element.Duration
            };
        }
    }
}
#nullable disable
