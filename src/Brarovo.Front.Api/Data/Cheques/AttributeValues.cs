using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Cheques
{
    /// <summary>Предопределённые значения атрибутов языка печати.</summary>
    [PublicAPI]
    public static class AttributeValues
    {
        /// <summary>Пустое значение.</summary>
        [PublicAPI]
        public const string Empty = "";

        /// <summary>Значение "по ширине" для атрибутов выравнивания.</summary>
        [PublicAPI]
        public const string Justify = "justify";

        /// <summary>Значение "по левой стороне/левому краю" для отрибутов выравнивания.</summary>
        [PublicAPI]
        public const string Left = "left";

        /// <summary>Значение "по правой стороне/правому краю" для отрибутов выравнивания.</summary>
        [PublicAPI]
        public const string Right = "right";

        /// <summary>Значение "по центру" для отрибутов выравнивания.</summary>
        [PublicAPI]
        public const string Center = "center";

        /// <summary>Значение "по верху" для отрибута вертикального выравнивания.</summary>
        [PublicAPI]
        public const string Top = "top";
        /// <summary>Значение "по низу" для отрибута вертикального выравнивания.</summary>
        [PublicAPI]
        public const string Bottom = "bottom";

        /// <summary>Наименьший размер шрифта.</summary>
        [PublicAPI]
        public const string SmallFont = "f0";

        /// <summary>Средний размер шрифта.</summary>
        [PublicAPI]
        public const string MediumFont = "f1";

        /// <summary>Наибольший размер шрифта.</summary>
        [PublicAPI]
        public const string LargeFont = "f2";

        /// <summary>Значение "обрезать" для атрибута печати текста.</summary>
        [PublicAPI]
        public const string CutText = "cut";

        /// <summary>Значение "разделить" для атрибута печати текста.</summary>
        [PublicAPI]
        public const string SplitText = "split";

        /// <summary>Значение "перенести" для атрибута печати текста.</summary>
        [PublicAPI]
        public const string WrapText = "wrap";

        /// <summary>Включить.</summary>
        [PublicAPI]
        public const string On = "on";

        /// <summary>Выключить.</summary>
        [PublicAPI]
        public const string Off = "off";

        /// <summary>Размер "минимальный".</summary>
        [PublicAPI]
        public const string Tiny = "tiny";

        /// <summary>Размер "маленький".</summary>
        [PublicAPI]
        public const string Small = "small";

        /// <summary>Размер "обычный".</summary>
        [PublicAPI]
        public const string Normal = "normal";

        /// <summary>Размер "большой".</summary>
        [PublicAPI]
        public const string Large = "large";

        /// <summary>Размер "максимальный".</summary>
        [PublicAPI]
        public const string Extralarge = "extralarge";

        /// <summary>Уровень коррекции "низкий".</summary>
        [PublicAPI]
        public const string Low = "low";

        /// <summary>Уровень коррекции "средний".</summary>
        [PublicAPI]
        public const string Medium = "medium";

        /// <summary>Уровень коррекции "высокий".</summary>
        [PublicAPI]
        public const string High = "high";

        /// <summary>Уровень коррекции "ультравысокий".</summary>
        [PublicAPI]
        public const string Ultra = "ultra";

        /// <summary>Значение подгонять по размеру (изменять размер).</summary>
        [PublicAPI]
        public const string Fit = "fit";

        /// <summary>Значение обрезать.</summary>
        [PublicAPI]
        public const string Clip = "clip";
    }
}
