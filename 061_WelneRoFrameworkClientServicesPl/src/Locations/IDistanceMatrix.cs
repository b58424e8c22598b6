/*
 * Distance results as rows, where each row holds IElement entries.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface IDistanceMatrix
    {
        System.Collections.Generic.IList<IRow> Rows { get; set; }
    }
}
