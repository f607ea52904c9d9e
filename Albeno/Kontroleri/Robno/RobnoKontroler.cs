/*
 * Static entry points for goods documents. They delete a document through ObrisiDokumentSO and
 * fetch the latest cost calculation for a line item through KumulativneVrednostiSO. The
 * StavkaDokumenta overload also copies the calculated prices, discount, dependent cost, price
 * difference and tax figures onto the item and its article, so the item is changed as well as the
 * result being returned.
 */
using System;
using Albeno.SistemskeOperacije.Robno;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;
using Albeno.SistemskeOperacije;
using Albeno.SistemskeOperacije.Finansije;
using Albeno.Systems.Utility;
using Albeno.SistemskeOperacije.Pretraga;

namespace Albeno.Kontroleri.Robno
{
    public sealed class RobnoKontroler
    {
        private RobnoKontroler()
        {
        }


        /// <summary>
        /// ObrisiDokumentSO takes both the company and the user from the active session.
        /// </summary>
        public static int ObrisiDokument(long dokumentID)
        {
            try
            {
                return ObrisiDokumentSO.Execute(dokumentID);
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Only the user is taken from the active session.
        /// </summary>
        public static int ObrisiDokument(long dokumentID, long sifraPreduzeca)
        {
            try
            {
                return ObrisiDokumentSO.Execute(dokumentID, sifraPreduzeca);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// All three values are passed through as given.
        /// </summary>
        public static int ObrisiDokument(long dokumentID, long sifraPreduzeca, long korisnikID)
        {
            try
            {
                return ObrisiDokumentSO.Execute(dokumentID, sifraPreduzeca, korisnikID);
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Metoda GetKalkulacijuZaStavku() vraca kalkulaciju zavisnog troska na osnovu prosledjenih parametara.
        /// </summary>
        /// <param name="vrstaDokumentaID"></param>
        /// <param name="stavkaID"></param>
        /// <param name="tipDokumenta"></param>
        /// <param name="organizacionaJedinicaID"></param>
        /// <param name="artikalID"></param>
        /// <returns>KalkulativniElement - kalkulacija za stavku</returns>
        public static KalkulativniElement GetKalkulacijuZaStavku(long vrstaDokumentaID, long stavkaID, long tipDokumenta, long organizacionaJedinicaID, long artikalID, DateTime datumDokumentaDO, long vrstaArtiklaID)
        {
            try
            {
                return KumulativneVrednostiSO.GetPoslednjuKalkulaciju(vrstaDokumentaID, stavkaID, tipDokumenta, organizacionaJedinicaID, artikalID, datumDokumentaDO, vrstaArtiklaID);
            }
            catch
            {
                throw;
            }
            
        }

        public static KalkulativniElement GetKalkulacijuZaStavku(StavkaDokumenta novaStavka)
        {
            try
            {
                // The checks run in this order so that each later dereference is already covered:
                // first the item, then its document, its article and the document's organizational
                // unit.
                if (novaStavka == null)
                {
                    throw new ArgumentNullException("stavka", "Artikal nesme biti null");
                }
                else if (novaStavka.Dokument == null)
                {
                    throw new ArgumentException("Stavka nema postavljen dokumenta", "stavka");
                }
                else if (novaStavka.Artikal == null)
                {
                    throw new ArgumentException("Stavka nema postavljen artikal", "stavka");
                }
                else if (novaStavka.Dokument.OrganizacionaJedinica == null)
                {
                    throw new ArgumentException("Dokument nema postavljena organizacionu jedinicu", "stavka");
                }

                // Whatever the document itself is, the lookup always asks for an outgoing document
                // of goods as of the current time. It passes the item's own ID, its article code
                // and the unit ID.
                KalkulativniElement k = KumulativneVrednostiSO.GetPoslednjuKalkulaciju(novaStavka.Dokument.VrstaDokumenta.Id, novaStavka.Id, Systems.Enums.TipDokumenta.Izlazni, novaStavka.Dokument.OrganizacionaJedinica.Id, novaStavka.Artikal.Sifra, DateTime.Now, (long)Systems.Enums.Enumerator.VrstaArtikla.Roba);
               
                // k is used without a null check, so the lookup has to return an object here.
                // VPCena is written into the article's existing ProdajnaCena object, while the
                // invoice price gets a new Cena.
                novaStavka.Artikal.ProdajnaCena.VPCena = k.VPCenaBezAkcizaIPoreza;
                novaStavka.Artikal.FakturnaCena = new Albeno.DomenskiModel.Systems.Cena(k.FakturnaCena);
                // The discount is built from that same ProdajnaCena object, whose VPCena was set
                // on the line above.
                novaStavka.RabatKupcu = new RabatKupca((ProdajnaCena)novaStavka.Artikal.ProdajnaCena, k.ProcenatRabatKupca);
                novaStavka.ZavisniTrosak = new ZavistanTrosak(new Albeno.DomenskiModel.Systems.Cena(k.IznosZavisnogTroska), k.ProcenatZavisnogTroska);
                novaStavka.RazlikaUCeniVp = new RazlikaUCeniVP(k.IznosRazlikaUCeniVP, k.ProcenatRazlikaUCeniVP);
                novaStavka.Artikal.NabavnaCena = k.NabavnaCena;
                novaStavka.TarifniBrojProdaje = k.TarifniBrojProdaje;
                novaStavka.NetoFakturnaCena = k.NetoFakturnaCena;
                novaStavka.TarifniBrojNabavke = k.TarifniBrojNabavke;
                novaStavka.ProcenatPorezaUNabavci = k.ProcenatPorezaUNabavci;
                novaStavka.PreracunataStopaPorezaUNabavci = k.PreracunataStopaPorezaUNabavci;
                novaStavka.IznosPorezaUNabavci = k.IznosPorezaUNabavci;
                novaStavka.NetoFakturnaSaPorezom = k.NetoFakturnaSaPorezom;
                // The whole calculation is kept on the item as well as returned to the caller.
                novaStavka.KalkulativniElementi = k;
                return k;
            }
            catch
            {
                throw;
            }
        }
    }
}
