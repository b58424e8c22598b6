/*
 * Plain settable holder for a location's numeric id, name and address.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderLocationInfo
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }
}
