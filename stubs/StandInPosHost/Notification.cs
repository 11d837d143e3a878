// Stand-in for the POS host (not the real host): the host's notification streams that take handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api;

namespace StandInPosHost
{
    /// <summary>A notification: the host raises a value, every subscribed handler gets it.</summary>
    public sealed class Notification<T> : INotification<T>
    {
        private readonly List<Action<T>> handlers = new List<Action<T>>();

        public IDisposable Subscribe(Action<T> handler)
        {
            lock (handlers)
                handlers.Add(handler);
            return new Unsubscriber(() => { lock (handlers) handlers.Remove(handler); });
        }

        public void Raise(T value)
        {
            Action<T>[] current;
            lock (handlers)
                current = handlers.ToArray();
            foreach (var handler in current)
                handler(value);
        }
    }

    /// <summary>A notification that asks: the host raises a value and gets each handler's answer.</summary>
    public sealed class Notification<T, TResult> : INotification<T, TResult>
    {
        private readonly List<Func<T, TResult>> handlers = new List<Func<T, TResult>>();

        public IDisposable Subscribe(Func<T, TResult> handler)
        {
            lock (handlers)
                handlers.Add(handler);
            return new Unsubscriber(() => { lock (handlers) handlers.Remove(handler); });
        }

        public IReadOnlyList<TResult> Raise(T value)
        {
            Func<T, TResult>[] current;
            lock (handlers)
                current = handlers.ToArray();
            return current.Select(handler => handler(value)).ToList();
        }
    }

    internal sealed class Unsubscriber : IDisposable
    {
        private Action dispose;

        public Unsubscriber(Action dispose)
        {
            this.dispose = dispose;
        }

        public void Dispose()
        {
            dispose?.Invoke();
            dispose = null;
        }
    }
}
