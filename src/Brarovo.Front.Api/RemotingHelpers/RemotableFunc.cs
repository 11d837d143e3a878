/*
 * Two generic wrappers, one for parameterless delegates and one for one-argument delegates, each
 * hold a Func and run it from Invoke, returning its result or letting its exception propagate. The
 * implicit conversion turns a wrapper back into a Func bound to the wrapper's Invoke. Code that
 * expects a delegate can therefore be given the wrapper, and each call then goes through the
 * wrapper object rather than straight to the stored delegate.
 */
using System;

using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.RemotingHelpers
{
    /// <summary>
    /// Медиатор для <see cref="Func{TResult}"/>.
    /// </summary>
    /// <typeparam name="TResult">Тип возвращаемого значения <see cref="Func{TResult}"/>.</typeparam>
    [PublicAPI]
    internal sealed class RemotableFunc<TResult> : DisconnectableMarshalByRefObject
    {
        private readonly Func<TResult> func;

        [PublicAPI]
        public RemotableFunc([NotNull] Func<TResult> func)
        {
            if (func == null)
                throw new ArgumentNullException(nameof(func));
            this.func = func;
        }

        /// <summary>
        /// The returned delegate targets this wrapper, so the wrapper stays reachable for as long
        /// as the delegate does.
        /// </summary>
        public static implicit operator Func<TResult>([NotNull] RemotableFunc<TResult> wrapper)
        {
            return wrapper.Invoke;
        }

        [PublicAPI]
        public TResult Invoke()
        {
            return func();
        }
    }

    /// <summary>
    /// Медиатор для <see cref="Func{T, TResult}"/>.
    /// </summary>
    /// <typeparam name="T">Тип параметра <see cref="Func{T, TResult}"/>.</typeparam>
    /// <typeparam name="TResult">Тип возвращаемого значения <see cref="Func{T, TResult}"/>.</typeparam>
    [PublicAPI]
    internal sealed class RemotableFunc<T, TResult> : DisconnectableMarshalByRefObject
    {
        private readonly Func<T, TResult> func;

        [PublicAPI]
        public RemotableFunc([NotNull] Func<T, TResult> func)
        {
            if (func == null)
                throw new ArgumentNullException(nameof(func));
            this.func = func;
        }

        /// <summary>
        /// Same pattern as the parameterless version: the delegate is bound to wrapper.Invoke, not
        /// to the stored func.
        /// </summary>
        public static implicit operator Func<T, TResult>([NotNull] RemotableFunc<T, TResult> wrapper)
        {
            return wrapper.Invoke;
        }

        [PublicAPI]
        public TResult Invoke(T arg)
        {
            // The argument reaches the stored delegate unchanged, and its return value comes back
            // as is.
            return func(arg);
        }
    }
}
