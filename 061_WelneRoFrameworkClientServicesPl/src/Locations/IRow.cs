/*
 * One IDistanceMatrix row, holding its list of IElement cells.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface IRow
    {
        System.Collections.Generic.IList<IElement> Elements { get; set; }
    }
}
