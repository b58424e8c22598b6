/*
 * Distance-matrix request input: origin and destination coordinates as strings, plus travel mode,
 * unit mode and language.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface IMatrixSearchParams
    {
        string OriginCoordinate { get; set; }
        string DestinationCoordinate { get; set; }
        string TravelMode { get; set; }
        string UnitMode { get; set; }
        string Language { get; set; }
    }
}
