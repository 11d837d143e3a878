/*
 * Holds one entry of the register's payment-type list in
 * CashRegisterSettings.FiscalRegisterPaymentTypes: an id string and a name string, both stored as
 * given and allowed to be null.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Settings
{
    /// <summary>
    /// Описывает тип оплаты кассового аппарата.
    /// </summary>
    [Serializable]
    public class FiscalRegisterPaymentType
    {
        private string id;
        private string name;

        /// <summary>
        /// Идентификатор типа оплаты в кассовом аппарате
        /// </summary>
        public string Id { get => id; set => id = value; }
        
        /// <summary>
        /// Название типа оплаты в кассовом аппарате
        /// </summary>
        public string Name { get => name; set => name = value; }
    }
}
