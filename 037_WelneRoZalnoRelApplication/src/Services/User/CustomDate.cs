/*
 * Holds a date as separate day, month and year parts, each of which may be null.
 */
namespace WelneRo.ZalnoRel.Application.Services.User
{
    public class CustomDate : WelneRo.Framework.ApiClient.Platform.Api.Models.ICustomDate
    {
        public int? Day { get; set; }
        public int? Month { get; set; }
        public int? Year { get; set; }
    }
}
