namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts
{
    /// <summary>
    /// Represents a product addition boost
    /// </summary>
    public interface IProductAdditionItem
    {
        /// <summary>
        /// Boost or Add on selected
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        /// Returns additional cost for a product
        /// </summary>
        double GetCurrentCost();

        /// <summary>
        /// Returns additional calories for a product
        /// </summary>
        double GetCurrentCalories();
    }
}
