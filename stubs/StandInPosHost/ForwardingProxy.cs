// Stand-in for the POS host (not the real host): a proxy that lets a small object stand for a large host interface.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace StandInPosHost
{
    /// <summary>
    /// Answers each call of interface <typeparamref name="T"/> with the same-named public method or property of a
    /// target object. A notification property the target lacks is answered with one stream per property (a
    /// <see cref="Subject{TValue}"/> or a <see cref="Notification{TValue}"/>) that the host raises through
    /// <see cref="Stream"/>; any other missing member throws <see cref="NotSupportedException"/>.
    /// </summary>
    internal sealed class ForwardingProxy<T> : RealProxy
    {
        private readonly object target;
        private readonly ConcurrentDictionary<string, object> streams = new ConcurrentDictionary<string, object>();

        private ForwardingProxy(object target) : base(typeof(T))
        {
            this.target = target;
        }

        public static (T Proxy, ForwardingProxy<T> Streams) Create(object target)
        {
            var proxy = new ForwardingProxy<T>(target);
            return ((T)proxy.GetTransparentProxy(), proxy);
        }

        /// <summary>The object that stands behind a proxy made by <see cref="Create"/>.</summary>
        public static object TargetOf(T proxy) =>
            ((ForwardingProxy<T>)System.Runtime.Remoting.RemotingServices.GetRealProxy(proxy)).target;

        /// <summary>The stream behind property <paramref name="name"/>, made on first use.</summary>
        public object Stream(string name)
        {
            var property = typeof(T).GetProperty(name) ?? throw new NotSupportedException(name);
            return streams.GetOrAdd(name, _ => MakeStream(property.PropertyType));
        }

        private static object MakeStream(Type type)
        {
            var definition = type.IsGenericType ? type.GetGenericTypeDefinition() : null;
            if (definition == typeof(IObservable<>))
                return Activator.CreateInstance(typeof(Subject<>).MakeGenericType(type.GetGenericArguments()));
            if (definition != null && definition.Name.StartsWith("INotification", StringComparison.Ordinal))
                return Activator.CreateInstance(
                    (type.GetGenericArguments().Length == 1 ? typeof(Notification<>) : typeof(Notification<,>))
                    .MakeGenericType(type.GetGenericArguments()));
            return null;
        }

        public override IMessage Invoke(IMessage msg) => ObjectMethods.Reply(msg, Dispatch);

        private object Dispatch(MethodInfo method, object[] args)
        {
            if (method.DeclaringType == typeof(object))
                return ObjectMethods.Answer(this, method, args);

            var candidate = target.GetType()
                .GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == method.Name && Fits(m.GetParameters(), method.GetParameters()));
            if (candidate != null)
                return candidate.Invoke(target, args);

            if (method.Name.StartsWith("get_", StringComparison.Ordinal) && args.Length == 0)
            {
                var stream = streams.GetOrAdd(method.Name.Substring(4), _ => MakeStream(method.ReturnType));
                if (stream != null)
                    return stream;
            }

            throw new NotSupportedException($"The stand-in host does not support {method.DeclaringType?.Name}.{method.Name}.");
        }

        private static bool Fits(ParameterInfo[] have, ParameterInfo[] want)
        {
            return have.Length == want.Length && have.Zip(want, (h, w) => h.ParameterType.IsAssignableFrom(w.ParameterType)).All(x => x);
        }
    }
}
