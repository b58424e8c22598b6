namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Defines application keyboard type.
    /// </summary>
    public enum TextInputKeyboardType
    {
        /// <summary>
        /// Default keyboard type.
        /// </summary>
        Default,

        /// <summary>
        /// Email keyboard type.
        /// </summary>
        Email,

        /// <summary>
        /// Password keyboard type.
        /// </summary>
        Password,

        /// <summary>
        /// Phone keyboard type.
        /// </summary>
        Phone,

        /// <summary>
        /// Numbers keyboard type.
        /// </summary>
        Number,

        /// <summary>
        /// Numbers with delimiter keyboard type.
        /// </summary>
        Decimal
    }
}
