namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Represents menu request.
    /// </summary>
    public class GetMenuRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetMenuRequest" /> class.
        /// </summary>
        /// <param name="locationId">The restaurant identifier.</param>
        /// <param name="tag">The tag.</param>
        public GetMenuRequest(long locationId, string tag = default)
        {
            // The locationId parameter becomes RestarauntId. Tag defaults to null.
            RestarauntId = locationId;
            Tag = tag;
        }

        /// <summary>
        /// Gets the restaurant identifier.
        /// </summary>
        /// <value>
        /// The restaurant identifier.
        /// </value>
        public long RestarauntId { get; }

        /// <summary>
        /// Gets the tag.
        /// </summary>
        /// <value>
        /// The tag.
        /// </value>
        public string Tag { get; }
    }
}
