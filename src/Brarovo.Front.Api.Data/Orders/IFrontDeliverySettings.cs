/*
 * Serializable entity holding optional courier and self-service delivery durations, either of
 * which may be null.
 */
using System;
using System.Runtime.Serialization;

using Brarovo.Front.Api.Data.Common;
namespace Brarovo.Front.Api.Data.Orders
{
	#region Interfaces

	#region Terminals

	public interface IFrontDeliverySettings : ISerializable, IEntity
	{
		TimeSpan? CourierDeliveryDuration { get; }
		TimeSpan? SelfServiceDeliveryDuration { get; }
	}

	#endregion

	#endregion
}
