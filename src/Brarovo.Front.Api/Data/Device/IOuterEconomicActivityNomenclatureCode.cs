using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Common;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Дополнительный код маркируемой категории продуктов по ОКВЭД
    /// </summary>
    public interface IOuterEconomicActivityNomenclatureCode : IEntity
    {

        /// <summary>
        /// Признак категории, которая подлежит обязательной маркировке
        /// </summary>
        bool IsMarked { get; }

        /// <summary>
        /// Разрешено не сканировать обязательные к маркировке товары в данной категории при оплате
        /// </summary>
        bool AllowSkipMarkScan { get; }

        /// <summary>
        /// Код категории товаров, которые подлежат обязательной маркировке
        /// </summary>
        [NotNull]
        string OuterEanCode { get; }
    }
}
