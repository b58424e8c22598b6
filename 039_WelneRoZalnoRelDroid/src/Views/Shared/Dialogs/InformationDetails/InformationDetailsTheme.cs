using WelneRo.Framework.Theme;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Dialogs.InformationDetails;

public class InformationDetailsTheme
{
    /// <summary>
    /// Matched against the Theme attribute on the fragment.
    /// </summary>
    public const string Name = "InformationDetails";
}
