namespace WelneRo.ZalnoRel.Droid.Services.Location
{
    /// <summary>
    /// Values of the secure location-mode setting that older Android versions report; off is 0.
    /// </summary>
    public enum SecureSettingsLocationMode
    {
        Diabled = 0
    }
}
