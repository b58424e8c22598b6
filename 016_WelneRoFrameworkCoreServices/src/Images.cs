/*
 * Serializable data contract carrying three image URLs as plain strings: a hero image, a main
 * image and a thumbnail.
 */
using System;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services
{
    [Serializable]
    [DataContract]
    public class Images
    {
        [DataMember]
        public string HeroUrl { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public string ThumbnailUrl { get; set; }
    }
}
