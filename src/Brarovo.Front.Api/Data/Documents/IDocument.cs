using Brarovo.Front.Api.Data.Common;

namespace Brarovo.Front.Api.Data.Documents
{
    /// <summary>Документ учета</summary>
    public interface IDocument : IEntity
    {
        /// <summary>Тип документа</summary>
        DocumentType Type { get; }
        /// <summary>Порядковый номер</summary>
        int Number { get; }
    }
}
