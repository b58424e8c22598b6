using System;

#nullable enable
#pragma warning disable CA1303 // Do not pass literals as localized parameters

namespace WelneRo.Framework.User
{
	/// <summary>
	/// Default <see cref="Android"/> <see cref="IUserTrackingPermissionRequester"/>, which does absolutely nothing. Just marks user tracking as allowed.
	/// </summary>
	internal sealed class NoOpUserTrackingPermissionRequester : IUserTrackingPermissionRequester
	{
		private readonly IUserTrackingService _userTrackingService;

		/// <summary>
		/// A null tracking service is rejected here, at construction, rather than on the first
		/// request.
		/// </summary>
		internal NoOpUserTrackingPermissionRequester(IUserTrackingService userTrackingService)
		{
			if (userTrackingService == null)
				throw new ArgumentNullException(nameof(userTrackingService));

			_userTrackingService = userTrackingService;
		}

		/// <summary>
		/// Android has no tracking prompt, so every call marks tracking as allowed. Repeated calls
		/// set the same value again.
		/// </summary>
		public void RequestUserTrackingPermissionIfNeeded()
			=> _userTrackingService.SetUserTrackingStatus(true);
	}
}
