/*
 * Contract with a single method that hands an implementer an integer index.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels
{
    public interface IIndexSelection
    {
        void SetIndex(int index);
    }
}
