namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>Результат проверки необходимости деления гостей на чеки.</summary>
    public enum CheckSplitRequiredResult
    {
        /// <summary>Невозможно отдельно сохранить чеки.</summary>
        Disabled,
        /// <summary>Можно разделить, но нет необходимости.</summary>
        Allowed,
        /// <summary>Требуется разделение на два чека.</summary>
        Required
    }
}
