/*
 * Describes a print driver's page geometry and drawing abilities as plain values behind
 * pass-through properties, with no checks on range or consistency. CashRegisterDriverParameters
 * extends it, so a register's driver reports these same values alongside its fiscal flags. Page
 * size and resolution are nullable so a driver can leave them unknown, while font widths and
 * margins are plain ints that read as zero when never set.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Settings
{
    /// <summary>
    /// Параметры драйвера печати
    /// </summary>
    [Serializable]
    public class PrinterDriverParameters
    {
        /// <summary>
        /// Three fixed font slots, 0 to 2, each with its own width; unlike the DeviceNumberSetting
        /// Font0Width in CashRegisterSettings, this is a plain int with no min or max attached.
        /// </summary>
        private int font0Width;
        private int font1Width;
        private int font2Width;
        /// <summary>
        /// Null means the driver gave no page width, which differs from zero; pageHeight and dpi
        /// follow the same rule.
        /// </summary>
        private int? pageWidth;
        private int? pageHeight;
        private int? dpi;
        /// <summary>
        /// Margins are stored apart from pageWidth and pageHeight and nothing here subtracts them
        /// from those sizes.
        /// </summary>
        private int marginLeft;
        private int marginRight;
        private int marginTop;
        private int marginBottom;
        /// <summary>
        /// Capability flags default to false, so an unset instance reports no barcode, logo, QR
        /// code, image or font-size support.
        /// </summary>
        private bool canPrintBarcode;
        private bool canPrintLogo;
        private bool canPrintQRCode;
        private bool canPrintImage;
        private bool canUseFontSizes;

        /// <summary>
        /// Ширина шрифта 0 в пикселях
        /// </summary>
        public int Font0Width { get => font0Width; set => font0Width = value; }

        /// <summary>
        /// Ширина шрифта 1 в пикселях
        /// </summary>
        public int Font1Width { get => font1Width; set => font1Width = value; }

        /// <summary>
        /// Ширина шрифта 2 в пикселях
        /// </summary>
        public int Font2Width { get => font2Width; set => font2Width = value; }

        /// <summary>
        /// Ширина страницы в пикселях
        /// </summary>
        public int? PageWidth { get => pageWidth; set => pageWidth = value; }

        /// <summary>
        /// Высота страницы в пикселях
        /// </summary>
        public int? PageHeight { get => pageHeight; set => pageHeight = value; }

        /// <summary>
        /// Разрешение принтера
        /// </summary>
        public int? Dpi { get => dpi; set => dpi = value; }

        /// <summary>
        /// Левый отступ страницы в пикселях
        /// </summary>
        public int MarginLeft { get => marginLeft; set => marginLeft = value; }

        /// <summary>
        /// Правый отступ страницы в пикселях
        /// </summary>
        public int MarginRight { get => marginRight; set => marginRight = value; }

        /// <summary>
        /// Верхний отступ страницы в пикселях
        /// </summary>
        public int MarginTop { get => marginTop; set => marginTop = value; }

        /// <summary>
        /// Нижнйи отступ страницы в пикселях
        /// </summary>
        public int MarginBottom { get => marginBottom; set => marginBottom = value; }

        /// <summary>
        /// Принтер может печатать штрихкод
        /// </summary>
        public bool CanPrintBarcode { get => canPrintBarcode; set => canPrintBarcode = value; }

        /// <summary>
        /// Принтер может печатать логотип
        /// </summary>
        public bool CanPrintLogo { get => canPrintLogo; set => canPrintLogo = value; }

        /// <summary>
        /// Признак того, что драйвер принтера может печатать QR-код.
        /// </summary>
        public bool CanPrintQRCode { get => canPrintQRCode; set => canPrintQRCode = value; }

        /// <summary>
        /// Драйвер должен позволяет печатать общие картинки
        /// </summary>
        public bool CanPrintImage { get => canPrintImage; set => canPrintImage = value; }
        
        /// <summary>
        /// Драйвер должен позволять задавать размеры шрифтов для печати
        /// </summary>
        public bool CanUseFontSizes { get => canUseFontSizes; set => canUseFontSizes = value; }
    }
}
