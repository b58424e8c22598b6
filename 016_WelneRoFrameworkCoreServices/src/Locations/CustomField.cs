namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// Named piece of extra store data.
    /// </summary>
    public class CustomField
    {
        public string Name { get; set; }

        public string Data { get; set; }
    }
}
