namespace Brarovo.Front.Api.Data.Documents
{
    /// <summary>Тип документа</summary>
    public enum DocumentType
    {
        /// <summary>Неопределённый тип.</summary>
        Unknown = 0,

        /// <summary>Приходная накладная</summary>
        IncomingInventory = 1,

        /// <summary>Внутреннее перемещение</summary>
        InternalTransfer = 2,

        /// <summary>Расходная накладная</summary>
        OutgoingInvoice = 3,

        /// <summary>Производство</summary>
        Production = 4,

        /// <summary>Корректировка продаж</summary>
        Sale = 5,

        /// <summary>Списание</summary>
        Writeoff = 6,

        /// <summary>Преобразование</summary>
        Transformation = 7,
        
        /// <summary>Входящая накладная возврата</summary>
        IncomingReturnedInvoice = 8
    }
}
