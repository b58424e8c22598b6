/*
 * Read-only view of an upsell product that UpsellItemMapper turns into a framework UpsellItem.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IUpsellItem
    {
        string ProductId { get; }
        string Name { get; }
        double Cost { get; }
        double? Calories { get; }
        bool IsCustomizable { get; }

        IImages Images { get; }
    }
}
