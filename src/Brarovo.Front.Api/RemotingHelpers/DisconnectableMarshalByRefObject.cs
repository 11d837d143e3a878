/*
 * Remotable base object with no lease expiry that disconnects itself from remoting once, on its
 * first Dispose.
 */
using System;
using System.Runtime.Remoting;

namespace Brarovo.Front.Api.RemotingHelpers
{
  internal abstract class DisconnectableMarshalByRefObject :
    MarshalByRefObject,
    IDisposable
  {
    internal static Func<MarshalByRefObject, bool> Disconnect = RemotingServices.Disconnect;

    private int disposed;
    private const int IsNotDisposed = 0;
    private const int IsDisposed = 1;

    public override object InitializeLifetimeService()
    {
      return null;
    }

    public void Dispose()
    {
      // The atomic swap of the flag from 0 to 1 lets only the first Dispose call, even under
      // races, reach Disconnect.
      if (IsNotDisposed == System.Threading.Interlocked.CompareExchange(ref disposed, IsDisposed, IsNotDisposed))
      {
        Disconnect(this);
      }
    }
  }
}
