// Example: import a fiscal receipt from the address in its QR code and print what was read.
// mono RacunQRScraper.Example.exe "https://<verification host>/v/?vl=..."
using System;
using RacunQRScraper;

class Program
{
    static void Main(string[] args)
    {
        var racun = new Racun(new Uri(args[0]), true);
        if (!racun.ImportOk) { Console.WriteLine("Import failed: " + racun.ZenlaRix_RACUN_MESSAGE); return; }
        Console.WriteLine($"{racun.BusinessName}, {racun.InvoiceNumber}, {racun.SdcDateTime}, total {racun.TotalAmount}");
        foreach (var item in racun.Items)
            Console.WriteLine($"  {item.Name} ({item.Labels_print}) {item.Quantity} x {item.UnitPrice} = {item.TotalAmount}");
        foreach (var p in racun.Payment)
            Console.WriteLine($"  {p.PaymentTypeS}: {p.Amount}");
    }
}
