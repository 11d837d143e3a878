using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Security;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>Загруженость курьера.</summary>
    public interface ICourierWorkload : ISerializable
    {
        /// <summary>Курьер.</summary>
        [NotNull]
        IUser Courier { get; }

        /// <summary>Количество развозов.</summary>
        int DeliveriesCount { get; }
    }
}
