/*
 * Checks that several SDK data types come back intact from a BinaryFormatter round trip, and that
 * cheque extensions wrap each markup element into a document. Each test builds a value, passes it
 * through RoundTrip, and compares the copy's fields. AssertSameItem compares items as one tuple of
 * fields. Item builds those items, with sums derived from price and amount.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Device.Results;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.UI;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class DataRoundTripTests
    {
        /// <summary>
        /// Serializes the value into an in-memory stream and reads it back, so the result is a
        /// fresh object graph. Any object in the graph whose type is not marked serializable makes
        /// BinaryFormatter throw, and the test fails.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                // Serialize leaves the stream at its end. Without the rewind, Deserialize would
                // find no data to read.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// The sums follow from the arguments. Item(150m, 2m) gives SumWithoutDiscounts 300 and
        /// SumWithDiscounts 299, and Item(10m, 3m) gives 30 and 29. The VAT values are fixed. The
        /// product and size names must stay "Tea" and "Large", because AssertSameItem compares
        /// against those literals.
        /// </summary>
        private static PastOrderItem Item(decimal price, decimal amount) => new PastOrderItem
        {
            Id = Guid.NewGuid(), Product = new SerializableEntity("Tea"), ProductSize = new SerializableEntity("Large"), IsMainDish = true, Price = price, Amount = amount, PayableAmount = amount,
            SumWithoutDiscounts = price * amount, SumWithDiscounts = price * amount - 1, VatRate = 20, VatSum = 3.5m,
            SourceEventId = Guid.NewGuid()
        };

        private static void AssertSameItem(PastOrderItem expected, PastOrderItem actual)
        {
            // The expected names are literals, not values read from expected, so this helper only
            // fits items built by Item.
            Assert.Equal((expected.Product.Id, "Tea", "Large"), (actual.Product.Id, actual.Product.Name, actual.ProductSize.Name));
            // Putting all fields in one tuple means a single Assert.Equal covers them, and a
            // failure shows both tuples in full.
            Assert.Equal(
                (expected.Id, expected.IsMainDish, expected.Price, expected.Amount, expected.PayableAmount, expected.SumWithoutDiscounts,
                    expected.SumWithDiscounts, expected.VatRate, expected.VatSum, expected.SourceEventId),
                (actual.Id, actual.IsMainDish, actual.Price, actual.Amount, actual.PayableAmount, actual.SumWithoutDiscounts,
                    actual.SumWithDiscounts, actual.VatRate, actual.VatSum, actual.SourceEventId));
        }

        [Fact]
        public void PastOrderSurvivesBinaryRoundTripWithItsParts()
        {
            var group = new OrderIdAndNum { OrderId = Guid.NewGuid(), OrderNum = 7 };
            var item = Item(150m, 2m);
            var deleted = Item(40m, 1m);
            // One graph holds a nested object, lists of items, payments and transactions, and a
            // dictionary, so a single trip exercises each kind of member.
            var order = new PastOrder
            {
                OrderId = Guid.NewGuid(), Number = 12, GroupOrderInfo = group, Storned = true, OpenTime = new DateTime(2026, 12, 1, 10, 0, 0),
                CloseTime = new DateTime(2026, 12, 1, 11, 30, 0), RestaurantSection = new SerializableEntity("Hall"), CafeSessionNumber = 3, ExternalNumber = "EXT-12",
                CafeSessionId = Guid.NewGuid(), FiscalChequeNumbers = new List<int> { 101, 102 }, TableNumber = 5,
                Items = new List<PastOrderItem> { item }, ItemsDeletedWithWriteoff = new List<PastOrderItem> { deleted },
                ItemsDeletedWithoutWriteoff = new List<PastOrderItem>(), GroupPastOrders = new List<PastOrder>(),
                Payments = new List<PastOrderPayment> { new PastOrderPayment { Sum = 299m, IsPrepay = true, IsDonation = false } },
                CardTransactions = new List<PastOrderHrsTransaction> { new PastOrderHrsTransaction { GuestName = "Ivan", GuestHrsIdentifier = "H-1", RoomNumber = "204" } },
                WriteoffReason = "broken", PublicExternalData = new Dictionary<string, string> { ["loyalty"] = "gold" }, OriginName = "kiosk"
            };

            var copy = RoundTrip(order);

            // Literals stand for the values set above, and the original's properties are used
            // where the value is a new Guid or a DateTime.
            Assert.Equal((order.OrderId, 12, true, order.OpenTime, order.CloseTime, 3, "EXT-12", order.CafeSessionId, 5, "broken", "kiosk"),
                (copy.OrderId, copy.Number, copy.Storned, copy.OpenTime, copy.CloseTime, copy.CafeSessionNumber, copy.ExternalNumber,
                    copy.CafeSessionId, copy.TableNumber, copy.WriteoffReason, copy.OriginName));
            Assert.Equal((group.OrderId, 7), (copy.GroupOrderInfo.OrderId, copy.GroupOrderInfo.OrderNum));
            // SourceOrderInfo was not set in the initializer, so the copy must carry it as null.
            Assert.Null(copy.SourceOrderInfo);
            // The cheque numbers are compared in order, so the trip must keep the list's order.
            Assert.Equal(new[] { 101, 102 }, copy.FiscalChequeNumbers);
            // Single also checks that the list came back with exactly one element.
            AssertSameItem(item, copy.Items.Single());
            AssertSameItem(deleted, copy.ItemsDeletedWithWriteoff.Single());
            // 299 equals the item's SumWithDiscounts (150 × 2 − 1), but the test only checks that
            // the payment's own value survives.
            Assert.Equal((299m, true, false), (copy.Payments[0].Sum, copy.Payments[0].IsPrepay, copy.Payments[0].IsDonation));
            Assert.Equal(("Ivan", "H-1", "204"), (copy.CardTransactions[0].GuestName, copy.CardTransactions[0].GuestHrsIdentifier, copy.CardTransactions[0].RoomNumber));
            Assert.Equal("gold", copy.PublicExternalData["loyalty"]);
        }

        [Fact]
        public void StornoAndDialogDataSurviveBinaryRoundTrip()
        {
            var item = Item(10m, 3m);
            // This object has its own two order references, an item list and a single payment. It
            // must survive the trip independently of PastOrder.
            var storno = RoundTrip(new StornedPastOrderInfo
            {
                PastOrderInfo = new OrderIdAndNum { OrderId = Guid.NewGuid(), OrderNum = 1 },
                StornoOrderInfo = new OrderIdAndNum { OrderId = Guid.NewGuid(), OrderNum = 2 }, RestaurantSection = new SerializableEntity("Hall"),
                Items = new List<PastOrderItem> { item }, Payment = new PastOrderPayment { Sum = 30m }
            });
            // The payment sum of 30 equals the item's 10 × 3, but only its survival is checked.
            // The two order numbers show that the two references did not swap.
            Assert.Equal((1, 2, 30m), (storno.PastOrderInfo.OrderNum, storno.StornoOrderInfo.OrderNum, storno.Payment.Sum));
            AssertSameItem(item, storno.Items.Single());

            // Dialog settings cover an enum and several decimal bounds, and both must keep their
            // values across the trip.
            var settings = RoundTrip(new ExtendedInputDialogSettings
            {
                EnablePhone = true, NumericInputMode = NumericInputMode.Decimal, MinDecimalValue = 1, MaxDecimalValue = 99, DefaultDecimalValue = 5,
                EnableBarcode = true, EnableCardSlider = true, TabTitlePhone = "Phone", TabTitleNumericString = "Sum", TabTitleBarcode = "Code"
            });
            Assert.Equal((true, NumericInputMode.Decimal, 1m, 99m, 5m, true, true, "Phone", "Sum", "Code"),
                (settings.EnablePhone, settings.NumericInputMode, settings.MinDecimalValue, settings.MaxDecimalValue, settings.DefaultDecimalValue,
                    settings.EnableBarcode, settings.EnableCardSlider, settings.TabTitlePhone, settings.TabTitleNumericString, settings.TabTitleBarcode));

            var taxCategory = Guid.NewGuid();
            var guest = Guid.NewGuid();
            var vat = RoundTrip(new VatInvoiceOrderItem
            {
                Name = "Tea", GuestId = guest, Number = "4", Amount = 2, MeasuringUnitName = "pcs", PriceWithoutVat = 10, PriceWithVat = 12,
                DiscountSum = 1, IncreaseSum = 0.5m, SumWithoutVat = 20, SumWithVat = 24, FullSumWithVat = 25, TaxCategoryId = taxCategory
            });
            // The Guid is cast to Guid? so that it compares with TaxCategoryId as a nullable
            // value.
            Assert.Equal(("Tea", guest, "4", 2m, "pcs", 10m, 12m, 1m, 0.5m, 20m, 24m, 25m, (Guid?)taxCategory),
                (vat.Name, vat.GuestId, vat.Number, vat.Amount, vat.MeasuringUnitName, vat.PriceWithoutVat, vat.PriceWithVat,
                    vat.DiscountSum, vat.IncreaseSum, vat.SumWithoutVat, vat.SumWithVat, vat.FullSumWithVat, vat.TaxCategoryId));
        }

        [Fact]
        public void ChequeExtensionsWrapEachMarkupIntoADocument()
        {
            var before = new[] { new XElement("doc", "header"), new XElement("doc", "promo") };
            var after = new[] { new XElement("doc", "footer") };

            // No round trip happens here: this test only checks how the constructor stores its
            // arguments.
            var extensions = new CashRegisterChequeExtensions(before, after, null, 42);

            // Each XElement becomes one document in the same order. Value reads the element's
            // text, so "header" comes before "promo".
            Assert.Equal(new[] { "header", "promo" }, extensions.BeforeCheque.Select(d => d.Markup.Value));
            Assert.Equal("footer", extensions.AfterCheque.Single().Markup.Value);
            // The test expects 42 to come back as PastOrderNumber, and PastOrderId to stay null.
            Assert.Equal(42, extensions.PastOrderNumber);
            Assert.Null(extensions.PastOrderId);
        }

        [Fact]
        public void DeviceOkResultCrossesAsASuccess()
        {
            // After the binary trip, both Success and Warnings must read true.
            var result = RoundTrip(new OkResult(true));

            Assert.Equal((true, true), (result.Success, result.Warnings));
        }
    }
}
