namespace WelneRo.Framework.Views.TextInput
{
	/// <summary>
	/// Text field keyboard type.
	/// </summary>
	public enum TextInputKeyboardType
	{
		/// <summary>
		/// Default keyboard type
		/// </summary>
		Default = 0,
		/// <summary>
		/// Email keyboard type
		/// </summary>
		Email = 1,
		/// <summary>
		/// Password keyboard type
		/// </summary>
		Password = 2,
		/// <summary>
		/// Telephone keyboard type
		/// </summary>
		Phone = 3,
		/// <summary>
		/// Integers keyboard type
		/// </summary>
		Number = 4,
		/// <summary>
		/// Decimal keyboard type
		/// </summary>
		Decimal = 5,
	}
}
