/*
 * Declares device task types: an enum without members and fourteen serializable classes, none of
 * which has members.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
    /// <summary>
    /// Has no named members, so a variable of this type defaults to zero, a value with no name
    /// here.
    /// </summary>
    public enum CashRegisterStatusField
    {
    }

    [Serializable]
    public class DirectIoTask
    {
    }

    [Serializable]
    public class GetFiscalTagsTask
    {
    }

    [Serializable]
    public class AutosearchDeviceSettingsTask
    {
    }

    [Serializable]
    public class CheckFfd12MarkingTask
    {
    }

    [Serializable]
    public class ConfigureDeviceSettingsTask
    {
    }

    [Serializable]
    public class CustomerDisplayTextTask
    {
    }

    [Serializable]
    public class GetCashRegisterStatusTask
    {
    }

    [Serializable]
    public class OpenSessionTask
    {
    }

    [Serializable]
    public class PayInTask
    {
    }

    [Serializable]
    public class PayOutTask
    {
    }

    [Serializable]
    public class PrintTextTask
    {
    }

    /// <summary>
    /// The example register's DoXReport takes this task as a parameter but reads nothing from it.
    /// </summary>
    [Serializable]
    public class XReportTask
    {
    }

    [Serializable]
    public class ZReportTask
    {
    }

    [Serializable]
    public class Ffd12ChequeSaleData
    {
    }
}
