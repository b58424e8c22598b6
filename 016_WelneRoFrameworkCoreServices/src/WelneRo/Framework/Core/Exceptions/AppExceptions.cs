/*
 * Defines the application's exception hierarchy under one abstract base that only passes a message
 * and inner exception on to Exception, so callers can catch all these errors as one family. The
 * subclasses add no state. They differ only by their type, by whether they derive from
 * DomainException or PaymentException, and by whether they implement IUserFriendlyException, which
 * catch blocks or type checks can test for.
 */
using System;

namespace WelneRo.Framework.Core.Exceptions
{
    /// <summary>
    /// Abstract, so it is never thrown directly. Its constructor takes both arguments with no
    /// defaults, which leaves each subclass to decide whether the inner exception is optional.
    /// </summary>
    public abstract class AppExceptionBase : Exception
    {
        public AppExceptionBase(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class AppleAuthorizationException : AppExceptionBase
    {
        public AppleAuthorizationException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Unlike several siblings, the inner exception has no default value, so every throw site must
    /// pass one, even if it is null.
    /// </summary>
    public class ConnectionTimeoutException : AppExceptionBase, IUserFriendlyException
    {
        public ConnectionTimeoutException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class DomainException : AppExceptionBase
    {
        public DomainException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    public class InvalidCredentialsException : AppExceptionBase, IUserFriendlyException
    {
        public InvalidCredentialsException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Derives from DomainException, so a catch on DomainException also receives it.
    /// </summary>
    public class NoContentResponseException : DomainException
    {
        public NoContentResponseException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Overload for throw sites with no underlying cause; it passes null as the inner
        /// exception.
        /// </summary>
        public NoContentResponseException(string message)
            : base(message, null)
        {

        }
    }

    public class NotFoundException : AppExceptionBase
    {
        public NotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class NotModifiedResponseException : DomainException
    {
        public NotModifiedResponseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public NotModifiedResponseException(string message)
            : base(message, null)
        {
        }
    }

    public class OperationNotSupportedException : AppExceptionBase, IUserFriendlyException
    {
        public OperationNotSupportedException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    public class ServerErrorException : AppExceptionBase
    {
        public ServerErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// It is both a DomainException and user-friendly, so catch clauses for either one match it.
    /// </summary>
    public class AmbiguousDeliveryAddressException : DomainException, IUserFriendlyException
    {
        public AmbiguousDeliveryAddressException(string message, Exception innerException)
           : base(message, innerException)
        {
        }
    }

    public class PaymentException : AppExceptionBase, IUserFriendlyException
    {
        public PaymentException(string message, Exception innerException)
           : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Gets IUserFriendlyException through PaymentException without declaring it again.
    /// </summary>
    public class InvalidAmountSumPaymentException : PaymentException
    {
        public InvalidAmountSumPaymentException(string message, Exception innerException) 
            : base(message, innerException)
        {
        }
    }
}
