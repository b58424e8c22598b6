/*
 * Data-contract model of a menu modifier that can hold nested modifiers and modifier groups,
 * forming a tree. Its list, dictionary and availability getters create a default whenever the
 * backing field is null. Reads of those properties therefore never return null, even after a null
 * assignment. Only the identifier is set at construction.
 */
using Xamarin.Essentials;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using FlexiMvvm;
using WelneRo.Framework.ApiClient;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.SuggestedSell;
using Newtonsoft.Json;
using Nito.AsyncEx;
using Microsoft.Extensions.DependencyInjection;
using MenuCore = WelneRo.Framework.Core.Services.Menu;


namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public class Modifier
    {
        /// <summary>
        /// Null until a setter assigns them or the matching getter fills them on first read.
        /// </summary>
        IList<Modifier> _modifiers;
        IList<ModifiersGroup> _modifierGroups;
        IDictionary<string, string> _additionalInfo;
        IList<string> _productSizeIds;
        Availability _availability;
        public Modifier(string id)
        {
            Id = id;
        }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public double? Calories { get; set; }

        [DataMember]
        public double? Cost { get; set; }

        [DataMember]
        public Images Images { get; set; }

        [DataMember]
        public IList<Modifier> Modifiers
        {
            // Assigning null is allowed; the next read stores and returns a new empty list.
            get => _modifiers ?? (_modifiers = new List<Modifier>());
            set => _modifiers = value;
        }

        [DataMember]
        public IList<ModifiersGroup> ModifierGroups
        {
            get => _modifierGroups ?? (_modifierGroups = new List<ModifiersGroup>());
            set => _modifierGroups = value;
        }

        [DataMember]
        public ModifiersConstraints Constraints { get; set; }

        [DataMember]
        public IList<string> ProductSizeIds
        {
            get => _productSizeIds ?? (_productSizeIds = new List<string>());
            set => _productSizeIds = value;
        }

        [DataMember]
        public Availability Availability
        {
            // When unset, availability defaults to an instance built with false, kept for later
            // reads.
            get => _availability ?? (_availability = new Availability(false));
            set => _availability = value;
        }

        [DataMember]
        public IDictionary<string, string> AdditionalInfo
        {
            get => _additionalInfo ?? (_additionalInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
            // The incoming dictionary is copied with a case-insensitive comparer, so later edits
            // to the caller's dictionary are not seen. Keys such as "Size" and "size" together
            // make the copy throw ArgumentException.
            set => _additionalInfo = value != null ? new Dictionary<string, string>(value, StringComparer.OrdinalIgnoreCase) : null;
        }
    }
}
