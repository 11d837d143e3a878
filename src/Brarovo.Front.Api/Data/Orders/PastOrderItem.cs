/*
 * Holds one priced line of a past order (product, size, price, amount, sums with and without
 * discounts, VAT and food value) as properties backed by private fields. Persistence goes through
 * ISerializable: GetObjectData writes thirteen named entries and the protected constructor reads
 * the same thirteen back, each through its public setter. Only the Product setter validates its
 * value, so Product is the one entry that can make deserialization fail on null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.DataTransferObjects;

namespace Brarovo.Front.Api.Data.Orders
{
	/// <summary>
	/// Позиция заказа, переданного/отданного на кассу ресторана
	/// </summary>
	[Serializable]
	public class PastOrderItem: ISerializable
	{
		/// <summary>
		/// Конструктор позиции заказа
		/// </summary>
		public PastOrderItem()
		{
		}

		/// <summary>
		/// Id позиции заказа
		/// </summary>
		public Guid Id
		{
			get { return id; }
			set { id = value; }
		}
		
		/// <summary>
		/// Номенклатурная позиция заказа
		/// </summary>
		[NotNull]
		public IProduct Product
		{
			get { return product; }
			// Null is rejected here, but the parameterless constructor leaves the field unset, so
			// Product reads null until it is assigned.
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				product = value;
			}
		}
		
		/// <summary>
		/// Размер
		/// </summary>
		[CanBeNull]
		public IProductSize ProductSize
		{
			get { return productSize; }
			set { productSize = value; }
		}
		
		/// <summary>
		/// Этот товар главный в заказе
		/// </summary>
		public bool IsMainDish
		{
			get { return isMainDish; }
			set { isMainDish = value; }
		}
		
		/// <summary>
		/// Цена единицы (за упаковку) продукции
		/// </summary>
		public decimal Price
		{
			get { return price; }
			set { price = value; }
		}
		
		/// <summary>
		/// Количество порций или упаковок
		/// для услуг - умноженное на ингредиент
		/// </summary>
		public decimal Amount
		{
			get { return amount; }
			set { amount = value; }
		}
		
		/// <summary>
		/// Суммы как к оплате
		/// </summary>
		public decimal PayableAmount
		{
			get { return payableAmount; }
			set { payableAmount = value; }
		}
		
		/// <summary>
		/// Сумма без скидок
		/// </summary>
		public decimal SumWithoutDiscounts
		{
			get { return sumWithoutDiscounts; }
			set { sumWithoutDiscounts = value; }
		}
		
		/// <summary>
		/// Сумма со скидками
		/// </summary>
		public decimal SumWithDiscounts
		{
			get { return sumWithDiscounts; }
			set { sumWithDiscounts = value; }
		}
		
		/// <summary>
		/// Ставка НДС в процентах
		/// </summary>
		public decimal VatRate
		{
			// A percentage value, so a 20% rate is held as 20, not 0.20.
			get { return vatRate; }
			set { vatRate = value; }
		}
		
		/// <summary>
		/// Сумма НДС
		/// </summary>
		public decimal VatSum
		{
			get { return vatSum; }
			set { vatSum = value; }
		}
		
		/// <summary>
		/// Величина пищевой ценности (БЖУ)
		/// </summary>
		[CanBeNull]
		public FoodValue FoodValue
		{
			get { return foodValue; }
			set { foodValue = value; }
		}

	    /// <summary>
	    /// Id события продажи блюда.
	    /// </summary>
	    [CanBeNull]
	    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "sourceEventId", Justification = "Agreed upon name which doesn't contain data type")]
	    public Guid? SourceEventId
	    {
	        // Null means no sale event is linked to this line; the nullable type lets that null
	        // survive the serialization round trip.
	        get { return sourceEventId; }
	        set { sourceEventId = value; }
	    }

		protected PastOrderItem(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
				throw new ArgumentNullException("info");
			// The order of these reads does not matter to SerializationInfo, which looks entries
			// up by name; a name missing from the stream makes GetValue throw
			// SerializationException.
			Id = (Guid)info.GetValue("Id", typeof(Guid));
			// Assigned through the Product setter, so a stream holding null under "Product" throws
			// ArgumentNullException here instead of yielding an item without a product.
			Product = (IProduct)info.GetValue("Product", typeof(IProduct));
			ProductSize = (IProductSize)info.GetValue("ProductSize", typeof(IProductSize));
			IsMainDish = (bool)info.GetValue("IsMainDish", typeof(bool));
			Price = (decimal)info.GetValue("Price", typeof(decimal));
			Amount = (decimal)info.GetValue("Amount", typeof(decimal));
			PayableAmount = (decimal)info.GetValue("PayableAmount", typeof(decimal));
			SumWithoutDiscounts = (decimal)info.GetValue("SumWithoutDiscounts", typeof(decimal));
			SumWithDiscounts = (decimal)info.GetValue("SumWithDiscounts", typeof(decimal));
			VatRate = (decimal)info.GetValue("VatRate", typeof(decimal));
			VatSum = (decimal)info.GetValue("VatSum", typeof(decimal));
			FoodValue = (FoodValue)info.GetValue("FoodValue", typeof(FoodValue));
			// On write a null Guid? was boxed to null and a present one to a plain Guid; the cast
			// back to Guid? accepts both.
			SourceEventId = (Guid?)info.GetValue("SourceEventId", typeof(Guid?));
		}

		/// <summary>
		/// Restricted to callers with the serialization-formatter permission; an override in a
		/// subclass has to call this base version for these thirteen keys to keep being written.
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Id", Id);
			// Product and ProductSize are stored as objects under their interface types, so the
			// formatter must be able to serialize whatever concrete classes sit behind them.
			info.AddValue("Product", Product);
			info.AddValue("ProductSize", ProductSize);
			info.AddValue("IsMainDish", IsMainDish);
			info.AddValue("Price", Price);
			info.AddValue("Amount", Amount);
			info.AddValue("PayableAmount", PayableAmount);
			info.AddValue("SumWithoutDiscounts", SumWithoutDiscounts);
			info.AddValue("SumWithDiscounts", SumWithDiscounts);
			info.AddValue("VatRate", VatRate);
			info.AddValue("VatSum", VatSum);
			// FoodValue is optional; when unset it is written as null and read back as null.
			info.AddValue("FoodValue", FoodValue);
			info.AddValue("SourceEventId", SourceEventId);
		}

		private Guid id;
		private IProduct product;
		private IProductSize productSize;
		private bool isMainDish;
		private decimal price;
		private decimal amount;
		private decimal payableAmount;
		private decimal sumWithoutDiscounts;
		private decimal sumWithDiscounts;
		private decimal vatRate;
		private decimal vatSum;
		private FoodValue foodValue;
		private Guid? sourceEventId;
	}
}
