/*
 * Immutable kitchen comment text with a Deleted flag; the only constructor rejects a null comment
 * with ArgumentNullException but accepts an empty string.
 */
using System;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Kitchen
{
    [Serializable]
    [PublicAPI]
    public sealed class KitchenOrderItemCommentDto
    {
        [NotNull]
        public string Comment { get; }

        public bool Deleted { get; }

        public KitchenOrderItemCommentDto([NotNull] string comment, bool deleted)
        {
            if (comment == null)
                throw new ArgumentNullException(nameof(comment));

            Comment = comment;
            Deleted = deleted;
        }
    }
}
