using System;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Kitchen
{
	/// <summary>
	/// Комментарий для позиции кухонного заказа
	/// </summary>
	[PublicAPI]
	[Serializable]
	public sealed class KitchenOrderItemCommentDto
	{
		/// <summary>
		/// Конструктор комментария для позиции кухонного заказа
		/// </summary>
		/// <param name="comment">Комментарий</param>
		/// <param name="deleted">Является ли комментарий удаленным</param>
		public KitchenOrderItemCommentDto([NotNull] string comment, bool deleted)
		{
			if (comment == null)
				throw new ArgumentNullException("comment");
			Comment = comment;
			Deleted = deleted;
		}
		
		/// <summary>
		/// Комментарий
		/// </summary>
		[NotNull]
		public string Comment { get; }
		
		/// <summary>
		/// Является ли комментарий удаленным
		/// </summary>
		public bool Deleted { get; }
	}
}
