/*
 * Checks the WriteoffOptions factories against a removal type's write-off flags. Each factory is
 * expected to build options of its own Type when the removal type's WriteoffType includes the
 * matching flag, and to throw ConstraintViolationException when it does not. User write-offs also
 * need a user with an open session, and Auto needs such a user when User is the only flag. Null
 * removal types or users are expected to raise ArgumentNullException naming the parameter.
 */
using System;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Exceptions;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class WriteoffOptionsTests
    {
        /// <summary>
        /// Minimal IRemovalType whose write-off flags come from the constructor; its name "Spoilt"
        /// appears in the expected error messages, and serialization is not supported.
        /// </summary>
        private sealed class RemovalType : IRemovalType
        {
            public RemovalType(WriteoffType writeoffType) => WriteoffType = writeoffType;
            /// <summary>
            /// Each instance gets a fresh Guid, so no two removal types in these tests share an Id.
            /// </summary>
            public Guid Id { get; } = Guid.NewGuid();
            public string Name => "Spoilt";
            public WriteoffType WriteoffType { get; }
            public bool CommentRequired => false;
            public void GetObjectData(SerializationInfo info, StreamingContext context) => throw new NotSupportedException();
        }

        /// <summary>
        /// Minimal IUser in which the test sets IsSessionOpen to drive the open-session check; the
        /// name "Anna" appears in the expected message.
        /// </summary>
        private sealed class User : IUser
        {
            public User(bool isSessionOpen) => IsSessionOpen = isSessionOpen;
            public string Name => "Anna";
            public bool IsSessionOpen { get; }
        }

        [Fact]
        public void EachFactoryAcceptsTheWriteoffTypesTheRemovalTypeAllows()
        {
            // WriteoffType values combine as flags, so this one removal type allows both cafe and
            // waiter write-offs.
            var cafeAndWaiter = new RemovalType(WriteoffType.Cafe | WriteoffType.Waiter);
            var user = new User(true);

            Assert.Equal(WriteoffOptions.Type.WriteoffToCafe, WriteoffOptions.WriteoffToCafe(cafeAndWaiter).WriteoffType);
            Assert.Equal(WriteoffOptions.Type.WriteoffToWaiter, WriteoffOptions.WriteoffToWaiter(cafeAndWaiter).WriteoffType);
            // WithoutWriteoff is expected to accept a removal type built with WriteoffType.None.
            Assert.Equal(WriteoffOptions.Type.WithoutWriteoff, WriteoffOptions.WithoutWriteoff(new RemovalType(WriteoffType.None)).WriteoffType);

            var toUser = WriteoffOptions.WriteoffToUser(new RemovalType(WriteoffType.User | WriteoffType.Cafe), user);
            Assert.Equal(WriteoffOptions.Type.WriteoffToUser, toUser.WriteoffType);
            Assert.Same(user, toUser.User);

            // Auto keeps its own Type.Auto instead of resolving to a concrete type, and it carries
            // the given user.
            var auto = WriteoffOptions.Auto(new RemovalType(WriteoffType.User), user);
            Assert.Equal(WriteoffOptions.Type.Auto, auto.WriteoffType);
            Assert.Same(user, auto.User);
            // Without a user, Auto on a cafe-and-waiter type leaves User null and is expected not
            // to throw, because flags other than User are available.
            Assert.Null(WriteoffOptions.Auto(cafeAndWaiter).User);
        }

        [Fact]
        public void FactoriesRefuseWriteoffTypesTheRemovalTypeLacks()
        {
            var cafeOnly = new RemovalType(WriteoffType.Cafe);

            var toWaiter = Assert.Throws<ConstraintViolationException>(() => WriteoffOptions.WriteoffToWaiter(cafeOnly));
            // The message quotes the removal type's name and the requested WriteoffOptions.Type
            // member name in curly quotes.
            Assert.Equal("Removal type “Spoilt” doesn't allow such write-off type “WriteoffToWaiter”.", toWaiter.Message);
            Assert.Throws<ConstraintViolationException>(() => WriteoffOptions.WriteoffToCafe(new RemovalType(WriteoffType.Waiter)));
            // WithoutWriteoff is also refused when the removal type allows only cafe write-offs.
            Assert.Throws<ConstraintViolationException>(() => WriteoffOptions.WithoutWriteoff(cafeOnly));
            // This is refused even though the user's session is open, because the User flag is
            // missing.
            Assert.Throws<ConstraintViolationException>(() => WriteoffOptions.WriteoffToUser(cafeOnly, new User(true)));
        }

        [Fact]
        public void UserWriteoffsNeedAUserWithAnOpenSession()
        {
            var userOnly = new RemovalType(WriteoffType.User);

            // With User as the only flag and no user given, Auto is refused with a message naming
            // that lone flag.
            var noUser = Assert.Throws<ConstraintViolationException>(() => WriteoffOptions.Auto(userOnly));
            Assert.Equal("Removal type “Spoilt” has only available write-off type “User”, which has no required user.", noUser.Message);

            // A user is supplied this time, but the closed session makes the session check fail
            // instead.
            var closed = Assert.Throws<ConstraintViolationException>(() => WriteoffOptions.Auto(userOnly, new User(false)));
            Assert.Equal("Selected user “Anna” doesn't have open personal session.", closed.Message);
            // WriteoffToUser is expected to apply the same open-session rule as Auto.
            Assert.Throws<ConstraintViolationException>(() => WriteoffOptions.WriteoffToUser(userOnly, new User(false)));
        }

        [Fact]
        public void FactoriesRefuseNullArguments()
        {
            // ParamName shows which argument was null: "removalType" for the removal type and
            // "writeoffUser" for the user.
            Assert.Equal("removalType", Assert.Throws<ArgumentNullException>(() => WriteoffOptions.Auto(null)).ParamName);
            Assert.Throws<ArgumentNullException>(() => WriteoffOptions.WithoutWriteoff(null));
            Assert.Throws<ArgumentNullException>(() => WriteoffOptions.WriteoffToCafe(null));
            Assert.Throws<ArgumentNullException>(() => WriteoffOptions.WriteoffToWaiter(null));
            Assert.Equal("writeoffUser", Assert.Throws<ArgumentNullException>(
                () => WriteoffOptions.WriteoffToUser(new RemovalType(WriteoffType.User), null)).ParamName);
        }
    }
}
