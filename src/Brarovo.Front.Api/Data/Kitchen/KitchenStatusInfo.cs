using System;

namespace Brarovo.Front.Api.Data.Kitchen
{
	/// <summary>
	/// Информация о статусе приготовления/сборки позиции кухонного заказа.
	/// </summary>
	[Serializable]
	public sealed class KitchenStatusInfo
	{
		internal KitchenStatusInfo(KitchenOrderItemProcessingStatus status, string displayText)
		{
			Status = status;
			DisplayText = displayText;
		}

		/// <summary>
		/// Статус приготовления/сборки позиции кухонного заказа.
		/// </summary>
		public KitchenOrderItemProcessingStatus Status { get; }

		/// <summary>
		/// Отображаемое текстовое представление текущего статуса.
		/// </summary>
		public string DisplayText { get; }
	}
}
