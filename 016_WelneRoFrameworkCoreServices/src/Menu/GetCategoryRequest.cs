namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Represents menu request.
    /// </summary>
    public class GetCategoryRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCategoryRequest" /> class.
        /// </summary>
        /// <param name="locationId">The restaurant identifier.</param>
        /// <param name="categoryId">The category identifier.</param>
        public GetCategoryRequest(long locationId, string categoryId)
        {
            // The locationId parameter is stored as RestarauntId.
            RestarauntId = locationId;
            CategoryId = categoryId;
        }

        /// <summary>
        /// Gets the restaurant identifier.
        /// </summary>
        /// <value>
        /// The restaurant identifier.
        /// </value>
        public long RestarauntId { get; }

        /// <summary>
        /// Gets the category identifier.
        /// </summary>
        /// <value>
        /// The category identifier.
        /// </value>
        public string CategoryId { get; }
    }

    /// <summary>
    /// Represents core menu request.
    /// </summary>
    public class GetCoreMenuRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCoreMenuRequest"/> class.
        /// </summary>
        /// <param name="tag">The tag.</param>
        public GetCoreMenuRequest(string tag = default)
        {
            // The default tag is null.
            Tag = tag;
        }

        /// <summary>
        /// Gets the tag.
        /// </summary>
        /// <value>
        /// The tag.
        /// </value>
        public string Tag { get; }
    }
}
