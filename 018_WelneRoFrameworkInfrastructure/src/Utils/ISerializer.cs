namespace WelneRo.Framework.Infrastructure.Utils
{
    /// <summary>
    /// Serialization service.
    /// </summary>
    public interface ISerializer
    {
        /// <summary>
        /// Serialize an object to string.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="toSerialize">Object to be serialized.</param>
        /// <returns>Serialized object.</returns>
        string Serialize<T>(T toSerialize);

        /// <summary>
        /// Deserialize an object from string.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="toDeserialize">Json string to be deserialized.</param>
        /// <returns>Deserialized object.</returns>
        T Deserialize<T>(string toDeserialize);
    }
}
