/*
 * Separates starting and disposing the pinning service from reading its configs.
 */
using System;

namespace WelneRo.Framework.SslPinning
{
  public interface ISslPinningServiceStartup : IDisposable
  {
    void Start();
  }
}
