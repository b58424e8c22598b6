namespace WelneRo.ZalnoRel.Droid.Views.Menu
{
    /// <summary>
    /// Defines the "Menu" theme
    /// </summary>
    public sealed class MenuTheme
    {
        /// <summary>
        /// The name of the theme
        /// </summary>
        public const string Name = "Menu";
    }
}
