using System;

namespace Brarovo.Front.Api.Data.Orders
{
	[Flags]
	public enum IdentifierCodeHandlerFlags
	{
		/// <summary>
		/// Нет дополнительных параметров.
		/// </summary>
		None = 0x00,
		/// <summary>
		/// Требуется отправка кода на проверку фискальному агенту для получения проверенного кода.
		/// </summary>
		RequiresSendToFiscal = 0x01,
		/// <summary>
		/// Требуется выполнить <see cref="IIdentifierCodeHandler.VerifyIdentifierCode(IOrder,IOrderProductItem,OrderItemIdentifierCode)"/> для проверки кода.
		/// </summary>
		RequiresVerification = 0x02,
		/// <summary>
		/// Введённый код должен быть уникальным для всех позиций заказа (использоваться только в одной позиции заказа).
		/// </summary>
		RequiresUniqueCode = 0x04,
	}
}
