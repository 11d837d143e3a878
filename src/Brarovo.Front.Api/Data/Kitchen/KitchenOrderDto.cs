using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api.Data.Kitchen
{
	/// <summary>
	/// Заказ для кухни
	/// </summary>
	[PublicAPI]
	[Serializable]
	public sealed class KitchenOrderDto
	{
		/// <summary>
		/// Конструктор заказа для кухни
		/// </summary>
		public KitchenOrderDto() {}

		/// <summary>
		/// Конструктор заказа для кухни
		/// </summary>
		/// <param name="baseOrderId">Id заказа</param>
		/// <param name="number">Номер счета в ресторане</param>
		/// <param name="orderType">Тип заказа</param>
		/// <param name="table">Стол</param>
		/// <param name="waiter">Сотрудник (официант)</param>
		/// <param name="orderOpenTime">Время создания заказа</param>
		/// <param name="initialGuestsCount">Изначальное количество гостей</param>
		/// <param name="actualGuestsCount">Фактическое количество гостей</param>
		/// <param name="cookingPriority">Приоритет приготовления</param>
		/// <param name="isTopCookingPriority">Флаг, указывающий что приоритет приготовления наивысший</param>
		/// <param name="externalNumber">Внешний номер заказа</param>
		/// <param name="tabName">Имя счета</param>
		/// <param name="originName">Имя типа источника заказа</param>
		/// <param name="items">Список позиций для кухни</param>
		public KitchenOrderDto(Guid baseOrderId, int number, [CanBeNull] IOrderType orderType, [NotNull] ITable table, [CanBeNull] IUser waiter, DateTime orderOpenTime, int initialGuestsCount, 
            int actualGuestsCount, int cookingPriority, bool isTopCookingPriority, [CanBeNull] string externalNumber, [CanBeNull] string tabName, [CanBeNull] string originName, [NotNull] IReadOnlyCollection<IKitchenOrderCookingItemDto> items)
		{
			if (items == null)
				throw new ArgumentNullException("items");
			BaseOrderId = baseOrderId;
			Number = number;
			OrderType = orderType;
			Table = table;
			Waiter = waiter;
			OrderOpenTime = orderOpenTime;
			InitialGuestsCount = initialGuestsCount;
			ActualGuestsCount = actualGuestsCount;
			CookingPriority = cookingPriority;
			IsTopCookingPriority = isTopCookingPriority;
			ExternalNumber = externalNumber;
			TabName = tabName;
			OriginName = originName;
			Items = items;
		}
		
		/// <summary>
		/// Id заказа
		/// </summary>
		public Guid BaseOrderId { get; set; }

		/// <summary>
		/// Номер заказа
		/// </summary>
		public int Number { get; set; }
		
		/// <summary>
		/// Тип заказа
		/// </summary>
		[CanBeNull]
		public IOrderType OrderType { get; set; }
		
		/// <summary>
		/// Стол
		/// </summary>
		[NotNull]
		public ITable Table { get; set; }
		
		/// <summary>
		/// Сотрудник (официант)
		/// </summary>
		[CanBeNull]
		public IUser Waiter { get; set; }
		
		/// <summary>
		/// Время создания заказа
		/// </summary>
		public DateTime OrderOpenTime { get; set; }
		
		/// <summary>
		/// Изначальное количество гостей
		/// </summary>
		public int InitialGuestsCount { get; set; }
		
		/// <summary>
		/// Фактическое количество гостей
		/// </summary>
		public int ActualGuestsCount { get; set; }
		
		/// <summary>
		/// Приоритет приготовления
		/// </summary>
		public int CookingPriority { get; set; }
		
		/// <summary>
		/// Флаг, указывающий что приоритет приготовления наивысший
		/// </summary>
		public bool IsTopCookingPriority { get; set; }
		
		/// <summary>
		/// Внешний номер заказа
		/// </summary>
		[CanBeNull]
		public string ExternalNumber { get; set; }
		
		/// <summary>
		/// Имя счета
		/// </summary>
		[CanBeNull]
		public string TabName { get; set; }

        /// <summary>
        /// Имя типа источника заказа
        /// </summary>
        [CanBeNull]
        public string OriginName { get; set; }
	    
		/// <summary>
		/// Список позиций для кухни
		/// </summary>
		[NotNull]
		public IReadOnlyCollection<IKitchenOrderCookingItemDto> Items { get; set; }
	}
}
