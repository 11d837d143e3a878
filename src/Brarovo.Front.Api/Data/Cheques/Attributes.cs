/*
 * Defines, as string constants, the attribute names used on print markup tags. They cover a bell
 * signal, table layout (automatic, minimum, maximum and fixed width, column span, cell spacing),
 * horizontal and vertical alignment, the formatter and font, fill symbols, text styles, and
 * barcode and QR-code options: height ratio, human-readable text, size, correction level and
 * resize mode. The values for these attributes are in AttributeValues; for example, Align takes
 * AttributeValues.Center and Correction takes AttributeValues.High. The strings "left", "right"
 * and "fit" also appear in AttributeValues and Tags, so the text alone does not show whether it is
 * a tag, an attribute or a value.
 */
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Cheques
{
    /// <summary>Атрибуты документов языка печати.</summary>
    [PublicAPI]
    public static class Attributes
    {
        /// <summary>Атрибут звукового сигнала.</summary>
        [PublicAPI]
        public const string Bell = "bell";

        /// <summary>Атрибут автоопределения ширины таблицы.</summary>
        [PublicAPI]
        public const string AutoWidth = "autowidth";

        /// <summary>Атрибут минимальной ширину таблицы.</summary>
        [PublicAPI]
        public const string MinWidth = "minwidth";

        /// <summary>Атрибут максимальной ширины таблицы.</summary>
        [PublicAPI]
        public const string MaxWidth = "maxwidth";

        /// <summary>Атрибут ширины таблицы.</summary>
        [PublicAPI]
        public const string Width = "width";

        /// <summary>Атрибут количества объединяемых ячеек в таблице.</summary>
        [PublicAPI]
        public const string ColumnSpan = "colspan";

        /// <summary>Атрибут расстояния между ячейками таблицы.</summary>
        [PublicAPI]
        public const string CellSpacing = "cellspacing";

        /// <summary>Атрибут горизонтального выравнивания.</summary>
        [PublicAPI]
        public const string Align = "align";

        /// <summary>Атрибут вертикального выравнивания.</summary>
        [PublicAPI]
        public const string VerticalAlign = "valign";

        /// <summary>Атрибут использования форматировщика печати (форматтер).</summary>
        [PublicAPI]
        public const string Formatter = "formatter";

        /// <summary>Атрибут размера шрифта.</summary>
        [PublicAPI]
        public const string Font = "font";

        /// <summary>Атрибут символов заполнения.</summary>
        [PublicAPI]
        public const string Symbols = "symbols";

        /// <summary>Атрибут печати определённой части щетки.</summary>
        [PublicAPI]
        public const string Left = "left";

        /// <summary>Атрибут печати определённой части щетки.</summary>
        [PublicAPI]
        public const string Right = "right";

        /// <summary>Атрибут печати определённой части щетки.</summary>
        [PublicAPI]
        public const string Fit = "fit";

        /// <summary>
        /// Attribute for printing in italics. Together with Bold, Reverse and Underline it forms
        /// the group of text style attributes, which sits between the fill and alignment attributes
        /// above and the barcode and QR-code options below.
        /// </summary>
        [PublicAPI]
        public const string Italic = "italic";

        /// <summary>Атрибут печати жирным.</summary>
        [PublicAPI]
        public const string Bold = "bold";

        /// <summary>Атрибут печати наоборот.</summary>
        [PublicAPI]
        public const string Reverse = "reverse";

        /// <summary>Атрибут печати с подчёркиванием.</summary>
        [PublicAPI]
        public const string Underline = "underline";

        /// <summary>Пропорция пустого места снизу к высоте штрих-кода.</summary>
        [PublicAPI]
        public const string HeightRatio = "heightRatio";

        /// <summary>Печатать ли текст для визуального считывания под штрих-кодом.</summary>
        [PublicAPI]
        public const string Hri = "hri";

        /// <summary>Размер qr-кода.</summary>
        [PublicAPI]
        public const string Size = "size";

        /// <summary>Уровень коррекции.</summary>
        [PublicAPI]
        public const string Correction = "correction";

        /// <summary>Режим изменения размера.</summary>
        [PublicAPI]
        public const string ResizeMode = "resizeMode";
    }
}
