using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Принтер чеков, инфо о расчетном устройстве
    /// </summary>
    public interface IPrintingDeviceInfo : IEntity
    { 
        /// <summary>
        /// Дружественное имя устройства, определённое администратором.
        /// </summary>
        string FriendlyName { get; }

        /// <summary>
        /// Связанный терминал
        /// </summary>
        [CanBeNull]
        ITerminal RelatedTerminal { get; }
    }
}
