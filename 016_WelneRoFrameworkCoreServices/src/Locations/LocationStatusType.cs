/*
 * Opening state of a location, which keeps a temporary closure separate from Closed and
 * ComingSoon.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public enum LocationStatusType
    {
        Open,
        Closed,
        ComingSoon,
        TempClosed      
    }
}
