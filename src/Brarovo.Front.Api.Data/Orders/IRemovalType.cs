/*
 * Serializable removal-type entity giving a name, a WriteoffType and whether a comment is
 * required.
 */
using System.Runtime.Serialization;
using Brarovo.Front.Api.Data.Common;

namespace Brarovo.Front.Api.Data.Orders
{
	public interface IRemovalType : ISerializable, IEntity
	{
		string Name { get; }
		WriteoffType WriteoffType { get; }
		bool CommentRequired { get; }
	}
}
