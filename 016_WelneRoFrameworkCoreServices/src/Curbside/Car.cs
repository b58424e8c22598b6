/*
 * Immutable car description made of make, model and color strings, set once in the constructor and
 * never changed afterwards.
 */
namespace WelneRo.Framework.Core.Services.Curbside
{
    public class Car
    {
        public Car(string make, string model, string color)
        {
            Make = make;
            Model = model;
            Color = color;
        }

        public string Make { get; private set; }

        public string Model { get; private set; }
        
        public string Color { get; private set; }
    }
}
