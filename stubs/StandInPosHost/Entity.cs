// Stand-in for the POS host (not the real host): its entities (orders, users, items …) as property bags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace StandInPosHost
{
    /// <summary>
    /// An entity of the host as a bag of property values behind the entity's interface. A property not in the
    /// bag reads as its default (an empty list for lists); methods other than getters are not supported.
    /// </summary>
    public static class Entity
    {
        public static T Create<T>(params (string Name, object Value)[] values) where T : class
        {
            var proxy = new EntityProxy(typeof(T));
            foreach (var (name, value) in values)
                proxy.Values[name] = value;
            return (T)proxy.GetTransparentProxy();
        }

        public static void Set(object entity, string name, object value)
        {
            ((EntityProxy)RemotingServices.GetRealProxy(entity)).Values[name] = value;
        }

        public static TValue Get<TValue>(object entity, string name)
        {
            return ((EntityProxy)RemotingServices.GetRealProxy(entity)).Values.TryGetValue(name, out var value) ? (TValue)value : default;
        }

        private sealed class EntityProxy : RealProxy, IRemotingTypeInfo
        {
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            private readonly Type type;

            public EntityProxy(Type type) : base(type)
            {
                this.type = type;
            }

            public string TypeName
            {
                get => type.FullName;
                set => throw new NotSupportedException();
            }

            public bool CanCastTo(Type fromType, object o) => fromType.IsAssignableFrom(type);

            public override IMessage Invoke(IMessage msg) => ObjectMethods.Reply(msg, Answer);

            private object Answer(MethodInfo method, object[] args)
            {
                if (method.DeclaringType == typeof(object))
                    return ObjectMethods.Answer(this, method, args);
                if (!method.Name.StartsWith("get_", StringComparison.Ordinal) || args.Length != 0)
                    throw new NotSupportedException($"The stand-in entity {type.Name} does not support {method.Name}.");
                var name = method.Name.Substring(4);
                if (Values.TryGetValue(name, out var value))
                    return value;
                var result = method.ReturnType;
                if (result.IsValueType)
                    return Activator.CreateInstance(result);
                if (result.IsGenericType && typeof(IEnumerable).IsAssignableFrom(result))
                {
                    var empty = Array.CreateInstance(result.GetGenericArguments()[0], 0);
                    if (result.IsInstanceOfType(empty))
                        return empty;
                }
                return null;
            }
        }
    }

    internal static class ObjectMethods
    {
        /// <summary>Answers a call on a proxy with what <paramref name="answer"/> returns or throws.</summary>
        public static IMessage Reply(IMessage msg, Func<MethodInfo, object[], object> answer)
        {
            var call = (IMethodCallMessage)msg;
            try
            {
                return new ReturnMessage(answer((MethodInfo)call.MethodBase, call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }

        /// <summary>Equality, hash code and text of a proxy: those of the proxy object itself.</summary>
        public static object Answer(RealProxy proxy, MethodInfo method, object[] args)
        {
            switch (method.Name)
            {
                case nameof(Equals): return ReferenceEquals(proxy.GetTransparentProxy(), args[0]);
                case nameof(GetHashCode): return RuntimeHelpers.GetHashCode(proxy);
                case nameof(ToString): return proxy.GetProxiedType().Name;
                default: throw new NotSupportedException(method.Name);
            }
        }
    }
}
