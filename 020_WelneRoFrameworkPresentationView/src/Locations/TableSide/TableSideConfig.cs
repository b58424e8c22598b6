/*
 * Supplies the default table number rules, exactly three characters and digits only; subclasses
 * may override each value.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.TableSide
{
    public class TableSideConfig : ITableSideConfig
    {
        public virtual int TableSideNumberMinLength { get; } = 3;

        public virtual int TableSideNumberMaxLength { get; } = 3;

        public virtual bool TableSideNumberDigitsOnly { get; } = true;
    }
}
