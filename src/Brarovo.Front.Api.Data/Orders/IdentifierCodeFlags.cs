/*
 * Distinct bit values that combine with bitwise OR; for example, SendToFiscal | MarkingCode gives
 * 0x05.
 */
using System;

namespace Brarovo.Front.Api.Data.Orders
{
	/// <summary>
	/// Дополнительные флаги.
	/// </summary>
	[Flags]
	public enum IdentifierCodeFlags
	{
		None = 0x00,
		SendToFiscal = 0x01,
		VerificationRequired = 0x02,
		MarkingCode = 0x04,
		Egais = 0x08,
		Osu = 0x10
	}
}
