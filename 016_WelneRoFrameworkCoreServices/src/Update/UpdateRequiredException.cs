using System;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;

namespace WelneRo.Framework.Core.Services.Update;

/// <summary>
/// Update required exception.
/// </summary>
public class UpdateRequiredException : AppExceptionBase, IUserFriendlyException
{
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="message">The exception message.</param>
    /// <param name="innerException">The inner exception.</param>
    public UpdateRequiredException(string message, Exception innerException)
        : base(message, innerException) {}

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="innerException">The inner exception.</param>
    public UpdateRequiredException(Exception innerException)
        : this(Strings.Exception_UpdateRequired, innerException) {}
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="message">The exception message.</param>
    public UpdateRequiredException(string message)
        : base(message, null) {}
}
