/*
 * Groups nutrition facts under a name for Json.NET. Through INutritionalInfo the fact list is
 * copied on read and rebuilt through NutritionalFactMapper on write.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    public class NutritionalInfo : INutritionalInfo
    {
        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets nutritionalFacts.
        /// </summary>
        [JsonProperty(PropertyName = "nutritionalFacts")]
        public IList<NutritionalFact> NutritionalFacts { get; set; }

        string INutritionalInfo.Name
        {
            get { return Name; }
            set => Name = value;
        }

        IList<INutritionalFact> INutritionalInfo.NutritionalFacts
        {
            // Each read returns a new list, so adding or removing items on it leaves
            // NutritionalFacts unchanged; the fact objects inside are the same ones. A null list
            // reads as null.
            get { return NutritionalFacts == null ? null : new List<INutritionalFact>(NutritionalFacts); }
            set
            {
                // Non-null entries pass through NutritionalFactMapper and null entries stay null
                // in place, so three incoming facts with one null give three stored with one null.
                NutritionalFacts = value?.Select(x => x == null ? null : NutritionalFactMapper.ToPlatform<NutritionalFact>(x)).ToList();
            }
        }

        public NutritionalInfo() { }

        public NutritionalInfo(string name = null, IList<NutritionalFact> nutritionalFacts = null) 
        {
            Name = name;
            NutritionalFacts = nutritionalFacts;
        }
    }
}
