/*
 * Carries an accept or reject decision for one invoice, plus a comment.
 */
namespace BibliotekaKlasa
{
    public class AcceptRejectInvoiceDto
    {
        public long invoiceId { get; set; }
        public bool accepted { get; set; }
        public string comment { get; set; }
    }
}
