namespace WelneRo.Framework.Views
{
	/// <summary>
	/// Represents the path to an entry in a table view.
	/// </summary>
	public sealed class IndexPath
	{
		/// <summary>
		/// The row is stored under this name. Neither value is range-checked, so negative rows or
		/// sections are kept as given.
		/// </summary>
		private readonly int _item;
		private readonly int _section;

		/// <summary>
		/// Creates a new IndexPath instance.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="section">The section.</param>
		public IndexPath(int row, int section)
		{
			_item = row;
			_section = section;
		}
	}
}
