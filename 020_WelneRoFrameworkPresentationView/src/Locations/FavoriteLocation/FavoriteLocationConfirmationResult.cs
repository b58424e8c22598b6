/*
 * Returns the favorite-confirmation outcome as a single flag in the Result bundle, keyed by the
 * property name; unlike the parameters, its setter is public.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation
{
    public class FavoriteLocationConfirmationResult : Result
    {
        public FavoriteLocationConfirmationResult(bool isFavorite)
        {
            IsFavorite = isFavorite;
        }

        public bool IsFavorite
        {
            get => Bundle.GetBool(default, nameof(IsFavorite));
            set => Bundle.SetBool(value, nameof(IsFavorite));
        }
    }
}
