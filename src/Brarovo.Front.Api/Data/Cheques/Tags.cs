using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Cheques
{
    /// <summary>Теги печати.</summary>
    [PublicAPI]
    public static class Tags
    {
        /// <summary>Документ.</summary>
        [PublicAPI]
        public const string Doc = "doc";

        /// <summary>Выравнивание влево-вправо.</summary>
        [PublicAPI]
        public const string Justify = "justify";

        /// <summary>Выравнивание влево.</summary>
        [PublicAPI]
        public const string Left = "left";

        /// <summary>Выравнивание вправо.</summary>
        [PublicAPI]
        public const string Right = "right";

        /// <summary>Выравнивание по центру.</summary>
        [PublicAPI]
        public const string Center = "center";

        /// <summary>Мелкий шрифт.</summary>
        [PublicAPI]
        public const string SmallFont = "f0";

        /// <summary>Средний шрифт.</summary>
        [PublicAPI]
        public const string MediumFont = "f1";

        /// <summary>Крупный шрифт.</summary>
        [PublicAPI]
        public const string LargeFont = "f2";

        /// <summary>Отсечение лишнего текста.</summary>
        [PublicAPI]
        public const string CutText = "cut";

        /// <summary>Разделение слов пробельными символами.</summary>
        [PublicAPI]
        public const string SplitText = "split";

        /// <summary>Перенос текста на новые строки.</summary>
        [PublicAPI]
        public const string WrapText = "wrap";

        /// <summary>Таблица.</summary>
        [PublicAPI]
        public const string Table = "table";

        /// <summary>Группа колонок.</summary>
        [PublicAPI]
        public const string Columns = "columns";

        /// <summary>Колонка.</summary>
        [PublicAPI]
        public const string Column = "column";

        /// <summary>Группа ячеек.</summary>
        [PublicAPI]
        public const string Cells = "cells";

        /// <summary>Ячейка.</summary>
        [PublicAPI]
        public const string Cell = "c";

        /// <summary>Текст ячейки.</summary>
        [PublicAPI]
        public const string TextCell = "ct";

        /// <summary>Строка-ячейка.</summary>
        [PublicAPI]
        public const string LineCell = "linecell";

        /// <summary>Разрыв строки.</summary>
        [PublicAPI]
        public const string NewParagraph = "np";

        /// <summary>Разделение страниц.</summary>
        [PublicAPI]
        public const string Pagecut = "pagecut";

        /// <summary>'*Пара.</summary>
        [PublicAPI]
        public const string Pair = "pair";

        /// <summary>Заполнитель (' 'r(N)).</summary>
        [PublicAPI]
        public const string Fill = "fill";

        /// <summary>Линия.</summary>
        [PublicAPI]
        public const string Line = "line";

        /// <summary>QR-код.</summary>
        [PublicAPI]
        public const string QRCode = "qrcode";

        /// <summary>Картинка.</summary>
        [PublicAPI]
        public const string Image = "image";

        /// <summary>Логотип.</summary>
        [PublicAPI]
        public const string Logo = "logo";

        /// <summary>Конец строки.</summary>
        [PublicAPI]
        public const string Br = "br";

        /// <summary>Перестать печатать переносы строк.</summary>
        [PublicAPI]
        public const string NoBr = "nobr";

        /// <summary>Пульс.</summary>
        [PublicAPI]
        public const string Pulse = "pulse";

        /// <summary>Колонка для разделения столбцов.</summary>
        [PublicAPI]
        public const string Spacecolumn = "spacecolumn";

        /// <summary>Штрих-код.</summary>
        [PublicAPI]
        public const string Barcode = "barcode";

        /// <summary>Html-код.</summary>
        public const string Html = "html";
    }
}
