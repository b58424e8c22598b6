/*
 * One tax line: a label with its tax amount.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ITaxValue
    {
        string Label { get; set; }
        double Tax { get; set; }
    }
}
