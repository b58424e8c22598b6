/*
 * User-friendly DomainException with two constructors, one taking only a message and one that also
 * keeps the inner exception.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class UpdateException : DomainException, IUserFriendlyException
    {
        public UpdateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        
        public UpdateException(string message)
            : base(message)
        {
        }
    }
}
