/*
 * A single tip amount held as a double.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ISetTips
    {
        double Amount { get; set; }
    }
}
