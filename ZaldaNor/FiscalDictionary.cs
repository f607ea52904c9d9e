/*
 * Provides fixed lookup tables that map display labels to enum members of the fiscal request and
 * buyer identification types. Each method builds a new dictionary on every call, so a caller may
 * change its copy without affecting later calls. Keys are the text to show, mostly a Serbian label
 * with the English member name in parentheses, and values are the members to use. The collection
 * initializers call Add, so a duplicated label throws ArgumentException when the method runs, not
 * at compile time.
 */
using System.Collections.Generic;
using ESIR_API;
using Albeno.Fiscal.Srb;

namespace ZaldaNor;

internal class FiscalDictionary
{
    /// <summary>
    /// Five invoice types. Looking up a label that is not listed throws KeyNotFoundException
    /// through the indexer, so free text needs TryGetValue.
    /// </summary>
    internal Dictionary<string, InvoiceFiscalizationRequest.InvoiceTypeEnum> GetInvoiceTypeList()
    {
        return new Dictionary<string, InvoiceFiscalizationRequest.InvoiceTypeEnum>
        {
            {
                "Običan (Normal)",
                InvoiceFiscalizationRequest.InvoiceTypeEnum.Normal
            },
            {
                "Predračun (ProForma)",
                InvoiceFiscalizationRequest.InvoiceTypeEnum.ProForma
            },
            {
                "Kopija (Copy)",
                InvoiceFiscalizationRequest.InvoiceTypeEnum.Copy
            },
            {
                "Obuka (Training)",
                InvoiceFiscalizationRequest.InvoiceTypeEnum.Training
            },
            {
                "Avans (Advance)",
                InvoiceFiscalizationRequest.InvoiceTypeEnum.Advance
            }
        };
    }

    /// <summary>
    /// Seven payment types, with Other listed first. Each label appears once, so a member can be
    /// mapped back to its label by searching the values.
    /// </summary>
    internal Dictionary<string, InvoiceFiscalizationRequest.PaymentTypeEnum> GetPaymentTypeList()
    {
        return new Dictionary<string, InvoiceFiscalizationRequest.PaymentTypeEnum>
        {
            {
                "Ostala plaćanja (Other)",
                InvoiceFiscalizationRequest.PaymentTypeEnum.Other
            },
            {
                "Gotovina (Cash)",
                InvoiceFiscalizationRequest.PaymentTypeEnum.Cash
            },
            {
                "Kartica (Card)",
                InvoiceFiscalizationRequest.PaymentTypeEnum.Card
            },
            {
                "Ček (Check)",
                InvoiceFiscalizationRequest.PaymentTypeEnum.Check
            },
            {
                "Prenos na račun (WireTransfer)",
                InvoiceFiscalizationRequest.PaymentTypeEnum.WireTransfer
            },
            {
                "Vaučer (Voucher)",
                InvoiceFiscalizationRequest.PaymentTypeEnum.Voucher
            },
            {
                "Mobilni novac (MobileMoney)",
                InvoiceFiscalizationRequest.PaymentTypeEnum.MobileMoney
            }
        };
    }

    /// <summary>
    /// Only the two transaction types, Sale and Refund, are offered.
    /// </summary>
    internal Dictionary<string, InvoiceFiscalizationRequest.TransactionTypeEnum> GetTransactionTypeList()
    {
        return new Dictionary<string, InvoiceFiscalizationRequest.TransactionTypeEnum>
        {
            {
                "Prodaja (Sale)",
                InvoiceFiscalizationRequest.TransactionTypeEnum.Sale
            },
            {
                "Refundacija (Refund)",
                InvoiceFiscalizationRequest.TransactionTypeEnum.Refund
            }
        };
    }

    /// <summary>
    /// Fourteen entries. The empty label maps to the undefined member, so a blank value still
    /// resolves to a member instead of failing the lookup. The other labels are uppercase
    /// identification document descriptions, including foreign identity cards and a foreign tax ID.
    /// </summary>
    internal Dictionary<string, BuyerIdType> GetBuyerIdTypeList()
    {
        return new Dictionary<string, BuyerIdType>
        {
            {
                string.Empty,
                BuyerIdType.UNDEFINED_BUYERIDTYPE
            },
            {
                "PIB KUPCA",
                BuyerIdType.TIN
            },
            {
                "JMBG (DOMAĆE FIZIČKO LICE)",
                BuyerIdType.ID_BROJ
            },
            {
                "BROJ LIČNE KARTE",
                BuyerIdType.BROJ_LICNE_KARTE
            },
            {
                "BROJ IZBEGLIČKE LEGITIMACIJE",
                BuyerIdType.BROJ_IZBEGLICKE
            },
            {
                "EBS (STRANO FIZIČKO LICE SA BORAVKOM U RS)",
                BuyerIdType.EBS_BROJ
            },
            {
                "BROJ PASOŠA (DOMAĆE FIZIČKO LICE)",
                BuyerIdType.BROJ_PASOSA_DOMACE
            },
            {
                "BROJ PASOŠA (STRANO FIZIČKO LICE)",
                BuyerIdType.STRANI_PASOS
            },
            {
                "BROJ DIPLOMATSKE LEGITIMACIJE",
                BuyerIdType.DIPLOMATSKA_LEGITIMACIJA
            },
            {
                "BROJ LIČNE KARTE MDK",
                BuyerIdType.MDK_LICNA_KARTA
            },
            {
                "BROJ LIČNE KARTE MNE",
                BuyerIdType.MNE_LICNA_KARTA
            },
            {
                "BROJ LIČNE KARTE ALB",
                BuyerIdType.ALB_LICNA_KARTA
            },
            {
                "BROJ LIČNE KARTE BIH",
                BuyerIdType.BIH_LICNA_KARTA
            },
            {
                "PORESKI ID IZ STRANE DRŽAVE (TIN)",
                BuyerIdType.TIN_STRANA
            }
        };
    }

    /// <summary>
    /// Ten entries built the same way: the empty label again stands for the undefined member, and
    /// the other labels name a form or voucher number to enter.
    /// </summary>
    internal Dictionary<string, BuyerCostCenterIdType> GetBuyerCostCenterIdTypeList()
    {
        return new Dictionary<string, BuyerCostCenterIdType>
        {
            {
                string.Empty,
                BuyerCostCenterIdType.UNDEFINED_BUYERCOSTCENTERIDTYPE
            },
            {
                "Broj ZPPPDV",
                BuyerCostCenterIdType.ZPPPDV
            },
            {
                "Broj obrasca operatera za refakciju",
                BuyerCostCenterIdType.REFAKCIJA
            },
            {
                "Broj SNPDV",
                BuyerCostCenterIdType.SNPDV
            },
            {
                "Broj LNPDV",
                BuyerCostCenterIdType.LNPDV_BROJ
            },
            {
                "Broj PPO-PDV",
                BuyerCostCenterIdType.PPO_PDV
            },
            {
                "Broj ZPPO-PDV",
                BuyerCostCenterIdType.ZPPO_PDV
            },
            {
                "Broj MPPO-PDV",
                BuyerCostCenterIdType.MPPO_PDV
            },
            {
                "Broj IPPO-PDV",
                BuyerCostCenterIdType.IPPO_PDV
            },
            {
                "Broj jednonamenskog vaučera (ukoliko ima broj)",
                BuyerCostCenterIdType.VAUCERBR
            }
        };
    }
}
