/*
 * Lists two store details modes: Info valued 0 and Selection valued 1.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails
{
    public enum StoreDetailsDisplayMode
    {
        Info,
        Selection
    }
}
