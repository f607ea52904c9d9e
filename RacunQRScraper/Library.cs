/*
 * Downloads the page behind a receipt QR link and turns it into typed receipt data. Racun's
 * constructor fetches the HTML, HTML-decodes it and calls ScrapeQR. ScrapeQR reads most header
 * values from span elements with fixed ids and the rest from the monospaced receipt text, where
 * regular expressions cut out the item, tax and payment blocks into Item, TaxItem and Payment
 * values. Amounts on the page use "." for thousands and "," for decimals and are converted before
 * parsing. With NoExcpetions set, a failed scrape leaves ImportOk false and puts the exception
 * text in ZenlaRix_RACUN_MESSAGE instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using HtmlAgilityPack;
namespace RacunQRScraper
{
    /// <summary>
    /// One payment line from the receipt. It keeps the raw label text in PaymentTypeS beside the
    /// mapped enum, so an unrecognised label is still available to callers.
    /// </summary>
    public struct Payment
    {
        private PaymentType _paymentType;
        private string _paymentTypeS;
        private decimal _amount;
        public PaymentType PaymentType { get => _paymentType; set => _paymentType = value; }
        public string PaymentTypeS { get => _paymentTypeS; set => _paymentTypeS = value; }
        public decimal Amount { get => _amount; set => _amount = value; }

        public Payment (string paymentType, decimal amount)
        {
            // A struct constructor must assign every field before it can call the property
            // setters, so the fields get placeholder values first.
            _paymentType = PaymentType.Other;
            _paymentTypeS = "";
            _amount = 0;
            PaymentTypeS = paymentType;
            Amount = amount;
            // An unknown label makes the translation throw; catching it here maps the payment to
            // Other while PaymentTypeS still holds the original text.
            try
            {
                this.PaymentType = TranslatePaymentTypeStringToEnum(paymentType);
            } catch (Exception) { this.PaymentType = PaymentType.Other; }
        }

        /// <summary>
        /// The match is exact and case-sensitive, unlike the invoice and transaction translators,
        /// which upper-case their input first. Any string outside the listed labels throws.
        /// </summary>
        public PaymentType TranslatePaymentTypeStringToEnum(string paymentS)
        {
            switch (paymentS)
            {
                case "Платна картица":
                    return PaymentType.Card;
                case "Готовина":
                    return PaymentType.Cash;
                case "Чек":
                    return PaymentType.Check;
                case "Инстант плаћање":
                    return PaymentType.MobileMoney;
                case "Друго безготовинско плаћање":
                    return PaymentType.Other;
                case "Ваучер":
                    return PaymentType.Voucher;
                case "Пренос на рачун":
                    return PaymentType.WireTransfer;
                default:
                    throw new Exception("Greska prilikom prevodjenja PaymentType");
            }
        }
    }

    /// <summary>
    /// Other is 0, so it is both the default value of the enum and the fallback for unmapped
    /// payment labels.
    /// </summary>
    public enum PaymentType
    {
        Other = 0,
        Cash = 1,
        Card = 2,
        Check = 3,
        WireTransfer = 4,
        Voucher = 5,
        MobileMoney = 6
    }

    /// <summary>
    /// One line of the items table, with the quantity, the unit price and the line total held as
    /// parsed decimals.
    /// </summary>
    public struct Item
    {
        private string _gtin;
        private string _name;
        private decimal _quantity;
        private List<string> _labels;
        private string _labels_print;
        private decimal _unitPrice;
        private decimal _totalAmount;
        public string Gtin { get => _gtin; set => _gtin = value; }
        public string Name { get => _name; set => _name = value; }
        public decimal Quantity { get => _quantity; set => _quantity = value; }
        public List<string> Labels { get => _labels; set => _labels = value; }
        public string Labels_print { get => _labels_print; set => _labels_print = value; }
        /// <summary>
        /// This throws if _labels is null, so the constructor requires a non-null labels list.
        /// </summary>
        public string LablesS() => String.Join(", ", _labels.ToArray());
        public decimal UnitPrice { get => _unitPrice; set => _unitPrice = value; }
        public decimal TotalAmount { get => _totalAmount; set => _totalAmount = value; }

        public Item(string gtin, string name, decimal quantity, List<string> labels, decimal unitPrice, decimal totalAmount)
        {
            // Every field is assigned before the setters are used, because a struct constructor
            // must fully assign the struct before it can touch members through this.
            _gtin = null;
            _name = null;
            _quantity = 0;
            _labels = null;
            _labels_print = "";
            _unitPrice = 0;
            _totalAmount = 0;
            Gtin = gtin;
            Name = name;
            Quantity = quantity;
            Labels = labels;
            // Labels_print is a snapshot taken when the item is built, so later changes to the
            // Labels list do not update it.
            Labels_print = LablesS();
            UnitPrice = unitPrice;
            TotalAmount = totalAmount;
        }

    }

    /// <summary>
    /// One row of the tax table. CategoryType is nullable, and scrapeTaxItems always passes null
    /// for it.
    /// </summary>
    public struct TaxItem
    {
        private int? _categoryType;
        private string _label;
        private decimal _amount;
        private decimal _rate;
        private string _categoryName;
        public int? CategoryType { get => _categoryType; set => _categoryType = value; }
        public string Label { get => _label; set => _label = value; }
        public decimal Amount { get => _amount; set => _amount = value; }
        public decimal Rate { get => _rate; set => _rate = value; }
        public string CategoryName { get => _categoryName; set => _categoryName = value; }

        public TaxItem(int? categoryType, string label, decimal amount, decimal rate, string categoryName)
        {
            _categoryType = null;
            _label = null;
            _amount = 0;
            _rate = 0;
            _categoryName = null;
            CategoryType = categoryType;
            Label = label;
            Amount = amount;
            Rate = rate;
            CategoryName = categoryName;
        }
    }

    /// <summary>
    /// Normal is 0 and is the value ScrapeQR falls back to when the invoice type text is not
    /// recognised.
    /// </summary>
    public enum InvoiceType
    {
        Normal = 0,
        Proforma = 1,
        Copy = 2,
        Training = 3,
        Advance = 4
    }

    /// <summary>
    /// Sale is 0, so new TransactionType() in ScrapeQR's fallback yields Sale.
    /// </summary>
    public enum TransactionType
    {
        Sale = 0,
        Refund = 1
    }

    public class Racun
    {
        /// <summary>
        /// The QR link to download. GetHTML reads it during construction.
        /// </summary>
        private Uri RacunQR;
        private string html;
        
        /// <summary>
        /// This copy has every whitespace run collapsed to one space. Only
        /// subStringTekstPrikazRacuna reads it; the line-based parsers work on
        /// tekstPrikazRacuna_Backup.
        /// </summary>
        private string tekstPrikazRacuna;
        /// <summary>
        /// Trimmed receipt text with its line breaks kept. The regex scrapers depend on those line
        /// breaks, and TekstPrikazRacuna exposes this text.
        /// </summary>
        private string tekstPrikazRacuna_Backup;
        private HtmlDocument htmlDoc;
        private string[] tekstPrikazRacuna_Lines;

        private string zenlaRix_RACUN_MESSAGE = ""; public string ZenlaRix_RACUN_MESSAGE { get => zenlaRix_RACUN_MESSAGE; set => zenlaRix_RACUN_MESSAGE = value; }

        /// <summary>
        /// Set to true only after every field in ScrapeQR has been read, and set to false when any
        /// step throws.
        /// </summary>
        private bool importOk; public bool ImportOk { get => importOk; set => importOk = value; }

        /// <summary>
        /// When true, scrape and date-parse errors are swallowed. Failures are then reported only
        /// through ImportOk and ZenlaRix_RACUN_MESSAGE.
        /// </summary>
        private bool noExcpetions;

        public string TekstPrikazRacuna { get => tekstPrikazRacuna_Backup; }

        private DateTime dateAndTimeOfIssue;
        public string DateAndTimeOfIssue
        {
            get
            {
                // When the SDC time fails to parse, dateAndTimeOfIssue holds DateTime's default
                // (year 1). The year check turns that case into an empty string instead of a
                // meaningless date.
                if (dateAndTimeOfIssue.Year >= 2000)
                    return dateAndTimeOfIssue.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.GetCultureInfo("sr-Latn-RS").DateTimeFormat);
                return "";
            }
        }

        private InvoiceType invoiceType;
        public InvoiceType InvoiceType { get => invoiceType; }
        private string invoiceTypeS;
        public string InvoiceTypeS { get => invoiceTypeS; }

        private TransactionType transactionType;
        public TransactionType TransactionType { get => transactionType; }
        private string transactionTypeS;
        public string TransactionTypeS { get => transactionTypeS; }

        private List<Payment> payment;
        public List<Payment> Payment { get => payment; }

        private string cashier;
        public string Cashier { get => cashier; }

        private string eSIRbroj;
        public string ESIRbroj { get => eSIRbroj; }

        private string buyerId;
        public string BuyerId { get => buyerId; }

        private string opcionoPoljeKupca;
        public string OpcionoPoljeKupca { get => opcionoPoljeKupca; }

        private string buyerCostCenterId;
        public string BuyerCostCenterId { get => buyerCostCenterId; }

        private string referentDocumentNumber;
        public string ReferentDocumentNumber { get => referentDocumentNumber; }

        private string referentDocumentDT;
        public string ReferentDocumentDT { get => referentDocumentDT; }

        private DateTime? referentDocumentDTasDT;
        public DateTime? ReferentDocumentDTasDT { get => referentDocumentDTasDT; }

        private List<Item> items;
        public List<Item> Items { get => items; }

        private string requestedBy;
        public string RequestedBy { get => requestedBy; }

        private string sdcDateTime;
        public string SdcDateTime { get => sdcDateTime; }

        private DateTime? sdcDateTimeDT;
        public DateTime? SdcDateTimeDT { get => sdcDateTimeDT; }

        private string invoiceCounter;
        public string InvoiceCounter { get => invoiceCounter; }

        private string invoiceCounterExtension;
        public string InvoiceCounterExtension { get => invoiceCounterExtension; }

        private string invoiceNumber;
        public string InvoiceNumber { get => invoiceNumber; }

        private List<TaxItem> taxItems;
        public List<TaxItem> TaxItem { get => taxItems; }

        private string messages;
        public string Messages { get => messages; }

        private string signedBy;
        public string SignedBy { get => signedBy; }

        private string encryptedInternalData;
        public string EncryptedInternalData { get => encryptedInternalData; }

        private string signature;
        public string Signature { get => signature; }

        private int totalCounter;
        public int TotalCounter { get => totalCounter; }
        private string totalCounterS;
        public string TotalCounterS { get => totalCounterS; }

        private int transactionTypeCounter;
        public int TransactionTypeCounter { get => transactionTypeCounter; }
        private string transactionTypeCounterS;
        public string TransactionTypeCounterS { get => transactionTypeCounterS; }

        private decimal totalAmount;
        public decimal TotalAmount { get => totalAmount; }
        private string totalAmountS;
        public string TotalAmountS { get => totalAmountS; }

        private int taxGroupRevision;
        public int TaxGroupRevision { get => taxGroupRevision; }
        private string taxGroupRevisionS;
        public string TaxGroupRevisionS { get => taxGroupRevisionS; }

        private string businessName;
        public string BusinessName { get => businessName; }

        private string tin;
        public string Tin { get => tin; }

        private string locationName;
        public string LocationName { get => locationName; }

        private string address;
        public string Address { get => address; }

        private string district;
        public string District { get => district; }

        private string city;
        public string City { get => city; }

        private string mrc;
        public string Mrc { get => mrc; }

        /// <summary>
        /// Defaults to throwing on scrape errors.
        /// </summary>
        public Racun(Uri RacunQR) : this(RacunQR, false)
        {
        }

        /// <summary>
        /// Construction is the whole import: the download and the parse run before the constructor
        /// returns. GetHTML runs outside ScrapeQR's try block, so a failed download throws even
        /// when NoExcpetions is true.
        /// </summary>
        public Racun(Uri RacunQR, bool NoExcpetions)
        {
            noExcpetions = NoExcpetions;
            this.RacunQR = RacunQR;
            html = HttpUtility.HtmlDecode(GetHTML());
            ScrapeQR();
        }

        /// <summary>
        /// Fills every property from the loaded page. Fields are set in sequence, so if a step
        /// throws, the fields already assigned keep their values and the later ones stay at their
        /// defaults.
        /// </summary>
        private void ScrapeQR()
        {
            try
            {
                htmlDoc = new HtmlDocument();
                htmlDoc.LoadHtml(html);

                // HtmlAgilityPack returns null from SelectNodes when nothing matches, and First
                // throws when no pre block starts with the separator line. Either case ends in the
                // outer catch, so a page without the receipt text fails the import.
                tekstPrikazRacuna_Backup = htmlDoc.DocumentNode.SelectNodes("//pre[@style=\"font-family:monospace\"]").Where(n => n.InnerText
                .StartsWith("========")).First().InnerText.Trim();
                tekstPrikazRacuna = Regex.Replace(tekstPrikazRacuna_Backup, @"\s+", " ");
                // The page may break lines with CRLF or with a bare LF.
                tekstPrikazRacuna_Lines = tekstPrikazRacuna_Backup.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                // Indexing [0] on a null result throws when a span id is absent. This applies to
                // every span lookup below, and a missing one aborts the rest of the import.
                invoiceTypeS = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"invoiceTypeId\"]")[0].InnerText.Trim();
                transactionTypeS = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"transactionTypeId\"]")[0].InnerText.Trim();
                payment = scrapePayment();
                // Lines like this one take the rest of the text line that follows the given label.
                // They give an empty string when the label is not found.
                cashier = regexVratiKrajReda("Касир:");
                eSIRbroj = regexVratiKrajReda("ЕСИР број:");
                buyerId = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"buyerIdLabel\"]")[0].InnerText.Trim();
                opcionoPoljeKupca = regexVratiKrajReda("Опционо поље купца:");
                referentDocumentNumber = regexVratiKrajReda("Реф. број:");
                referentDocumentDT = regexVratiKrajReda("Реф. време: ");
                // When NoExcpetions is false, a malformed reference time throws from
                // SSDateTimeToDT and aborts the import. An absent or short one yields null.
                referentDocumentDTasDT = SSDateTimeToDT(referentDocumentDT);

                items = scrapeItems();

                requestedBy = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"requestedByLabel\"]")[0].InnerText.Trim();
                sdcDateTime = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"sdcDateTimeLabel\"]")[0].InnerText.Trim();
                sdcDateTimeDT = SSDateTimeToDT(sdcDateTime);
                // A null SDC time becomes DateTime's default value, which the DateAndTimeOfIssue
                // getter then shows as an empty string.
                dateAndTimeOfIssue = sdcDateTimeDT.GetValueOrDefault();
                invoiceCounterExtension = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"invoiceCounterExtensionLabel\"]")[0].InnerText.Trim();
                invoiceNumber = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"invoiceNumberLabel\"]")[0].InnerText.Trim();

                taxItems = scrapeTaxItems();

                signedBy = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"signedByLabel\"]")[0].InnerText.Trim();
                totalCounterS = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"totalCounterLabel\"]")[0].InnerText.Trim();
                transactionTypeCounterS = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"transactionTypeCounterLabel\"]")[0].InnerText.Trim();
                totalAmountS = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"totalAmountLabel\"]")[0].InnerText.Trim();

                // Index 2 is the third line of the receipt text, counting the opening separator
                // line as index 0. Text with fewer lines throws and fails the import.
                businessName = tekstPrikazRacuna_Lines[2].Trim();
                tin = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"tinLabel\"]")[0].InnerText.Trim();
                locationName = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"shopFullNameLabel\"]")[0].InnerText.Trim();
                address = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"addressLabel\"]")[0].InnerText.Trim();
                district = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"administrativeUnitLabel\"]")[0].InnerText.Trim();
                city = htmlDoc.DocumentNode.SelectNodes("//span[@id=\"cityLabel\"]")[0].InnerText.Trim();

                try
                {
                    invoiceType = InvoiceTypeStringToEnum(invoiceTypeS);
                }
                catch (Exception) { invoiceType = InvoiceType.Normal; }

                try
                {
                    transactionType = TransactionTypeStringToEnum(transactionTypeS);
                }
                catch (Exception) { transactionType = new TransactionType(); }

                if (!int.TryParse(totalCounterS, out totalCounter))
                    totalCounter = -1;

                if (!int.TryParse(transactionTypeCounterS, out transactionTypeCounter))
                    transactionTypeCounter = -1;

                // Here "." is removed as a thousands separator and "," becomes the decimal point,
                // e.g. "1.234,50" to "1234.50", parsed in the invariant culture.
                if (!decimal.TryParse(totalAmountS.Replace(".", "").Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out totalAmount))
                    totalAmount = -1;

                importOk = true;
            }
            catch (Exception e)
            {
                // The exception text is exposed through ZenlaRix_RACUN_MESSAGE so callers can show
                // a status instead of handling an error.
                zenlaRix_RACUN_MESSAGE = e.Message;
                importOk = false;

                // With NoExcpetions false, the same exception reaches the caller after the message
                // and ImportOk have been set.
                if (!noExcpetions)
                    throw e;
            }
        }

        private string GetHTML()
        {
            // This sets the protocol for the whole process, not just this request, and limits new
            // connections to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            
            string writeText;
            HttpWebRequest httpreq = (HttpWebRequest)WebRequest.Create(RacunQR);
            httpreq.ProtocolVersion = HttpVersion.Version11;
            httpreq.UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64)";
            httpreq.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            httpreq.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate");
            // Decompression is enabled to match the gzip and deflate Accept-Encoding header, so
            // ReadToEnd gets plain text.
            httpreq.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            httpreq.KeepAlive = false;
            // GetResponse throws a WebException for error status codes, and that exception reaches
            // the constructor's caller.
            using (HttpWebResponse httpresp = (HttpWebResponse)httpreq.GetResponse())
            using (StreamReader readerresp = new StreamReader(httpresp.GetResponseStream()))
            {
                // The StreamReader decodes with its default UTF-8 and byte-order-mark detection;
                // any charset named in the response headers is not used.
                writeText = readerresp.ReadToEnd();
            }

            return writeText;
        }

        /// <summary>
        /// Returns the trimmed text between the first occurrence of startString and the first
        /// occurrence of endString in the whitespace-collapsed text. For example, "A: x B:" with
        /// "A:" and "B:" gives "x". If either string is absent it returns the literal "Nije
        /// nadjen", and an end that lies before the start makes Substring throw.
        /// </summary>
        private string subStringTekstPrikazRacuna(string startString, string endString)
        {
            int startIndex = tekstPrikazRacuna.IndexOf(startString);
            int endIndex = tekstPrikazRacuna.IndexOf(endString);

            if (startIndex == -1 || endIndex == -1)
                return "Nije nadjen";

            startIndex += startString.Length;
            return tekstPrikazRacuna.Substring(startIndex, endIndex - startIndex).Trim();
        }

        private string regexVratiKrajReda(string labela)
        {
            // The lookbehind anchors on the label, \s* skips the spacing after it, and group 2
            // takes the rest of that line, since "." stops at a line break. The label is inserted
            // into the pattern unescaped, so any regex characters in it keep their regex meaning.
            string pattern = @"(?<="+ labela + @")(\s*)(.+)";

            Match val = Regex.Match(tekstPrikazRacuna_Backup, pattern);
            // When nothing matches, group 2 is an empty string, so a missing label yields ""
            // rather than an exception.
            return val.Groups[2].Value.Trim();
        }

        private List<Item> scrapeItems()
        {
            List<Item> items = new List<Item>();

            // Group 1 lazily takes whole lines after the table header, up to the first 40-dash
            // separator line, so only the items block is scanned.
            string itemsPattern = @"Назив\s+Цена\s+Кол\.\s+Укупно((?:.*\n)+?)----------------------------------------";
            Match itemsMatch = Regex.Match(tekstPrikazRacuna_Backup, itemsPattern);

            if (itemsMatch.Success)
            {
                string itemsString = itemsMatch.Groups[1].Value.Trim();

                // Groups: 1 is the name, matched lazily and possibly across lines; 2 is the
                // parenthesised label list; 3 is the unit price with a comma decimal; 4 is the
                // quantity, whose decimal part is optional; 5 is the line total, which may be
                // negative. "." in 3–5 is the thousands separator.
                string itemPattern = @"((?:.|\n)*?)\s+(\([\n\r]*[\wЂ](?:[\n\r]*,\s\w)*[\n\r]*\))\s+((?:\d+\.)*?\d+,\d+)\s+((?:\d+\.)*?\d+(?:,\d+)?)\s+(-?(?:\d+\.)*?\d+,\d+)";

                foreach (Match match in Regex.Matches(itemsString, itemPattern))
                {
                    // "." and "," are swapped through a "#" placeholder so the value fits the
                    // invariant culture: "1.234,56" becomes "1#234,56", then "1#234.56", then
                    // "1,234.56".
                    string money1S = match.Groups[4].Value.Replace(".", "#").Replace(",", ".").Replace("#", ",");
                    string money2S = match.Groups[3].Value.Replace(".", "#").Replace(",", ".").Replace("#", ",");
                    string money3S = match.Groups[5].Value.Replace(".", "#").Replace(",", ".").Replace("#", ",");


                    // The quantity alone also accepts an ungrouped form, so "1234,000", which
                    // becomes "1234.000", still parses. A value that fails the checks is replaced
                    // by "0" instead of making Parse throw.
                    if (!Regex.IsMatch(money1S, @"^-?\d{1,3}(\,\d{3})*(.\d+)?$") && !Regex.IsMatch(money1S, @"^-?\d+(.\d+)?$"))
                    {
                        money1S = "0";
                    }
                    if (!Regex.IsMatch(money2S, @"^-?\d{1,3}(\,\d{3})*(.\d+)?$")) { money2S = "0"; }
                    if (!Regex.IsMatch(money3S, @"^-?\d{1,3}(\,\d{3})*(.\d+)?$")) { money3S = "0"; }

                    // Parsed in the invariant culture, where "," is the group separator and "." the
                    // decimal point.
                    decimal money1 = decimal.Parse(money1S, CultureInfo.InvariantCulture);
                    decimal money2 = decimal.Parse(money2S, CultureInfo.InvariantCulture);
                    decimal money3 = decimal.Parse(money3S, CultureInfo.InvariantCulture);

                    // The surrounding parentheses are trimmed off and the labels are split on ",
                    // ", so "(A, B)" becomes the list A, B.
                    string labeleS = match.Groups[2].Value.Trim().Trim('(', ')');
                    List<string> labele;
                    if (!String.IsNullOrEmpty(labeleS))
                    {
                        labele = new List<string>(labeleS.Split(new string[] { ", " }, StringSplitOptions.None));
                    }
                    else
                    {
                        labele = new List<string>();
                    }

                    // The receipt text carries no GTIN, so every item gets an empty one. The
                    // arguments are in the constructor's order: quantity, labels, unit price,
                    // total.
                    Item item = new Item("", match.Groups[1].Value.Trim(), money1, labele, money2, money3);
                    items.Add(item);
                }
            }
            return items;
        }

        private List<TaxItem> scrapeTaxItems()
        {
            List<TaxItem> taxItems = new List<TaxItem>();

            // As with the items, group 1 is the block of lines between the tax table header and
            // the next 40-dash separator line.
            string taxItemsPattern = @"Ознака\s+Име\s+Стопа\s+Порез((?:.*\n)+?)----------------------------------------";
            Match taxItemsMatch = Regex.Match(tekstPrikazRacuna_Backup, taxItemsPattern);

            if (taxItemsMatch.Success)
            {
                string taxItemsString = taxItemsMatch.Groups[1].Value;

                // Each row needs a label token, a single-token name, a rate such as "20,00%" and a
                // tax amount with exactly two decimals. A name containing spaces keeps the row
                // from matching as one whole row.
                string taxItemPattern = @"(\S+)\s+(\S+)\s+(\d{1,3},\d{2}%)\s+((?:\d+\.)*?\d{1,3},\d{2})";

                foreach (Match match in Regex.Matches(taxItemsString, taxItemPattern))
                {
                    // The rate is converted like the amounts and then loses its "%", so "20,00%"
                    // ends as "20.00" and parses to 20.00.
                    string money1S = match.Groups[3].Value.Trim().Replace(".", "#").Replace(",", ".").Replace("#", ",").Replace("%", "");
                    string money2S = match.Groups[4].Value.Trim().Replace(".", "#").Replace(",", ".").Replace("#", ",");


                    if (!Regex.IsMatch(money1S, @"^-?\d{1,3}(\,\d{3})*(.\d+)?$")) { money1S = "0"; }
                    if (!Regex.IsMatch(money2S, @"^-?\d{1,3}(\,\d{3})*(.\d+)?$")) { money2S = "0"; }

                    decimal money1 = 0;
                    decimal money2 = 0;

                    // The variable names are crossed: money2 receives the rate and money1 the tax
                    // amount. They then go to TaxItem as Amount and Rate respectively.
                    money2 = decimal.Parse(money1S, CultureInfo.InvariantCulture);
                    money1 = decimal.Parse(money2S, CultureInfo.InvariantCulture);

                    TaxItem taxItem = new TaxItem(null, match.Groups[1].Value.Trim(), money1, money2, match.Groups[2].Value.Trim());
                    taxItems.Add(taxItem);
                }
            }
            return taxItems;
        }

        private List<Payment> scrapePayment()
        {
            List<Payment> payments = new List<Payment>();

            // This captures the lines between the total-amount line (its number is skipped) and
            // the closing 40-character "=" line. The payment lines sit in that span.
            string pattern = @"----------------------------------------\s+Укупан износ:\s+(?:[\d.,]*?)\s+((?:.*\n)+?)========================================";
            Match match = Regex.Match(tekstPrikazRacuna_Backup, pattern);

            if (match.Success)
            {
                string matchedString = match.Groups[1].Value;

                // Any line in that span shaped as text, a colon, and a comma-decimal number
                // becomes a Payment. The text before the colon is used as the payment label.
                string paymentPattern = @"([^\n:]+):\s*((?:\d+\.)*?\d+,\d+)";

                foreach (Match paymentMatch in Regex.Matches(matchedString, paymentPattern))
                {
                    string moneyS = paymentMatch.Groups[2].Value.Trim().Replace(".", "#").Replace(",", ".").Replace("#", ",");

                    if (!Regex.IsMatch(moneyS, @"^-?\d{1,3}(\,\d{3})*(.\d+)?$")) { moneyS = "0"; }

                    decimal money = 0;

                    // A value that failed the format check was set to "0" above, so this Parse
                    // receives a well-formed value.
                    money = decimal.Parse(moneyS, CultureInfo.InvariantCulture);

                    // The Payment constructor maps the label to a PaymentType itself, falling back
                    // to Other for unknown text.
                    Payment payment = new Payment(paymentMatch.Groups[1].Value.Trim(), money);
                    payments.Add(payment);
                }
            }
            return payments;
        }

        public InvoiceType InvoiceTypeStringToEnum(string invoiceS)
        {
            // ToUpper uses the current culture, so the comparison ignores case for the Cyrillic
            // labels. Null input throws a NullReferenceException, which ScrapeQR's catch also
            // handles.
            switch (invoiceS.ToUpper())
            {
                case "ПРОМЕТ":
                    return InvoiceType.Normal;
                case "КОПИЈА":
                    return InvoiceType.Copy;
                case "ПРЕДРАЧУН":
                    return InvoiceType.Proforma;
                case "ОБУКА":
                    return InvoiceType.Training;
                case "АВАНС":
                    return InvoiceType.Advance;
                default:
                    throw new Exception("Greska prilikom prevodjenja InvoiceType");
            }
        }

        /// <summary>
        /// Only the two listed labels are recognised. Anything else throws, and ScrapeQR then falls
        /// back to the enum's default, Sale.
        /// </summary>
        public TransactionType TransactionTypeStringToEnum(string transactionS)
        {
            switch (transactionS.ToUpper())
            {
                case "ПРОДАЈА":
                    return TransactionType.Sale;
                case "РЕФУНДАЦИЈА":
                    return TransactionType.Refund;
                default:
                    throw new Exception("Greska prilikom prevodjenja TransactionType");
            }

        }

        /// <summary>
        /// Parses "day.month.year hours:minutes:seconds" by hand. Text shorter than 10 characters
        /// yields null, and text of 10 to 17 characters is read as a date at midnight. Longer text
        /// must have the time after the first space.
        /// </summary>
        private DateTime? SSDateTimeToDT(string dateTimeS)
        {
            DateTime oDate;

            try
            {
                if (dateTimeS.Length < 10)
                {
                    return null;
                }

                bool containsMinutesSeconds = true;
                // A full value such as "dd.MM.yyyy HH:mm:ss" is 19 characters long, so 18 is the
                // cutoff below which no time part is read.
                if (dateTimeS.Length < 18) { containsMinutesSeconds = false; }

                string[] splitArr = dateTimeS.Split(' ');

                string[] dateArr = splitArr[0].Split('.');

                int day = int.Parse(dateArr[0]);
                int month = int.Parse(dateArr[1]);
                int year = int.Parse(dateArr[2]);
                int hour = 0;
                int minute = 0;
                int second = 0;

                if (containsMinutesSeconds)
                {
                    string[] timeArr = splitArr[1].Split(':');
                    hour = int.Parse(timeArr[0]);
                    minute = int.Parse(timeArr[1]);
                    second = int.Parse(timeArr[2]);
                }

                if (containsMinutesSeconds)
                {
                    oDate = new DateTime(year, month, day, hour, minute, second);
                }
                else
                {
                    oDate = new DateTime(year, month, day, 0, 0, 0);
                }
            }
            catch (Exception e)
            {
                // Parse or range errors are rethrown unless NoExcpetions is set. Inside ScrapeQR a
                // rethrown error then aborts the whole import.
                if (!noExcpetions)
                    throw e;
                return null;
            }

            return oDate;
        }
    }
}
