
/*
 * Time modes are kept as string constants whose values match their field names exactly, case
 * included.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    public static class TimeMode
    {
        public const string Asap = "Asap";
        
        public const string Advance = "Advance";
        
        public const string ManualFire = "ManualFire";
    }
}
