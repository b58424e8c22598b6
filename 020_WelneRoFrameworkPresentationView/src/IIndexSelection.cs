/*
 * Contract for anything that accepts a selected position through SetIndex.
 */
namespace WelneRo.Framework.Presentation.Views
{
    public interface IIndexSelection
    {
        void SetIndex(int index);
    }
}
