namespace WelneRo.Framework.Configuration;

/// <summary>
/// Map settings; the Android brands never supply them (their property throws), so it carries nothing.
/// </summary>
public sealed class GoogleMapsConfig
{
}
