/*
 * Exposes the current platform and Olo SSL pinning configurations to readers.
 */
using WelneRo.Framework.Configuration;

namespace WelneRo.Framework.SslPinning
{
  public interface ISslPinningService
  {
    SslPinningConfig PlatformSslPinningConfig { get; }
    SslPinningConfig OloSslPinningConfig { get; }
  }
}
