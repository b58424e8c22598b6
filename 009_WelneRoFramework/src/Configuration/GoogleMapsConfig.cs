namespace WelneRo.Framework.Configuration;

/// <summary>
/// The maps settings an app's environment names; no app sets any (their getters throw).
/// </summary>
public sealed class GoogleMapsConfig
{
}
