using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.Data.Kitchen
{
	/// <summary>
	/// Позиция заказа номенклатурного товара для кухни
	/// </summary>
	[PublicAPI]
	[Serializable]
	public sealed class KitchenOrderProductItemDto : IKitchenOrderCookingItemDto
	{
		/// <summary>
		/// Конструктор позиции заказа кухни
		/// </summary>
		public KitchenOrderProductItemDto() {}

		/// <summary>
		/// Конструктор позиции заказа кухни
		/// </summary>
		/// <param name="baseOrderItemId">Id позиции кухонного заказа</param>
		/// <param name="cookingPlace">Режим приготовления</param>
		/// <param name="cookingPlaceType">Тип места приготовления блюда в ресторане</param>
		/// <param name="cookingTime">Время приготовления</param>
		/// <param name="printTime">Время печати</param>
		/// <param name="serveGroupNumber">Номер блока для выдачи</param>
		/// <param name="orderRank">Очередность в заказе</param>
		/// <param name="guestName">Имя гостя</param>
		/// <param name="comment">Комментарий</param>
		/// <param name="productSize">Размер продукции</param>
		/// <param name="product">Номенклатурная позиция заказа</param>
		/// <param name="itemSaleEventId">Id события продажи блюда</param>
		/// <param name="itemCookingEventId">Id события приготовления блюда</param>
		/// <param name="amount">Количество порций или упаковок</param>
		/// <param name="modifiers">Модификаторы позиции заказа</param>
		public KitchenOrderProductItemDto(Guid baseOrderItemId, [NotNull] IRestaurantSection cookingPlace, [NotNull] ICookingPlaceType cookingPlaceType, TimeSpan? cookingTime, DateTime printTime, int serveGroupNumber, int orderRank,
			[NotNull] string guestName, [CanBeNull] KitchenOrderItemCommentDto comment, [CanBeNull] IProductSize productSize, [NotNull] IProduct product, Guid itemSaleEventId, Guid itemCookingEventId, decimal amount, [NotNull] IReadOnlyCollection<KitchenOrderModifierItemDto> modifiers)
		{
			if (guestName == null)
				throw new ArgumentNullException("guestName");
			if (modifiers == null)
				throw new ArgumentNullException("modifiers");
			BaseOrderItemId = baseOrderItemId;
			CookingPlace = cookingPlace;
			CookingPlaceType = cookingPlaceType;
			CookingTime = cookingTime;
			PrintTime = printTime;
			ServeGroupNumber = serveGroupNumber;
			OrderRank = orderRank;
			GuestName = guestName;
			Comment = comment;
			ProductSize = productSize;
			Product = product;
			ItemSaleEventId = itemSaleEventId;
			ItemCookingEventId = itemCookingEventId;
			Amount = amount;
			Modifiers = modifiers;
		}

		/// <summary>
		/// Id позиции заказа
		/// </summary>
		public Guid BaseOrderItemId { get; set; }

		/// <summary>
		/// Режим приготовления.
		/// </summary>
		[NotNull]
		public IRestaurantSection CookingPlace { get; set; }
		
		/// <summary>
		/// Тип места приготовления блюда в ресторане.
		/// </summary>
		[NotNull]
		public ICookingPlaceType CookingPlaceType { get; set; }

		/// <summary>
		/// Время приготовления
		/// </summary>
		public TimeSpan? CookingTime { get; set; }

		/// <summary>
		/// Время печати
		/// </summary>
		public DateTime PrintTime { get; set; }
		
		/// <summary>
		/// Номер блока для выдачи
		/// </summary>
		public int ServeGroupNumber { get; set; }

		/// <summary>
		/// Очередность в заказе
		/// </summary>
		public int OrderRank { get; set; }
		
		/// <summary>
		/// Имя гостя
		/// </summary>
		[NotNull]
		public string GuestName { get; set; }
		
		/// <summary>
		/// Комментарий
		/// </summary>
		[CanBeNull]
		public KitchenOrderItemCommentDto Comment { get; set; }
		
		/// <summary>
		/// Размер продукции
		/// </summary>
		[CanBeNull]
		public IProductSize ProductSize { get; set; }
		
		/// <summary>
		/// Номенклатурная позиция заказа
		/// </summary>
		[NotNull]
		public IProduct Product { get; set; }
		
		/// <summary>
		/// Id события продажи блюда
		/// </summary>
		public Guid ItemSaleEventId { get; set; }
		
		/// <summary>
		/// Id события приготовления блюда
		/// </summary>
		public Guid ItemCookingEventId { get; set; }

		/// <summary>
		/// Количество порций или упаковок
		/// </summary>
		public decimal Amount { get; set; }

		/// <summary>
		/// Модификаторы позиции заказа
		/// </summary>
		[NotNull]
		public IReadOnlyCollection<KitchenOrderModifierItemDto> Modifiers { get; set; }
	}
}
