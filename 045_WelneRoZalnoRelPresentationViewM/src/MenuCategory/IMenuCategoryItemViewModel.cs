namespace WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory
{
    /// <summary>
    /// A row of the menu category list: a subcategory preview or a product.
    /// </summary>
    public interface IMenuCategoryItemViewModel
    {
    }
}
