using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Rewards;

/// <summary>
/// Base rewards service exception.
/// </summary>
public class RewardException : DomainException, IUserFriendlyException
{
	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="message">The exception message.</param>
	/// <param name="innerException">The inner exception.</param>
	public RewardException(string message, Exception innerException = null)
		: base(message, innerException) {}
}

/// <summary>
/// Redemption not found in database exception.
/// </summary>
public class RedemptionNotFoundException : RewardException
{
	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="message">The exception message.</param>
	/// <param name="innerException">The inner exception.</param>
	public RedemptionNotFoundException(string message, Exception innerException = null)
		: base(message, innerException) {}
}
