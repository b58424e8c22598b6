namespace WelneRo.ZalnoRel.Application.Services.User
{
    /// <summary>
    /// Every part is nullable, so a date may be partly known or empty.
    /// </summary>
    public class CustomDate
    {
        public int? Day { get; set; }
        public int? Month { get; set; }
        public int? Year { get; set; }
    }
}
