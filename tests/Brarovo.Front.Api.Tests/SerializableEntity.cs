/*
 * Implements the product, product size and restaurant section interfaces with one object that
 * holds only an id and a name. GetObjectData writes those two values under their property names,
 * and the private SerializationInfo constructor reads them back. KitchenName mirrors Name and
 * MenuIndex is zero. Every other member throws NotSupportedException, so code reading anything
 * beyond identity and name from such an entity fails at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.DataTransferObjects;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Taxes;
using Brarovo.Front.Api.Data.View;

namespace Brarovo.Front.Api.Tests
{
    /// <summary>
    /// The host's entities (product, size, section) as past orders carry them: an id and a name that survive serialization.
    /// </summary>
    [Serializable]
    internal sealed class SerializableEntity : IProduct, IProductSize, IRestaurantSection
    {
        /// <summary>
        /// Each new entity gets a fresh random Guid, so two entities with the same name still
        /// differ by Id.
        /// </summary>
        public SerializableEntity(string name)
        {
            Id = Guid.NewGuid();
            Name = name;
        }

        /// <summary>
        /// Reads back under the same nameof keys GetObjectData writes, so renaming a property keeps
        /// both sides matched.
        /// </summary>
        private SerializableEntity(SerializationInfo info, StreamingContext context)
        {
            // The Guid is read back with its type and cast, because GetValue returns object.
            Id = (Guid)info.GetValue(nameof(Id), typeof(Guid));
            Name = info.GetString(nameof(Name));
        }

        /// <summary>
        /// Only Id and Name are written, since the other members hold no state.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Id), Id);
            info.AddValue(nameof(Name), Name);
        }

        public Guid Id { get; }
        public string Name { get; }
        /// <summary>
        /// The kitchen name is simply Name, so showing it needs no extra data.
        /// </summary>
        public string KitchenName => Name;
        public int MenuIndex => 0;
        /// <summary>
        /// From here on every member throws NotSupportedException, because the entity carries
        /// nothing beyond id and name.
        /// </summary>
        public string FullName => throw new NotSupportedException();
        public string Description => throw new NotSupportedException();
        public string ForeignName => throw new NotSupportedException();
        public string DescriptionForeign => throw new NotSupportedException();
        public FoodValue FoodValue => throw new NotSupportedException();
        public decimal Price => throw new NotSupportedException();
        public bool CanSetOpenPrice => throw new NotSupportedException();
        public OrderItemCourse DefaultCourse => throw new NotSupportedException();
        public ProductType Type => throw new NotSupportedException();
        public IProductCategory Category => throw new NotSupportedException();
        public IProductItemCategory ItemCategory => throw new NotSupportedException();
        public bool IsActive => throw new NotSupportedException();
        public string Number => throw new NotSupportedException();
        public TimeSpan? ExpirationTime => throw new NotSupportedException();
        public IProductScale Scale => throw new NotSupportedException();
        public ICompoundItemTemplate Template => throw new NotSupportedException();
        public IMeasuringUnit MeasuringUnit => throw new NotSupportedException();
        public RateSchedule RateSchedule => throw new NotSupportedException();
        public Color? BackgroundColor => throw new NotSupportedException();
        public string FastCode => throw new NotSupportedException();
        public Color? FontColor => throw new NotSupportedException();
        public bool HasMenuImage => throw new NotSupportedException();
        public bool ImmediateCookingStart => throw new NotSupportedException();
        public IReadOnlyList<IBarcodeContainer> BarcodeContainers => throw new NotSupportedException();
        public ITaxCategory TaxCategory => throw new NotSupportedException();
        public IOuterEconomicActivityNomenclatureCode OuterEconomicActivityNomenclatureCode => throw new NotSupportedException();
        public bool UseBalanceForSell => throw new NotSupportedException();
        public IReadOnlyList<IProductTag> ProductTags => throw new NotSupportedException();
        public string UzFiscalCode => throw new NotSupportedException();
        public ICookingPlaceType CookingPlaceType => throw new NotSupportedException();
    }
}
