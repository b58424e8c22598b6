/*
 * Wraps the Android HTTP client handler so that HTTPS hostname checks can also enforce public-key
 * pinning. When built with a pinning config provider, the handler gives the platform a
 * HostNameVerifier. That verifier first runs the default Android hostname check. If the current
 * config supports pinning, it then hex-encodes the peer certificates' public keys and compares
 * them with the expected chain, then with the fallback chain. A Java peer-unverified exception
 * coming out of the base send is rethrown as the framework's own exception type.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Javax.Net.Ssl;
using Microsoft.Extensions.Logging;
using FrameworkLogging = WelneRo.Framework.Logging.FrameworkLogging;

namespace WelneRo.Framework.Network.Http
{
	/// <summary>
	///     AndroidHttpClient is based on Xamarin.Android.Net.AndroidClientHandler.
	/// </summary>
	internal sealed class FrameworkAndroidClientHandler : Xamarin.Android.Net.AndroidClientHandler
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used, so GetSSLHostnameVerifier returns
		/// null for such handlers.
		/// </summary>
		readonly IHostnameVerifier _hostnameVerifier;

		internal FrameworkAndroidClientHandler()
		{
		}

		internal FrameworkAndroidClientHandler(ISslPinningConfigProvider sslPinningConfigProvider)
		{
			if (sslPinningConfigProvider == null)
			{
				throw new ArgumentNullException(nameof(sslPinningConfigProvider));
			}

			_hostnameVerifier = new HostNameVerifier(sslPinningConfigProvider);
		}

		protected override IHostnameVerifier GetSSLHostnameVerifier(HttpsURLConnection connection)
		{
			return _hostnameVerifier;
		}

		/// <summary>
		/// Wraps a Java SSLPeerUnverifiedException from the base send in
		/// SslPeerUnverifiedException, so callers can catch a .NET type; other exceptions pass
		/// through unchanged.
		/// </summary>
		protected override async Task<HttpResponseMessage> SendAsync(
			HttpRequestMessage request, CancellationToken cancellationToken)
		{
			try
			{
				return await base.SendAsync(request, cancellationToken)
					.ConfigureAwait(false);
			}
			catch (SSLPeerUnverifiedException e)
			{
				throw new SslPeerUnverifiedException(e);
			}
		}
	}

	internal sealed class HostNameVerifier : Java.Lang.Object, IHostnameVerifier
	{
		readonly ISslPinningConfigProvider _sslPinningConfigProvider;
		readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<HostNameVerifier>();

		internal HostNameVerifier(ISslPinningConfigProvider sslPinningConfigProvider)
		{
			if (sslPinningConfigProvider == null)
			{
				throw new ArgumentNullException(nameof(sslPinningConfigProvider));
			}

			_sslPinningConfigProvider = sslPinningConfigProvider;
		}

		public bool Verify(string hostname, ISSLSession session)
		{
			// A null session skips the default check. If the default verifier itself is null, the
			// comparison yields null rather than false, so the method goes on to pinning.
			if (session != null
				&& HttpsURLConnection.DefaultHostnameVerifier?.Verify(hostname, session) == false)
			{
				return false;
			}

			// Stays true when the config does not support pinning, so only the default check
			// decides.
			var isVerified = true;
			var sslPinningConfig = _sslPinningConfigProvider.GetConfig();

			// The config is fetched on every call, so a changed config applies to the next
			// handshake.
			if (sslPinningConfig.IsSslPinningSupported())
			{
				var certificates = session?.GetPeerCertificates();
				var publicKeys = certificates?.Select(ExtractSslCertificatePublicKey)
					.ToArray();

				// Only the first three keys in peer order are used; a shorter chain leaves the
				// later slots null.
				var actualCertificateChain = new SslCertificateChain(
					publicKeys?.FirstOrDefault(),
					publicKeys?.Skip(1)
						.FirstOrDefault(),
					publicKeys?.Skip(2)
						.FirstOrDefault());

				// The primary expected chain is tried first; the fallback is checked only when it
				// fails.
				isVerified = VerifySslCertificateChain(
					actualCertificateChain, sslPinningConfig.SslCertificateChain)
				|| VerifySslCertificateChain(
					actualCertificateChain, sslPinningConfig.FallbackSslCertificateChain);

				if (!isVerified)
				{
					_logger.LogWarning(
						"SSL pinning verification failed {ActualSslLeafCertificate}. Actual SSL certificate "
						+ "chain {@ActualSslCertificateChain} differs from the expected {@ExpectedSslCertificateChain}"
						+ " and fallback {@FallbackSslCertificateChain} ones.",
						certificates?.FirstOrDefault()
							?.ToString(),
						actualCertificateChain,
						sslPinningConfig.SslCertificateChain,
						sslPinningConfig.FallbackSslCertificateChain);
				}
			}

			return isVerified;
		}

		string ExtractSslCertificatePublicKey(Java.Security.Cert.Certificate certificate)
		{
			var certificateEncodedKey = certificate.PublicKey?.GetEncoded();

			if (certificateEncodedKey == null)
			{
				// NOTE: Returning String.Empty to be sure that the "VerifySslCertificateChain"
				// comparison will fail instead of being treated as Pass when the key is missing.
				return string.Empty;
			}

			// Produces uppercase hex with no separators: bytes 0x0A, 0xFF give "0A-FF" from
			// BitConverter, then "0AFF".
			return BitConverter.ToString(certificateEncodedKey).Replace("-", string.Empty);
		}

		bool VerifySslCertificateChain(
			SslCertificateChain actual, SslCertificateChain expected)
		{
			// Matching is by substring. The first key must match the expected leaf. The second may
			// match either the expected intermediate or the expected root. The third may be blank,
			// or may match the expected root or intermediate. An expected chain without keys for
			// all certificates never matches.
			if (expected.HasPublicKeysForAllCertificates()
				&& actual.LeafCertificatePublicKey.Contains(expected.LeafCertificatePublicKey)
				&& (actual.IntermediateCertificatePublicKey.Contains(expected.IntermediateCertificatePublicKey)
					|| actual.IntermediateCertificatePublicKey.Contains(expected.RootCertificatePublicKey))
				&& (string.IsNullOrWhiteSpace(actual.RootCertificatePublicKey)
					|| actual.RootCertificatePublicKey.Contains(expected.RootCertificatePublicKey)
					|| actual.RootCertificatePublicKey.Contains(expected.IntermediateCertificatePublicKey)))
			{
				return true;
			}

			return false;
		}
	}
}
