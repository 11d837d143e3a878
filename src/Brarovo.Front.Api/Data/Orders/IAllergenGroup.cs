using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>Группа аллергенов (например, орехи).</summary>
    public interface IAllergenGroup : ISerializable
    {
        /// <summary>Код группы аллергенов.</summary>
        string Code { get; }

        /// <summary>Название группы аллергенов.</summary>
        string Name { get; }
    }
}
