/*
 * States of a modifiers group; Inactive is the zero value and the default.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup
{
    public enum ModifiersGroupState
    {
        Inactive,
        Active,
        Error
    }
}
