using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using RacunQRScraper;
using Xunit;

public class RacunTests
{
    const string Receipt =
        "========================================\n" +
        "101234567\n" +
        "Продавница Тест\n" +
        "Касир:                              Петар\n" +
        "ЕСИР број:                         13/2.0\n" +
        "-------------ПРОМЕТ ПРОДАЈА-------------\n" +
        "Назив   Цена         Кол.         Укупно\n" +
        "Хлеб (Ђ)\n" +
        "     1.234,50          2      2.469,00\n" +
        "Млеко (Е)\n" +
        "       100,00      1,500        150,00\n" +
        "----------------------------------------\n" +
        "Укупан износ:                 2.619,00\n" +
        "Готовина:                     2.000,00\n" +
        "Платна картица:                 619,00\n" +
        "========================================\n" +
        "Ознака      Име      Стопа        Порез\n" +
        "Ђ           О-ПДВ   20,00%       411,50\n" +
        "Е           П-ПДВ   10,00%        13,64\n" +
        "----------------------------------------\n" +
        "========================================\n";

    static string Page(bool withReceipt)
    {
        var spans = new StringBuilder();
        foreach (var (id, text) in new[] {
            ("invoiceTypeId", "Промет"), ("transactionTypeId", "Продаја"), ("buyerIdLabel", "10:123456789"),
            ("requestedByLabel", "AB12CD34"), ("sdcDateTimeLabel", "01.02.2026 13:05:09"),
            ("invoiceCounterExtensionLabel", "ПП"), ("invoiceNumberLabel", "AB12CD34-AB12CD34-123"),
            ("signedByLabel", "AB12CD34"), ("totalCounterLabel", "123"), ("transactionTypeCounterLabel", "100"),
            ("totalAmountLabel", "2.619,00"), ("tinLabel", "101234567"), ("shopFullNameLabel", "Продавница Тест"),
            ("addressLabel", "Улица 1"), ("administrativeUnitLabel", "Врачар"), ("cityLabel", "Београд") })
            spans.Append($"<span id=\"{id}\">{text}</span>\n");
        string pre = withReceipt ? $"<pre style=\"font-family:monospace\">{WebUtility.HtmlEncode(Receipt)}</pre>" : "";
        return $"<html><body>{spans}{pre}</body></html>";
    }

    // Serves one page from 127.0.0.1 and returns its address.
    static Uri Serve(string html)
    {
        int port = new Random().Next(20000, 40000);
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        new Thread(() =>
        {
            var ctx = listener.GetContext();
            byte[] body = Encoding.UTF8.GetBytes(html);
            ctx.Response.ContentType = "text/html; charset=utf-8";
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
            listener.Stop();
        }) { IsBackground = true }.Start();
        return new Uri($"http://127.0.0.1:{port}/v?vl=abc");
    }

    [Fact]
    public void Receipt_page_fills_header_items_taxes_and_payments_under_a_serbian_culture()
    {
        var old = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("sr-Latn-RS");
        try
        {
            var r = new Racun(Serve(Page(true)));
            Assert.True(r.ImportOk);
            Assert.Equal(2619.00m, r.TotalAmount);
            Assert.Equal(InvoiceType.Normal, r.InvoiceType);
            Assert.Equal("Петар", r.Cashier);
            Assert.Equal("Продавница Тест", r.BusinessName);
            Assert.Equal(new DateTime(2026, 2, 1, 13, 5, 9), r.SdcDateTimeDT);
            Assert.StartsWith("01.02.2026 13", r.DateAndTimeOfIssue);
            Assert.Equal(123, r.TotalCounter);
            Assert.Equal(new[] { "Хлеб", "Млеко" }, r.Items.Select(i => i.Name));
            Assert.Equal(1234.50m, r.Items[0].UnitPrice);
            Assert.Equal(1.5m, r.Items[1].Quantity);
            Assert.Equal(new[] { 20.00m, 10.00m }, r.TaxItem.Select(t => t.Rate));
            Assert.Equal(411.50m, r.TaxItem[0].Amount);
            Assert.Equal("Cash,Card", string.Join(",", r.Payment.Select(p => p.PaymentType)));
            Assert.Equal(619.00m, r.Payment[1].Amount);
        }
        finally { Thread.CurrentThread.CurrentCulture = old; }
    }

    [Fact]
    public void Page_without_receipt_block_fails_the_import()
    {
        Assert.ThrowsAny<ArgumentException>(() => new Racun(Serve(Page(false))));

        var quiet = new Racun(Serve(Page(false)), true);
        Assert.False(quiet.ImportOk);
        Assert.NotEmpty(quiet.ZenlaRix_RACUN_MESSAGE);
    }
}
