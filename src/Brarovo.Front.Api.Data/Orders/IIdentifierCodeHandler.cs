using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Orders
{
	/// <summary>
	/// Обработчик кодов товаров.
	/// </summary>
	[PublicAPI]
	public interface IIdentifierCodeHandler
	{
		/// <summary>
		/// Ключ источника кодов, под которым он регистрируется плагином.
		/// </summary>
		string SourceKey { get; }

		/// <summary>
		/// Описание обработчика, используется для логирования.
		/// </summary>
		string Description { get; }

		/// <summary>
		/// Проверяет возможность обработки кода для указанной позиции заказа.
		/// Вызывается при вводе любого кода в позиции заказа после окончательного заполнения позиции (когда есть информация по товару-цену-количеству).
		/// </summary>
		/// <returns>Если код не может быть обработан - возвращает false. При возвращении true - параметр <paramref name="flags"/> содержит
		/// информацию о дополнительных параметрах обработки, см. описание <see cref="IdentifierCodeHandlerFlags"/>.</returns>
		bool IsIdentifierCodeSupported([NotNull] IOrder order, [NotNull] IOrderProductItem orderItem, string code, out IdentifierCodeHandlerFlags flags);

		/// <summary>
		/// Проверяет возможность обработки кода для указанного модификатора заказа.
		/// Вызывается при вводе любого кода в модификаторе заказа после окончательного заполнения модификатора (когда есть информация по родительской позиции заказа-модификатору-цену-количеству).
		/// </summary>
		/// <returns>Если код не может быть обработан - возвращает false. При возвращении true - параметр <paramref name="flags"/> содержит
		/// информацию о дополнительных параметрах обработки, см. описание <see cref="IdentifierCodeHandlerFlags"/>.</returns>
		bool IsIdentifierCodeSupported([NotNull] IOrder order, [NotNull] IOrderModifierItem modifierItem, [NotNull] IOrderProductItem parentOrderItem, string code, out IdentifierCodeHandlerFlags flags);

		/// <summary>
		/// Подтверждает код товара в позиции заказа. Выполняется для каждого кода товара в позиции заказа.
		/// </summary>
		CodeVerificationResult VerifyIdentifierCode([NotNull] IOrder order, [NotNull] IOrderProductItem orderItem, [NotNull] OrderItemIdentifierCode code);

		/// <summary>
		/// Подтверждает код товара в модификаторе заказа. Выполняется для каждого кода товара в модификаторе заказа.
		/// </summary>
		CodeVerificationResult VerifyIdentifierCode([NotNull] IOrder order, [NotNull] IOrderModifierItem modifierItem, [NotNull] IOrderProductItem parentOrderItem, [NotNull] OrderItemIdentifierCode code);
	}
}
