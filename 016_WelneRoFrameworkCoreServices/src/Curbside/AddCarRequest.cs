/*
 * Immutable add-car input: the car plus a save-to-profile flag, both set only in the constructor.
 */
namespace WelneRo.Framework.Core.Services.Curbside
{
    public class AddCarRequest
    {
        public AddCarRequest(Car car, bool shouldSaveToProfile)
        {
            Car = car;
            ShouldSaveToProfile = shouldSaveToProfile;
        }

        public Car Car { get; private set; }

        public bool ShouldSaveToProfile { get; private set; }
    }
}
