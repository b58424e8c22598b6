
/*
 * Delivery modes are kept as string constants, and each value spells its own field name.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    public static class DeliveryMode
    {
        public const string PickUp = "PickUp";
        
        public const string TableSide = "TableSide";
        
        public const string Curbside = "Curbside";
        
        public const string DriveThru = "DriveThru";
        
        public const string Dispatch = "Dispatch";
        
        public const string Delivery = "Delivery";
        
        /// <summary>
        /// Unspecified is an ordinary string value like the others, not null or empty.
        /// </summary>
        public const string Unspecified = "Unspecified";
    }
}
