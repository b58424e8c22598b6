/*
 * Models a car by make, model and color, stored under camelCase JSON names. ICartCar reaches the
 * same public properties through explicit members that read and write them with no conversion.
 * Validate throws a ValidationException for the first null field, in the order Make, Model, Color;
 * empty strings pass.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models {

    using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class CartCar : ICartCar
    {

        /// Interface members
        string ICartCar.Make
        {
            get => Make;
            set => Make = value;
        }

        /// Interface members
        string ICartCar.Model
        {
            get => Model;
            set => Model = value;
        }
    
        /// Interface members
        string ICartCar.Color
        {
            get => Color;
            set => Color = value;
        }

        public CartCar()
        {
        }

        /// <summary>
        /// Stores the three values without checks; call Validate to enforce them.
        /// </summary>
        public CartCar(string make, string model, string color)
        {
            Make = make;
            Model = model;
            Color = color;
        }

        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        [JsonProperty(PropertyName = "color")]
        public string Color { get; set; }

        /// <summary>
        /// A car built with the parameterless constructor fails on Make.
        /// </summary>
        public virtual void Validate()
        {
            if (Make == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Make");
            }
            if (Model == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Model");
            }
            if (Color == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Color");
            }
        }
    }
}
