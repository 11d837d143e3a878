/*
 * Declares three serializable cheque classes with no members, usable only as type names.
 */
using System;

namespace Brarovo.Front.Api.Data.Cheques
{
    [Serializable]
    public class ChequeExtensions
    {
    }

    [Serializable]
    public class ShortenedChequeExtensions
    {
    }

    [Serializable]
    public class ReceiptSlip
    {
    }
}
