/*
 * Looks up a localized string by name for a given culture.
 */
using System.Globalization;

namespace WelneRo.Framework.Localization
{
    public interface IResourceManager
    {
        string GetString(string name, CultureInfo culture);
    }
}
