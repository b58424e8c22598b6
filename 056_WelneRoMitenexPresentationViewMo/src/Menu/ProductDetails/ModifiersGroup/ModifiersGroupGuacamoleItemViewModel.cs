using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup
{
    /// <summary>
    /// A modifier marked as guacamole in its additional info; it behaves as any modifier row and
    /// only gets its own layout.
    /// </summary>
    public class ModifiersGroupGuacamoleItemViewModel : ModifiersGroupItemViewModel
    {
        private ModifiersGroupGuacamoleItemViewModel(Modifier modifier, string parentId)
            : base(modifier, parentId)
        {
        }

        public static new ModifiersGroupGuacamoleItemViewModel Create(Modifier modifier, string parentId)
            => new ModifiersGroupGuacamoleItemViewModel(modifier, parentId);
    }
}
