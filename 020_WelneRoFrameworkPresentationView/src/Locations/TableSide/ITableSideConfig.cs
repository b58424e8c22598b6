/*
 * Settings for a table-side number: its minimum and maximum length, and whether only digits are
 * allowed.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.TableSide
{
    public interface ITableSideConfig
    {
        public int TableSideNumberMinLength { get; }
        public int TableSideNumberMaxLength { get; }
        public bool TableSideNumberDigitsOnly { get; }
    }
}
