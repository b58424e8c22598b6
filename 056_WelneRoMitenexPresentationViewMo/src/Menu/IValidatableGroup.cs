/*
 * Contract for a group that reports, through Validate, whether it passes as a bool.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu
{
    public interface IValidatableGroup
    {
        bool Validate();
    }
}
