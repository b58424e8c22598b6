/*
 * Base class for string-identified values whose equality and hash code depend only on Id, compared
 * ordinally and case-sensitively; the display name plays no part.
 */
using FlexiMvvm;

namespace WelneRo.Framework
{
    public abstract class SafeString
    {
        private readonly string _displayName;

        protected SafeString(string id, string displayName = null)
        {
            if (id == null) throw new System.ArgumentNullException(nameof(id));

            Id = id;
            _displayName = displayName.SelfOrEmpty();
        }

        public string Id { get; }

        private bool Equals(SafeString other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            // The cast lets instances of different subclasses compare equal when their Ids match;
            // an object that is not a SafeString gives false.
            return Equals(obj as SafeString);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
