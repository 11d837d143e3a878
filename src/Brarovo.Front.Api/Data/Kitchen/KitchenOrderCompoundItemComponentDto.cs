using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Kitchen
{
	/// <summary>
	/// Компонент позиции заказа составного товара для кухни
	/// </summary>
	[PublicAPI]
	[Serializable]
	public sealed class KitchenOrderCompoundItemComponentDto
	{
		/// <summary>
		/// Конструктор позиции заказа кухни
		/// </summary>
		public KitchenOrderCompoundItemComponentDto() {}

		/// <summary>
		/// Конструктор позиции заказа кухни
		/// </summary>
		/// <param name="baseCompoundItemComponentId">Id компонента позиции кухонного заказа</param>
		/// <param name="product">Номенклатурная позиция заказа</param>
		/// <param name="itemSaleEventId">Id события продажи компонента составного товара</param>
		/// <param name="amount">Количество порций или упаковок</param>
		/// <param name="modifiers">Модификаторы позиции заказа</param>
		public KitchenOrderCompoundItemComponentDto(Guid baseCompoundItemComponentId, [NotNull] IProduct product, Guid itemSaleEventId, decimal amount, [NotNull] IReadOnlyCollection<KitchenOrderModifierItemDto> modifiers)
		{
			if (modifiers == null)
				throw new ArgumentNullException("modifiers");
			BaseCompoundItemComponentId = baseCompoundItemComponentId;
			Product = product;
			ItemSaleEventId = itemSaleEventId;
			Amount = amount;
			Modifiers = modifiers;
		}
		
		/// <summary>
		/// Id компонента позиции заказа составного товара
		/// </summary>
		public Guid BaseCompoundItemComponentId { get; set; }
		
		/// <summary>
		/// Номенклатурная позиция
		/// </summary>
		[NotNull]
		public IProduct Product { get; set; }
		
		/// <summary>
		/// Id события продажи компонента составного товара
		/// </summary>
		public Guid ItemSaleEventId { get; set; }
		
		/// <summary>
		/// Id события приготовления позиции заказа кухни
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
