/*
 * Immutable pair of the text shown for a link and the address it points to, both fixed at
 * construction.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.Hyperlink
{
    public class Hyperlink
    {
        public Hyperlink(string displayText, string url)
        {
            DisplayText = displayText;
            Url = url;
        }

        public string DisplayText { get; }
        public string Url { get; }
    }
}
