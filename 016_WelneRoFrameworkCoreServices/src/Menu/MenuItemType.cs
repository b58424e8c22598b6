namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Defines type of menu item.
    /// </summary>
    public enum MenuItemType
    {
        #pragma warning disable CA1720 // Идентификатор содержит имя типа
        Product,
        #pragma warning restore CA1720 // Идентификатор содержит имя типа
        Category
    }
}
