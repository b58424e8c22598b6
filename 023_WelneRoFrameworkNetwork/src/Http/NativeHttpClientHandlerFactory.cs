/*
 * Builds the HTTP message handler for each backend lazily, on the first call, and returns that
 * same instance on later calls. Platform, platform session and platform health each get their own
 * handler, each with a fresh PlatformSslPinningConfigProvider over the shared ISslPinningService.
 * Olo gets a handler with an OloSslPinningConfigProvider. Cheetah and images get handlers built
 * without a pinning provider. Each handler lives in its own field, so one factory instance holds
 * at most six handlers.
 */
using System;
using System.Net.Http;
using WelneRo.Framework.SslPinning;

namespace WelneRo.Framework.Network.Http
{
	internal sealed class NativeHttpClientHandlerFactory : INativeHttpClientHandlerFactory
	{
		readonly ISslPinningService _sslPinningService;

		/// <summary>
		/// One cache field per create method, null until that method first runs.
		/// </summary>
		FrameworkAndroidClientHandler? _platformFrameworkAndroidClientHandler;
		FrameworkAndroidClientHandler? _platformSessionFrameworkAndroidClientHandler;
		FrameworkAndroidClientHandler? _platformHealthFrameworkAndroidClientHandler;
		FrameworkAndroidClientHandler? _oloFrameworkAndroidClientHandler;
		FrameworkAndroidClientHandler? _cheetahFrameworkAndroidClientHandler;
		FrameworkAndroidClientHandler? _imagesFrameworkAndroidClientHandler;

		internal NativeHttpClientHandlerFactory(ISslPinningService sslPinningService)
		{
			_sslPinningService = sslPinningService
				?? throw new ArgumentNullException(nameof(sslPinningService));
		}

		/// <summary>
		/// Separate from the session and health handlers even though all three use the same
		/// provider type, so each of the three methods returns a distinct instance.
		/// </summary>
		public HttpMessageHandler CreateForPlatform()
		{
			if (_platformFrameworkAndroidClientHandler != null)
			{
				return _platformFrameworkAndroidClientHandler;
			}

			var platformSslPinningConfigProvider =
				new PlatformSslPinningConfigProvider(_sslPinningService);

			_platformFrameworkAndroidClientHandler = new FrameworkAndroidClientHandler(
				platformSslPinningConfigProvider);

			return _platformFrameworkAndroidClientHandler;
		}

		public HttpMessageHandler CreateForPlatformSession()
		{
			if (_platformSessionFrameworkAndroidClientHandler != null)
			{
				return _platformSessionFrameworkAndroidClientHandler;
			}

			var platformSslPinningConfigProvider =
				new PlatformSslPinningConfigProvider(_sslPinningService);

			_platformSessionFrameworkAndroidClientHandler = new FrameworkAndroidClientHandler(
				platformSslPinningConfigProvider);

			return _platformSessionFrameworkAndroidClientHandler;
		}

		public HttpMessageHandler CreateForPlatformHealth()
		{
			if (_platformHealthFrameworkAndroidClientHandler != null)
			{
				return _platformHealthFrameworkAndroidClientHandler;
			}

			var platformSslPinningConfigProvider =
				new PlatformSslPinningConfigProvider(_sslPinningService);

			_platformHealthFrameworkAndroidClientHandler = new FrameworkAndroidClientHandler(
				platformSslPinningConfigProvider);

			return _platformHealthFrameworkAndroidClientHandler;
		}

		public HttpMessageHandler CreateForOlo()
		{
			if (_oloFrameworkAndroidClientHandler != null)
			{
				return _oloFrameworkAndroidClientHandler;
			}

			// Olo reads its pinning config through OloSslPinningConfigProvider instead of the
			// platform provider.
			var oloSslPinningConfigProvider = new OloSslPinningConfigProvider(_sslPinningService);
			_oloFrameworkAndroidClientHandler = new FrameworkAndroidClientHandler(oloSslPinningConfigProvider);

			return _oloFrameworkAndroidClientHandler;
		}

		public HttpMessageHandler CreateForCheetah()
		{
			if (_cheetahFrameworkAndroidClientHandler != null)
			{
				return _cheetahFrameworkAndroidClientHandler;
			}

			// Parameterless constructor: no HostNameVerifier is attached, so this handler's
			// GetSSLHostnameVerifier returns null.
			_cheetahFrameworkAndroidClientHandler = new FrameworkAndroidClientHandler();

			return _cheetahFrameworkAndroidClientHandler;
		}

		public HttpMessageHandler CreateForImages()
		{
			if (_imagesFrameworkAndroidClientHandler != null)
			{
				return _imagesFrameworkAndroidClientHandler;
			}

			// Built like the Cheetah handler, with no pinning provider, but cached separately.
			_imagesFrameworkAndroidClientHandler = new FrameworkAndroidClientHandler();

			return _imagesFrameworkAndroidClientHandler;
		}
	}
}
