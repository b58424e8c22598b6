/*
 * Immutable removal input that carries only the car to remove.
 */
namespace WelneRo.Framework.Core.Services.Curbside
{
    public class RemoveCarRequest
    {
        public RemoveCarRequest(Car car)
        {
            Car = car;
        }

        public Car Car { get; private set; }
    }
}
