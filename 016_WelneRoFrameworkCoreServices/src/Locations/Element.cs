namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// One cell of a distance matrix: distance and travel time.
    /// </summary>
    public class Element
    {
        public Element(Int64TextValue distance, Int64TextValue duration)
        {
            Distance = distance;
            Duration = duration;
        }

        public Int64TextValue Distance { get; private set; }

        public Int64TextValue Duration { get; private set; }
    }
}
