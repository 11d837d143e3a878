/*
 * Builds an immutable choice of how a cancelled dish is written off to the guest. It ties a
 * removal type to one write-off mode and, for user write-offs, to an employee. The private
 * constructor forces creation through the static factories. Each factory first rejects a null
 * removal type, then checks that the removal type's own write-off setting permits the requested
 * mode, throwing ConstraintViolationException otherwise. Any existing object has therefore passed
 * its factory's checks when it was built; the user's session is not rechecked later.
 */
namespace Brarovo.Front.Api.Data.Orders
{
    using System;
    using Exceptions;
    using Security;
    using Attributes.JetBrains;

    /// <summary>
    /// Параметры списания с блюда на гостя.
    /// </summary>
    [Serializable]
    public sealed class WriteoffOptions
    {
        /// <summary>
        /// Тип списания на гостя.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Автоматически (как настроено в текущей конфигурации).
            /// </summary>
            Auto,
            
            /// <summary>
            /// Без списания на гостя.
            /// </summary>
            WithoutWriteoff,
            
            /// <summary>
            /// Списать на счет зала заведения.
            /// </summary>
            WriteoffToCafe,

            /// <summary>
            /// Списать на счет текущего официанта.
            /// </summary>
            WriteoffToWaiter,

            /// <summary>
            /// Списать на счет выбранного сотрудника.
            /// </summary>
            WriteoffToUser
        }

        /// <summary>
        /// The backing fields are readonly and set only in the private constructor, so the three
        /// values never change after a factory returns.
        /// </summary>
        private readonly IRemovalType removalType;
        private readonly Type writeoffType;
        private readonly IUser user;

        /// <summary>
        /// Private so that no caller can pair a removal type with a mode its setting forbids. The
        /// user is null for every mode except WriteoffToUser and, possibly, Auto.
        /// </summary>
        private WriteoffOptions(IRemovalType removalType, Type writeoffType, [CanBeNull] IUser user)
        {
            this.removalType = removalType;
            this.writeoffType = writeoffType;
            this.user = user;
        }
        
        /// <summary>
        /// Тип списания при аннулировании блюда.
        /// </summary>
        public IRemovalType RemovalType => removalType;
        
        /// <summary>
        /// Тип списания на гостя.
        /// </summary>
        public Type WriteoffType => writeoffType;
        
        /// <summary>
        /// Выбранный сотрудник, на которого производится списание.
        /// </summary>
        [CanBeNull]
        public IUser User => user;

        /// <summary>
        /// Создает параметры со списанием <see cref="Type.Auto"/>.
        /// </summary>
        /// <param name="removalType"> Тип списания при аннулировании блюд. </param>
        /// <param name="defaultWriteoffUser"> 
        /// Если <paramref name="removalType"/> имеет единственный
        /// доступный тип списания на гостя <see cref="Type.WriteoffToUser"/>, то данный параметр будет выбранным сотрудником
        /// на которого будет происходить списание со статусом <see cref="IUser.IsSessionOpen"/> == true.
        /// Если <paramref name="defaultWriteoffUser"/> является NULL, или его <see cref="IUser.IsSessionOpen"/> == false, 
        /// то будет выброшено исключение.
        /// Во всех остальных случаях данный параметр игнорируется.
        /// </param>
        [PublicAPI]
        public static WriteoffOptions Auto([NotNull] IRemovalType removalType, IUser defaultWriteoffUser = null)
        {
            if (removalType == null)
            {
                throw new ArgumentNullException(nameof(removalType));
            }
            
            // This uses Equals, not HasFlag, so a user is demanded only when User is the sole
            // allowed option: a setting combining Cafe and User passes without a user, while a
            // setting of exactly User needs one. The qualified name reaches the
            // Data.Orders.WriteoffType enum because, inside this class, the simple name
            // WriteoffType resolves to the property of that name.
            if (removalType.WriteoffType.Equals(Data.Orders.WriteoffType.User))
            {
                if (defaultWriteoffUser == null)
                {
                    throw new ConstraintViolationException($"Removal type “{{0}}” has only available write-off type “{{1}}”, which has no required user.", removalType.Name, Data.Orders.WriteoffType.User);
                }

                // The session is tested only after the null test, so a null user gets the earlier
                // exception instead of failing on this member access.
                if (!defaultWriteoffUser.IsSessionOpen)
                {
                    throw new ConstraintViolationException($"Selected user “{{0}}” doesn't have open personal session.", defaultWriteoffUser.Name);
                }
            }

            // The given user is stored in every branch, even when the removal type does not
            // require one, so User may be non-null for Auto options.
            return new WriteoffOptions(removalType, Type.Auto, defaultWriteoffUser);
        }
        
        /// <summary>
        /// Создает параметры <see cref="Type.WithoutWriteoff"/>.
        /// </summary>
        [PublicAPI]
        public static WriteoffOptions WithoutWriteoff([NotNull] IRemovalType removalType)
        {
            if (removalType == null)
            {
                throw new ArgumentNullException(nameof(removalType));
            }
            
            // Requires the removal type's setting to be exactly None, so a setting that allows any
            // write-off target rejects this mode.
            if (!removalType.WriteoffType.Equals(Data.Orders.WriteoffType.None))
            {
                throw new ConstraintViolationException($"Removal type “{{0}}” doesn't allow such write-off type “{{1}}”.", removalType.Name, Type.WithoutWriteoff);
            }

            return new WriteoffOptions(removalType, Type.WithoutWriteoff, null);
        }
        
        /// <summary>
        /// Создает параметры <see cref="Type.WriteoffToCafe"/>.
        /// </summary>
        [PublicAPI]
        public static WriteoffOptions WriteoffToCafe([NotNull] IRemovalType removalType)
        {
            if (removalType == null)
            {
                throw new ArgumentNullException(nameof(removalType));
            }
            
            // HasFlag passes when the Cafe bit is among the allowed bits. A setting combining Cafe
            // and Waiter therefore admits both this factory and WriteoffToWaiter.
            if (!removalType.WriteoffType.HasFlag(Data.Orders.WriteoffType.Cafe))
            {
                throw new ConstraintViolationException($"Removal type “{{0}}” doesn't allow such write-off type “{{1}}”.", removalType.Name, Type.WriteoffToCafe);
            }
            
            return new WriteoffOptions(removalType, Type.WriteoffToCafe, null);
        }
        
        /// <summary>
        /// Создает параметры <see cref="Type.WriteoffToWaiter"/>.
        /// </summary>
        [PublicAPI]
        public static WriteoffOptions WriteoffToWaiter([NotNull] IRemovalType removalType)
        {
            if (removalType == null)
            {
                throw new ArgumentNullException(nameof(removalType));
            }
            
            // Same bit test as WriteoffToCafe, applied to the Waiter bit; only the mode is
            // recorded, not a waiter.
            if (!removalType.WriteoffType.HasFlag(Data.Orders.WriteoffType.Waiter))
            {
                throw new ConstraintViolationException($"Removal type “{{0}}” doesn't allow such write-off type “{{1}}”.", removalType.Name, Type.WriteoffToWaiter);
            }
            
            return new WriteoffOptions(removalType, Type.WriteoffToWaiter, null);
        }
        
        /// <summary>
        /// Создает параметры <see cref="Type.WriteoffToUser"/>.
        /// </summary>
        [PublicAPI]
        public static WriteoffOptions WriteoffToUser([NotNull] IRemovalType removalType, [NotNull] IUser writeoffUser)
        {
            if (removalType == null)
            {
                throw new ArgumentNullException(nameof(removalType));
            }

            if (writeoffUser == null)
            {
                throw new ArgumentNullException(nameof(writeoffUser));
            }
            
            // The session is checked before the removal type, so when both conditions fail the
            // caller sees the session error first.
            if (!writeoffUser.IsSessionOpen)
            {
                throw new ConstraintViolationException($"Selected user “{{0}}” doesn't have open personal session.", writeoffUser.Name);
            }

            // Unlike Auto, which needs User to be the only allowed option, this accepts any
            // setting that includes the User bit.
            if (!removalType.WriteoffType.HasFlag(Data.Orders.WriteoffType.User))
            {
                throw new ConstraintViolationException($"Removal type “{{0}}” doesn't allow such write-off type “{{1}}”.", removalType.Name, Type.WriteoffToUser);
            }
            
            // Only this factory guarantees a non-null User with an open session at creation time.
            return new WriteoffOptions(removalType, Type.WriteoffToUser, writeoffUser);
        }
    }
}
