using System.Collections.Generic;

namespace Albeno.Fiscal.Srb
{
    /// <summary>
    /// A receipt as it is handed to the fiscal host: type, items and payments. The field names are
    /// the ones of the fiscal JSON.
    /// </summary>
    public class InvoiceFiscalizationRequest
    {
        public enum InvoiceTypeEnum { Normal = 0, ProForma = 1, Copy = 2, Training = 3, Advance = 4 }

        public enum TransactionTypeEnum { Sale = 0, Refund = 1 }

        public enum PaymentTypeEnum { Other = 0, Cash = 1, Card = 2, Check = 3, WireTransfer = 4, Voucher = 5, MobileMoney = 6 }

        public class Item
        {
            public string gtin { get; set; }
            public string name { get; set; }
            public decimal quantity { get; set; }
            public decimal unitPrice { get; set; }
            public List<string> labels { get; set; } = new List<string>();
            public decimal totalAmount { get; set; }
        }

        public class Payment
        {
            public PaymentTypeEnum paymentType { get; set; }
            public decimal amount { get; set; }
        }

        public InvoiceTypeEnum invoiceType { get; set; }
        public TransactionTypeEnum transactionType { get; set; }
        public List<Item> items { get; set; } = new List<Item>();
        public List<Payment> payment { get; set; } = new List<Payment>();
    }

    /// <summary>Kind of the buyer's identification, with its fiscal code.</summary>
    public enum BuyerIdType
    {
        UNDEFINED_BUYERIDTYPE = 0,
        TIN = 10,
        ID_BROJ = 11,
        BROJ_LICNE_KARTE = 20,
        BROJ_IZBEGLICKE = 21,
        EBS_BROJ = 22,
        BROJ_PASOSA_DOMACE = 23,
        STRANI_PASOS = 30,
        DIPLOMATSKA_LEGITIMACIJA = 31,
        MDK_LICNA_KARTA = 32,
        MNE_LICNA_KARTA = 33,
        ALB_LICNA_KARTA = 34,
        BIH_LICNA_KARTA = 35,
        TIN_STRANA = 40
    }

    /// <summary>Kind of the buyer's cost-centre (optional buyer field), with its fiscal code.</summary>
    public enum BuyerCostCenterIdType
    {
        UNDEFINED_BUYERCOSTCENTERIDTYPE = 0,
        ZPPPDV = 10,
        REFAKCIJA = 11,
        SNPDV = 20,
        LNPDV_BROJ = 21,
        PPO_PDV = 30,
        ZPPO_PDV = 31,
        MPPO_PDV = 32,
        IPPO_PDV = 33,
        VAUCERBR = 50
    }
}
