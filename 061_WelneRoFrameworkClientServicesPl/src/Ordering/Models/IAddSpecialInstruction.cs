/*
 * Carries special-instruction text as a single string.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IAddSpecialInstruction
    {
        string SpecialInstructions { get; set; }
    }
}
