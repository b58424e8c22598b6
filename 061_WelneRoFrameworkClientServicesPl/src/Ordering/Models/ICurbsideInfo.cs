/*
 * Curbside delivery details, holding an ICartCar description.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICurbsideInfo
    {
        ICartCar Car { get; set; }
    }
}
