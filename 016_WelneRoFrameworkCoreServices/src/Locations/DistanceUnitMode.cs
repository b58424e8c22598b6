/*
 * Selects imperial or metric distance units, with the explicit values 0 and 1.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public enum DistanceUnitMode
    {
        Imperial = 0,
        Metric = 1
    }
}
