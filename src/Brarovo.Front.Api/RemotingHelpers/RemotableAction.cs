/*
 * Wraps an Action<T> in a disposable remoting object that forwards each call to the wrapped
 * action.
 */
using System;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.RemotingHelpers
{
  internal sealed class RemotableAction<T> : DisconnectableMarshalByRefObject
  {
    private readonly Action<T> action;

    public RemotableAction([NotNull] Action<T> action)
    {
      if (action == null)
      {
        throw new ArgumentNullException("action");
      }

      this.action = action;
    }

    /// <summary>
    /// The returned delegate is bound to this wrapper's Invoke, not to the wrapped action itself.
    /// </summary>
    public static implicit operator Action<T>([NotNull] RemotableAction<T> wrapper)
    {
      return wrapper.Invoke;
    }

    public void Invoke(T arg)
    {
      action(arg);
    }
  }
}
