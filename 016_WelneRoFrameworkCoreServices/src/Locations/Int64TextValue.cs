namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// A number with its display text, for example 1609 with "1 mi".
    /// </summary>
    public class Int64TextValue
    {
        public Int64TextValue(string text, long value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }

        public long Value { get; private set; }
    }
}
