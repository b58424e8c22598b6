using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Barcode
{
    /// <summary>
    /// The receipt barcode screen opens with no options.
    /// </summary>
    public class BarcodeViewModelParameters : Parameters
    {
    }
}
