/*
 * Describes one tax type as the fiscal register knows it, keyed by a string id and carrying a
 * taxable flag, a calculated flag, a rate and a name. Lists of these sit in
 * CashRegisterSettings.FiscalRegisterTaxItems. The only constructor takes all five values, while
 * every property keeps a setter so values can still be changed afterwards.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Results
{
    /// <summary>
    /// Описывает тип налога для фискального регистратора.
    /// Идентификатор типа налога для кассы. Уникален в рамках документа.
    /// Нужно указать тип налога "Без НДС", если налог не задан.
    /// Продажа позиции, у которой задан налог, который не включен в список налогов фискального регистратора,
    /// аннулируется с ошибкой "Тип НДС для продажи не найден в ФР".
    /// Налоги с признаком IsTaxable = false (без НДС, например) обновляются в ФР при каждом действии с чеком.
    /// Для остальных НДС обновление происходит один раз в 24 часа.
    /// Перечисление налогов с совпадающим ключом является ошибкой, и приводит к отказу от всего списка налогов, в том числе и налогов в заказах.
    /// Если ключ НДС будет совпадать с ключем налога НДС "Без НДС", то позиция будет аннулирована с ошибкой "Тип НДС для продажи не найден в ФР".
    /// Важно: Максимальное количество налогов, связанных с ресторанными налогами, равно 6,
    /// дополнительные налоги (которые НЕ связаны с ресторанными налогами и не обрабатываются ядром),
    /// определяются только в списке FiscalRegisterTaxItems в настройках устройства и не устанавливаются на блюда (ограничение, связанное со стандартом ТЗ оборудования).
    /// </summary>
    [Serializable]
    public class FiscalRegisterTaxItem
    {
        /// <summary>
        /// Stored as given, null included; uniqueness within a list and distinctness from the
        /// no-VAT key are up to whoever builds the list.
        /// </summary>
        private string taxId;
        /// <summary>
        /// False marks a zero-rate type such as the no-VAT entry; taxPercent is held separately and
        /// is not tied to this flag.
        /// </summary>
        private bool isTaxable;
        /// <summary>
        /// Tells tax added on top of the price apart from tax included in it, independently of
        /// isTaxable.
        /// </summary>
        private bool isCalculated;
        /// <summary>
        /// A decimal keeps a rate such as 20 exact, without the binary rounding a double would
        /// bring.
        /// </summary>
        private decimal taxPercent;
        private string taxName;

        /// <summary>
        /// Идентификатор типа налога для кассы. Уникален в рамках документа
        /// </summary>
        public string TaxId { get => taxId; set => taxId = value; }
        
        /// <summary>
        /// Облагается ли данный тип налогом или ставка налога = 0
        /// </summary>
        public bool IsTaxable { get => isTaxable; set => isTaxable = value; }
        
        /// <summary>
        /// Посчитан ли данный тип налога или включен в цену
        /// </summary>
        public bool IsCalculated { get => isCalculated; set => isCalculated = value; }
        
        /// <summary>
        /// Процентная ставка налога
        /// </summary>
        public decimal TaxPercent { get => taxPercent; set => taxPercent = value; }
        
        /// <summary>
        /// Наименование типа налога
        /// </summary>
        public string TaxName { get => taxName; set => taxName = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="taxId">Идентификатор типа налога для кассы</param>
        /// <param name="isTaxable">Облагается ли данный тип налогом или ставка налога = 0</param>
        /// <param name="isCalculated">Посчитан ли данный тип налога или включен в цену</param>
        /// <param name="taxPercent">Процентная ставка налога</param>
        /// <param name="taxName">Наименование типа налога</param>
        public FiscalRegisterTaxItem(string taxId, bool isTaxable, bool isCalculated, decimal taxPercent, string taxName)
        {
            // Copies all five arguments straight into the fields with no validation, so a null id
            // or a negative percent is kept as is.
            this.taxId = taxId;
            this.isTaxable = isTaxable;
            this.isCalculated = isCalculated;
            this.taxPercent = taxPercent;
            this.taxName = taxName;
        }
    }
}
