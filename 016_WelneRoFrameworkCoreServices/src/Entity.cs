namespace WelneRo.Framework.Core.Services
{
    /// <summary>
    /// Object with an identity: two entities of the same runtime type are equal when their ids
    /// are equal.
    /// </summary>
    public abstract class Entity<TId>
    {
        public TId Id { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            return Equals(Id, ((Entity<TId>)obj).Id);
        }

        public override int GetHashCode()
        {
            return Id == null ? 0 : Id.GetHashCode();
        }
    }
}
