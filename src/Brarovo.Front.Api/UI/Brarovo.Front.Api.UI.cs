/*
 * Declares the view manager, the numeric input modes None and Decimal, and a card dialog result.
 */
using System;

namespace Brarovo.Front.Api.UI
{
    public interface IViewManager
    {
    }

    public enum NumericInputMode
    {
        None,
        Decimal
    }

    [Serializable]
    public class CardInputDialogResult
    {
    }
}
