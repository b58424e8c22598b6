/*
 * Holds a fixed header text for the favorite products list, set once through Create because the
 * constructor is private.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteProductHeaderViewModel : ViewModel
    {
        public static FavoriteProductHeaderViewModel Create(string headerText)
        {
            return new FavoriteProductHeaderViewModel(headerText);
        }

        private FavoriteProductHeaderViewModel(string headerText)
        {
            HeaderText = headerText;
        }

        public string HeaderText { get; }
    }
}
