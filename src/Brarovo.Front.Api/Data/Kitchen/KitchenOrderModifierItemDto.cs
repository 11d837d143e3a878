using System;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.Data.Kitchen
{
	/// <summary>
	/// Модификатор позиции заказа для кухни
	/// </summary>
	[PublicAPI]
	[Serializable]
	public sealed class KitchenOrderModifierItemDto
	{
		/// <summary>
		/// Конструктор позиции заказа кухни
		/// </summary>
		public KitchenOrderModifierItemDto() {}

		/// <summary>
		/// Конструктор позиции заказа кухни
		/// </summary>
		/// <param name="baseOrderItemId">Id позиции кухонного заказа</param>
		/// <param name="cookingPlace">Режим приготовления</param>
		/// <param name="cookingPlaceType">Тип места приготовления блюда в ресторане</param>
		/// <param name="cookingTime">Время приготовления</param>
		/// <param name="isSeparate">Флаг, указывающий, что модификатор выдается отдельно от основного блюда</param>
		/// <param name="orderRank">Очередность в заказе</param>
		/// <param name="amountIndependentOfParentAmount">Знак независимости количества от родителя</param>
		/// <param name="isHidden">Флаг, указывающий, что модификатор выбран гостем на гостевом экране</param>
		/// <param name="product">Номенклатурная позиция заказа</param>
		/// <param name="itemSaleEventId">Id события продажи модификатора</param>
		/// <param name="itemCookingEventId">Id события приготовления модификатора</param>
		/// <param name="amount">Количество порций или упаковок</param>
		public KitchenOrderModifierItemDto(Guid baseOrderItemId, [NotNull] IRestaurantSection cookingPlace, [NotNull] ICookingPlaceType cookingPlaceType, TimeSpan? cookingTime, bool isSeparate,
            [NotNull] Tuple<int, int> orderRank, bool amountIndependentOfParentAmount, bool isHidden, [NotNull] IProduct product, Guid itemSaleEventId, Guid itemCookingEventId, decimal amount)
		{
			if (orderRank == null)
				throw new ArgumentNullException("orderRank");
			BaseOrderItemId = baseOrderItemId;
			CookingPlace = cookingPlace;
			CookingPlaceType = cookingPlaceType;
			CookingTime = cookingTime;
			IsSeparate = isSeparate;
			OrderRank = orderRank;
			AmountIndependentOfParentAmount = amountIndependentOfParentAmount;
			IsHidden = isHidden;
			Product = product;
			ItemSaleEventId = itemSaleEventId;
			ItemCookingEventId = itemCookingEventId;
			Amount = amount;
		}
		
		/// <summary>
		/// Id позиции заказа
		/// </summary>
		public Guid BaseOrderItemId { get; set; }

		/// <summary>
		/// Режим приготовления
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
		/// Флаг, указывающий, что модификатор выдается отдельно от основного блюда
		/// </summary>
		public bool IsSeparate { get; set; }
		
		/// <summary>
		/// Очередность в заказе
		/// </summary>
		[NotNull]
		public Tuple<int, int> OrderRank { get; set; }
		
		/// <summary>
		/// Знак независимости количества от родителя
		/// </summary>
		public bool AmountIndependentOfParentAmount { get; set; }
		
		/// <summary>
		/// Флаг, указывающий, что модификатор выбран гостем на гостевом экране
		/// <para>Всегда ложен, если заказ создан в RMS</para>
		/// </summary>
		public bool IsHidden { get; set; }
		
		/// <summary>
		/// Номенклатурная позиция заказа
		/// </summary>
		[NotNull]
		public IProduct Product { get; set; }
		
		/// <summary>
		/// Id события продажи модификатора
		/// </summary>
		public Guid ItemSaleEventId { get; set; }
		
		/// <summary>
		/// Id события приготовления модификатора
		/// </summary>
		public Guid ItemCookingEventId { get; set; }
		
		/// <summary>
		/// Количество порций или упаковок
		/// </summary>
		public decimal Amount { get; set; }
	}
}
