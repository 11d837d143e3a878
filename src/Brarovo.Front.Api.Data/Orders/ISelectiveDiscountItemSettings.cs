/*
 * Non-null, read-only collections of product items, modifiers and compound item components, marked
 * PublicAPI, used as settings for a selective discount item.
 */
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Orders
{
	[PublicAPI]
	public interface ISelectiveDiscountItemSettings
	{
		[NotNull, PublicAPI]
		IReadOnlyCollection<IOrderProductItem> Products { get; }

		[NotNull, PublicAPI]
		IReadOnlyCollection<IOrderModifierItem> Modifiers { get; }

		[NotNull, PublicAPI]
		IReadOnlyCollection<IOrderCompoundItemComponent> CompoundItemComponents { get; }
	}
}
