/*
 * Exception carrying a message and inner cause, marked user-friendly through
 * IUserFriendlyException.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
	using System;
	using WelneRo.Framework.Core.Exceptions;

	public class LocationException : AppExceptionBase, IUserFriendlyException
	{
		/// <summary>
		/// The only constructor, so every instance needs a message and an inner exception.
		/// </summary>
		public LocationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
