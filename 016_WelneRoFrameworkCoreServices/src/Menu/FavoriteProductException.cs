using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Default exception for a favorite
    /// </summary>
    public class FavoriteProductException : AppExceptionBase
    {
        /// <summary>
        /// Create a new instance of <see cref="FavoriteProductException"/>
        /// </summary>
        public FavoriteProductException(string message, Exception innerException) : base(message, innerException) { }
    }
}
