using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Print;
using Brarovo.Front.Api.Data.Device.Tasks;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Результат, возвращаемый из события <see cref="ICashRegistersDeviceClass.BeforeDoCheque"/>.
    /// </summary>
    [Serializable]
    public class BeforeDoChequeActionResult
    {
        #region Имя кассира

        /// <summary>
        /// Имя кассира для печати в чеке.
        /// </summary>
        [CanBeNull]
        public string CashierName
        {
            get { return cashierName; }
            set { cashierName = value; }
        }
        
        #endregion
        
        #region ИНН плательщика
        
        /// <summary>
        /// ИНН плательщика (покупателя).
        /// </summary>
        [CanBeNull]
        public string CustomerTin
        {
            get { return customerTin; }
            set { customerTin = value; }
        }

        #endregion
        
        #region Документы перед фискальным чеком
        
        /// <summary>
        /// Документ для печати перед фискальным чеком.
        /// </summary>
        [CanBeNull]
        public List<Document> BeforeCheque
        {
            get { return beforeCheque; }
            set { beforeCheque = value; }
        }
        
        #endregion
        
        #region Документы после фискального чека
        
        /// <summary>
        /// Документы для печати после фискального чека.
        /// </summary>
        [CanBeNull]
        public List<Document> AfterCheque
        {
            get { return afterCheque; }
            set { afterCheque = value; }
        }
        
        #endregion
        
        #region Продажи в чеке
        
        /// <summary>
        /// Список продаж, включаемых в чек.
        /// </summary>
        [CanBeNull]
        public List<ChequeSale> Sales
        {
            get { return sales; }
            set { sales = value; }
        }
        
        #endregion

        #region Доп. теги в чеке

        /// <summary>
        /// Дополнительные теги, включаемые в чек.
        /// </summary>
        [CanBeNull]
        public List<FiscalTag> FiscalTags
        {
            get { return fiscalTags; }
            set { fiscalTags = value; }
        }

        #endregion

        /// <summary>
        /// Конструктор.
        /// </summary>
        public BeforeDoChequeActionResult()
        {
        }

        private string cashierName;
        private string customerTin;
        private List<Document> beforeCheque;
        private List<Document> afterCheque;
        private List<ChequeSale> sales;
        private List<FiscalTag> fiscalTags;
    }
}
