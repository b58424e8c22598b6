/*
 * Serializable nutrition entry: key, value and percentage, all strings, null until set.
 */
using System;

namespace WelneRo.Framework.Core.Services.Menu
{
    [Serializable]
    public class NutritionalFact
    {
        public string Key { get; set; } = null;
        public string Value { get; set; } = null;
        public string Percentage { get; set; } = null;
    }
}
