/*
 * Describes one line of a past order: product and optional size, price, quantity, payable amount,
 * sums with and without discounts, VAT rate and sum, food value and an optional source event. Only
 * Product rejects null; every other property is a plain value or an unchecked reference.
 * ISerializable support writes each property under its name in GetObjectData and reads the same
 * names in the protected constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.DataTransferObjects;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>
    /// Представляет информацию о блюде из истории. 
    /// </summary>
    [Serializable]
    public class PastOrderItem : ISerializable
    {
        /// <summary>
        /// This is the only backing field because Product is the only property with a null guard. A
        /// parameterless-constructed item returns null from Product until it is set.
        /// </summary>
        private IProduct product;

        ///<summary>
        ///Initializes a new instance of  <see cref="PastOrderItem"/> .
        ///</summary>
        public PastOrderItem() { }

        /// <summary>
        /// Gets or sets идентификатор строки заказа.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets блюдо, характеризующее строку заказа.
        /// </summary>
        [NotNull]
        public IProduct Product
        {
            get => product;
            
            // Also enforced during deserialization, because the constructor assigns through this
            // setter.
            set => product = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets информация о размере блюда, определеннома для строки заказа.
        /// </summary>
        [CanBeNull]
        public IProductSize ProductSize { get; set; }

        /// <summary>
        /// Gets or sets значение, показывающее, является ли блюдо основным для каких-либо комбинированных блюд.
        /// </summary>
        public bool IsMainDish { get; set; }

        /// <summary>
        /// Gets or sets цена блюда на момент добавления в заказ.
        /// </summary>
        public decimal Price { get; set; }
    
        /// <summary>
        /// Gets or sets колиество блюда данном строе до вычета суммы скидки.
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets сумму которую необходимо заплатить по данной строке к оплате без скидок.
        /// </summary>
        public decimal PayableAmount { get; set; }

        /// <summary>
        /// Gets or sets сумму по блюду на этой строке без учета скидок.
        /// </summary>
        public decimal SumWithoutDiscounts { get; set; }

        /// <summary>
        /// Gets or sets сумму по блюду со всеми скидками, которые были применены к этой строке.
        /// </summary>
        public decimal SumWithDiscounts { get; set; }

        /// <summary>
        /// Gets or sets ставку НДС для этой строки заказа (от 0 до 100).
        /// </summary>
        public decimal VatRate { get; set; }

        /// <summary>
        /// Gets or sets сумму НДС для этой строки заказа.
        /// </summary>
        public decimal VatSum { get; set; }

        /// <summary>
        /// Gets or sets пищевую ценность блюда в строке заказа при наборе.
        /// </summary>
        [CanBeNull]
        public FoodValue FoodValue { get; set; }

        /// <summary>
        /// Gets or sets идентификатор события сетевого протокола в бэк-офисе.
        /// </summary>
        [CanBeNull]
        public Guid? SourceEventId { get; set; }

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="PastOrderItem"/> с данными сериализации.
		/// </summary>
		/// <param name="info">Информация о сериализации.</param>
		/// <param name="context">Структура, описывающая поток сериализации.</param>
		protected PastOrderItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // Values are looked up by name, so order does not matter, but each key must be
            // present: GetValue throws SerializationException for an absent one.
            Id = (Guid)info.GetValue(nameof(Id), typeof(Guid));
            // A stored null product throws ArgumentNullException from the Product setter and
            // aborts reading the item.
            Product = (IProduct)info.GetValue(nameof(Product), typeof(IProduct));
            ProductSize = (IProductSize)info.GetValue(nameof(ProductSize), typeof(IProductSize));
            IsMainDish = (bool)info.GetValue(nameof(IsMainDish), typeof(bool));
            // The decimal amounts are restored exactly as stored. No relation between price,
            // quantity, sums or VAT is checked or recomputed.
            Price = (decimal)info.GetValue(nameof(Price), typeof(decimal));
            Amount = (decimal)info.GetValue(nameof(Amount), typeof(decimal));
            PayableAmount = (decimal)info.GetValue(nameof(PayableAmount), typeof(decimal));
            SumWithoutDiscounts = (decimal)info.GetValue(nameof(SumWithoutDiscounts), typeof(decimal));
            SumWithDiscounts = (decimal)info.GetValue(nameof(SumWithDiscounts), typeof(decimal));
            // VatRate is read back as given; nothing here keeps it within the documented range of
            // 0 to 100.
            VatRate = (decimal)info.GetValue(nameof(VatRate), typeof(decimal));
            VatSum = (decimal)info.GetValue(nameof(VatSum), typeof(decimal));
            FoodValue = (FoodValue)info.GetValue(nameof(FoodValue), typeof(FoodValue));
            // Requested as Guid?, so a line stored without a source event comes back with null.
            SourceEventId = (Guid?)info.GetValue(nameof(SourceEventId), typeof(Guid?));
        }

        /// <summary>
        /// Заполняет объект <see cref="SerializationInfo"/> данными, необходимыми для сериализации экземпляра класса <see cref="PastOrderItem"/>.
        /// </summary>
        /// <param name="info">Информация о сериализации.</param>
        /// <param name="context">Структура, описывающая поток сериализации.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Writes the same thirteen keys the constructor reads. The method is virtual so a
            // derived class can add values; an override must call it to keep these keys.
            info.AddValue(nameof(Id), Id);
            // If Product was never assigned, null is written here, and reading it back later
            // throws.
            info.AddValue(nameof(Product), Product);
            info.AddValue(nameof(ProductSize), ProductSize);
            info.AddValue(nameof(IsMainDish), IsMainDish);
            info.AddValue(nameof(Price), Price);
            info.AddValue(nameof(Amount), Amount);
            info.AddValue(nameof(PayableAmount), PayableAmount);
            info.AddValue(nameof(SumWithoutDiscounts), SumWithoutDiscounts);
            info.AddValue(nameof(SumWithDiscounts), SumWithDiscounts);
            info.AddValue(nameof(VatRate), VatRate);
            info.AddValue(nameof(VatSum), VatSum);
            // FoodValue is written as stored and may be null.
            info.AddValue(nameof(FoodValue), FoodValue);
            // The nullable Guid is boxed as either a Guid or null, which matches the Guid? read in
            // the constructor.
            info.AddValue(nameof(SourceEventId), SourceEventId);
        }
    }
}
