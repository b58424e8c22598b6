using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Domain.Base
{
    /// <summary>
    /// Class-based enumeration: each member is a static instance of the subclass with an int id
    /// and a name. Equality is by runtime type and id.
    /// </summary>
    [Serializable]
    public abstract class Enumeration : ISerializable
    {
        protected Enumeration(int id, string name)
        {
            Id = id;
            Name = name;
        }

        protected Enumeration(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            Id = serializationInfo.GetInt32(nameof(Id));
            Name = serializationInfo.GetString(nameof(Name));
        }

        public int Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// The static instances of T declared as public static fields or properties on T.
        /// </summary>
        public static IEnumerable<T> GetAll<T>() where T : Enumeration
        {
            var type = typeof(T);
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(field => type.IsAssignableFrom(field.FieldType))
                .Select(field => field.GetValue(null));
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(property => type.IsAssignableFrom(property.PropertyType) && property.GetIndexParameters().Length == 0)
                .Select(property => property.GetValue(null));

            return fields.Concat(properties).OfType<T>();
        }

        /// <summary>
        /// Finds the member whose name equals the given one exactly; throws when there is none.
        /// </summary>
        public static T FromDisplayName<T>(string displayName) where T : Enumeration
        {
            if (!TryGetFromDisplayName(displayName, out T result))
            {
                throw new InvalidOperationException($"'{displayName}' is not a valid display name in {typeof(T)}");
            }

            return result;
        }

        public static bool TryGetFromDisplayName<T>(string displayName, out T result) where T : Enumeration
        {
            result = GetAll<T>().FirstOrDefault(item => item.Name == displayName);
            return result != null;
        }

        public override string ToString() => Name;

        public override bool Equals(object obj)
        {
            return obj is Enumeration other && other.GetType() == GetType() && other.Id == Id;
        }

        public override int GetHashCode() => Id.GetHashCode();

        public static bool operator ==(Enumeration left, Enumeration right) => Equals(left, right);

        public static bool operator !=(Enumeration left, Enumeration right) => !Equals(left, right);

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Id), Id);
            info.AddValue(nameof(Name), Name);
        }
    }
}
