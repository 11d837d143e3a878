/*
 * Represents a correction receipt for the newer format as a full cheque task plus correction data:
 * the document type, the reason, and the date and number of the basis document. The constructor
 * forwards every argument unchanged to the cheque task's constructor, which takes exactly the same
 * parameters in the same order. The four correction fields are not constructor parameters and keep
 * their defaults until set through their properties.
 */
using System;
using System.Collections.Generic;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Данные задания на фискализацию для формата ФФД 1.1
  /// </summary>
  /// <since>API_V9</since>
  [Serializable]
  public class Ffd11CorrectionTask : ChequeTask
  {
    /// <summary>
    /// Non-nullable enums, so until a setter runs both hold their zero members.
    /// </summary>
    private CorrectionDocumentType documentType;
    private CorrectionReason correctionReason;
    /// <summary>
    /// Date and number are plain strings; no date parsing or format check is done, so any text set
    /// is carried as is.
    /// </summary>
    private string documentDate;
    private string documentNumber;

    /// <summary>
    /// Тип документа коррекции
    /// </summary>
    /// <since>API_V9</since>
    public CorrectionDocumentType DocumentType
    {
      // These members have the same names as those of the older-format correction task, but the
      // two classes share no base for them, so a change to one does not reach the other.
      get { return documentType; }
      set { documentType = value; }
    }

    /// <summary>
    /// Причина коррекции
    /// </summary>
    /// <since>API_V9</since>
    public CorrectionReason CorrectionReason
    {
      get { return correctionReason; }
      set { correctionReason = value; }
    }

    /// <since>API_V9</since>
    public string DocumentDate
    {
      get { return documentDate; }
      set { documentDate = value; }
    }

    /// <since>API_V9</since>
    public string DocumentNumber
    {
      get { return documentNumber; }
      set { documentNumber = value; }
    }

    /// <since>API_V9</since>
    public Ffd11CorrectionTask(decimal cashPayment,
      string settlementAddress,
      string settlementPlace,
      OrganizationDetailsInfo customerDetailsInfo,
      bool isRefund,
      bool isCancellation,
      List<ChequeSale> sales,
      int cancellingSaleNumber,
      decimal? discountPercent,
      decimal? increasePercent,
      decimal resultSum,
      decimal? discountSum,
      decimal? increaseSum,
      decimal prepaymentSum,
      string tableNumberLocalized,
      Guid orderId,
      int orderNumber,
      int tableNumber,
      bool printVat,
      bool printArticle,
      Document textAfterCheque,
      Document textBeforeCheque,
      Guid? id,
      string cashierName,
      Guid cashierId,
      string cashierTaxpayerId
      )
      : base(cashPayment, settlementAddress, settlementPlace, customerDetailsInfo, isRefund, isCancellation, sales, cancellingSaleNumber, discountPercent, increasePercent, resultSum, discountSum, increaseSum, prepaymentSum, tableNumberLocalized, orderId, orderNumber, tableNumber, printVat, printArticle, textAfterCheque, textBeforeCheque, id, cashierName, cashierId, cashierTaxpayerId)

    {
    }
  }
}
