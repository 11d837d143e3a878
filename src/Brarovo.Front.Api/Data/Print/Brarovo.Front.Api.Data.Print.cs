/*
 * Declares a serializable document whose Markup holds its content as an XML element tree, plus
 * printer queue and selection types.
 */
using System;
using System.Xml.Linq;

namespace Brarovo.Front.Api.Data.Print
{
    [Serializable]
    public class Document
    {
        public XElement Markup { get; set; }
    }

    public interface IPrinterQueueRef
    {
    }

    public enum PrinterSelectionMode
    {
        Default
    }
}
