/*
 * Chooses whether distances use imperial or metric units.
 */
namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public enum DistanceUnitMode
    {
        Imperial,
        Metric,
    }
}
