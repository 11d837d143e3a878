/*
 * Checks external operations: one plugin registers a handler under a name and an operation, and a
 * caller reaches it by module id plus those two names. Requests and responses travel as
 * BinaryFormatter bytes. A typed call and a raw byte call reach the same handler, and null values
 * on either side pass through as null. Disposing the registration removes the operation. Optional
 * serialization binders and surrogate selectors passed by each side take part in how that side's
 * types are resolved and written.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class ExternalOperationTests : StartedHost
    {
        /// <summary>
        /// Question and Answer carry [Serializable] because BinaryFormatter refuses to serialize
        /// types without it.
        /// </summary>
        [Serializable]
        public sealed class Question
        {
            public string Text;
        }

        [Serializable]
        public sealed class Answer
        {
            public string Text;
        }

        /// <summary>
        /// Produces BinaryFormatter bytes for a request, so the test can call the byte overload
        /// with bytes of its own making.
        /// </summary>
        private static byte[] Serialize(object value)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }

        [Fact]
        public void RequestAndResponseCrossBetweenPluginsAsBinaryFormatterBytes()
        {
            Host.AddUser("Anna", "1234");
            Host.Start();
            var operations = PluginContext.Operations;
            (Question Request, string User, int Module, Guid Terminal) seen = default;
            operations.RegisterExternalOperation<Question, Answer>("Chat", "Ask", call =>
            {
                seen = call;
                return new Answer { Text = "re: " + call.Item1.Text };
            });

            // The callee is addressed by Host.PluginModuleId together with the two names used at
            // registration.
            var answer = operations.CallExternalOperation<Question, Answer>(Host.PluginModuleId, "Chat", "Ask", new Question { Text = "hi" });

            Assert.Equal("re: hi", answer.Text);
            // The user is Anna, the only user added, and the terminal is the host's TerminalId.
            Assert.Equal(("hi", "Anna", Host.PluginModuleId, Host.TerminalId), (seen.Request.Text, seen.User, seen.Module, seen.Terminal));

            // The byte overload returns the answer still serialized, so the test deserializes it
            // itself to read "re: raw".
            var rawAnswer = operations.CallExternalOperation(Host.PluginModuleId, "Chat", "Ask", Serialize(new Question { Text = "raw" }));
            Assert.Equal("re: raw", ((Answer)new BinaryFormatter().Deserialize(new MemoryStream(rawAnswer))).Text);
            // Each registration is listed once as (module, name, operation), so both calls above
            // used one entry.
            Assert.Equal(new[] { (Host.PluginModuleId, "Chat", "Ask") }, operations.GetExternalOperations());
        }

        [Fact]
        public void NullRequestAndNullResponseCrossAsDefaults()
        {
            Host.Start();
            var operations = PluginContext.Operations;
            var requests = 0;
            // A null request reaches the handler as null, and a null response comes back as null
            // without a serialization error. The counter proves the handler ran exactly once.
            operations.RegisterExternalOperation<Question, Answer>("Chat", "Ping", call =>
            {
                Assert.Null(call.Item1);
                requests++;
                return null;
            });

            Assert.Null(operations.CallExternalOperation<Question, Answer>(Host.PluginModuleId, "Chat", "Ping", null));
            Assert.Equal(1, requests);
        }

        [Fact]
        public void ByteOverloadsPassBytesAsTheyAre()
        {
            Host.Start();
            var operations = PluginContext.Operations;
            // The byte registration receives the request bytes untouched and returns its own bytes
            // untouched, so {1, 2, 3} comes back as {3, 2, 1}.
            operations.RegisterExternalOperation("Echo", "Reverse", call => call.request.Reverse().ToArray());

            Assert.Equal(new byte[] { 3, 2, 1 }, operations.CallExternalOperation(Host.PluginModuleId, "Echo", "Reverse", new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void DisposedRegistrationIsGoneFromTheHost()
        {
            Host.Start();
            var operations = PluginContext.Operations;
            var registration = operations.RegisterExternalOperation<Question, Answer>("Chat", "Ask", call => new Answer());

            registration.Dispose();

            // After Dispose the list is empty, and calling the removed operation throws
            // InvalidOperationException.
            Assert.Empty(operations.GetExternalOperations());
            Assert.Throws<InvalidOperationException>(
                () => operations.CallExternalOperation<Question, Answer>(Host.PluginModuleId, "Chat", "Ask", new Question()));
        }

        [Fact]
        public void BindersAndSurrogateSelectorsOfBothSidesAreUsed()
        {
            Host.Start();
            var operations = PluginContext.Operations;
            // Each binder records the type names its side resolves: the callee's binder sees
            // Question when reading the request, and the caller's binder sees Answer when reading
            // the response.
            var calleeBinder = new CountingBinder();
            var callerBinder = new CountingBinder();
            var selector = new SurrogateSelector();
            // The surrogate is registered for the CrossProcess streaming context. The callee
            // receiving "QUIET" shows that the caller's serialization of the request went through
            // it.
            selector.AddSurrogate(typeof(Question), new StreamingContext(StreamingContextStates.CrossProcess), new ShoutingSurrogate());
            operations.RegisterExternalOperation<Question, Answer>("Chat", "Ask", call => new Answer { Text = call.Item1.Text }, calleeBinder);

            var answer = operations.CallExternalOperation<Question, Answer>(
                Host.PluginModuleId, "Chat", "Ask", new Question { Text = "quiet" }, null, callerBinder, selector);

            Assert.Equal("QUIET", answer.Text);
            Assert.Contains(typeof(Question).FullName, calleeBinder.Types);
            Assert.Contains(typeof(Answer).FullName, callerBinder.Types);
        }

        private sealed class CountingBinder : SerializationBinder
        {
            public readonly System.Collections.Generic.List<string> Types = new System.Collections.Generic.List<string>();

            /// <summary>
            /// Records each requested type name, then resolves it with Type.GetType from the type
            /// and assembly names, so deserialization still finds the ordinary type.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Types.Add(typeName);
                return Type.GetType(typeName + ", " + assemblyName);
            }
        }

        private sealed class ShoutingSurrogate : ISerializationSurrogate
        {
            /// <summary>
            /// Uppercases Text on the way out. SetObjectData restores the stored value unchanged,
            /// so the callee receives "QUIET".
            /// </summary>
            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context) =>
                info.AddValue("Text", ((Question)obj).Text.ToUpperInvariant());

            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                ((Question)obj).Text = info.GetString("Text");
                return obj;
            }
        }
    }
}
