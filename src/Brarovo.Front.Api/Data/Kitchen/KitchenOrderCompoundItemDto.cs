using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.Data.Kitchen
{
	/// <summary>
	/// Позиция заказа составного товара для кухни
	/// </summary>
	[PublicAPI]
	[Serializable]
	public sealed class KitchenOrderCompoundItemDto : IKitchenOrderCookingItemDto
	{
		/// <summary>
		/// Конструктор позиции заказа кухни
		/// </summary>
		public KitchenOrderCompoundItemDto() {}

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
		/// <param name="compoundItemTemplate">Шаблон составного товара</param>
		/// <param name="commonModifiers">Общие для компонентов товара модификаторы</param>
		/// <param name="primaryComponent">Компонент позиции кухонного заказа 1 цвета меню</param>
		/// <param name="secondaryComponent">Компонент позиции кухонного заказа 2 цвета меню</param>
		public KitchenOrderCompoundItemDto(Guid baseOrderItemId, [NotNull] IRestaurantSection cookingPlace, [NotNull] ICookingPlaceType cookingPlaceType, TimeSpan? cookingTime, DateTime printTime, int serveGroupNumber, int orderRank,
			[NotNull] string guestName, [CanBeNull] KitchenOrderItemCommentDto comment, [CanBeNull] IProductSize productSize, [NotNull] ICompoundItemTemplate compoundItemTemplate, [NotNull] IReadOnlyCollection<KitchenOrderModifierItemDto> commonModifiers,
			[NotNull] KitchenOrderCompoundItemComponentDto primaryComponent, [CanBeNull] KitchenOrderCompoundItemComponentDto secondaryComponent)
		{
			if (guestName == null)
				throw new ArgumentNullException("guestName");
			if (commonModifiers == null)
				throw new ArgumentNullException("commonModifiers");
			if (primaryComponent == null)
				throw new ArgumentNullException("primaryComponent");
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
			CompoundItemTemplate = compoundItemTemplate;
			CommonModifiers = commonModifiers;
			PrimaryComponent = primaryComponent;
			SecondaryComponent = secondaryComponent;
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
		/// Тип места приготовления блюда в ресторане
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
		/// Шаблон составного товара
		/// </summary>
		[NotNull]
		public ICompoundItemTemplate CompoundItemTemplate { get; set; }
		
		/// <summary>
		/// Общие для компонентов товара модификаторы
		/// </summary>
		[NotNull]
		public IReadOnlyCollection<KitchenOrderModifierItemDto> CommonModifiers { get; set; }
		
		/// <summary>
		/// Компонент позиции кухонного заказа 1 цвета меню
		/// </summary>
		[NotNull]
		public KitchenOrderCompoundItemComponentDto PrimaryComponent { get; set; }
		
		/// <summary>
		/// Компонент позиции кухонного заказа 2 цвета меню
		/// </summary>
		[CanBeNull]
		public KitchenOrderCompoundItemComponentDto SecondaryComponent { get; set; }
	}
}
