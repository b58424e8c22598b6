namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    ///     Enum for control accessibility trait.
    /// </summary>
    public enum AccessibilityTrait
    {
        /// <summary>
        ///     The default accessibility trait.
        /// </summary>
        Default = 0,
        /// <summary>
        ///     The accessibility heading trait.
        /// </summary>
        Header = 1,
        /// <summary>
        ///     The accessibility button trait.
        /// </summary>
        Button = 2,
    }
}
