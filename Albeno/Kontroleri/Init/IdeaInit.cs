using System;
using Albeno.Init;
using Albeno.Kontroleri;
using Albeno.Systems.Exceptions;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.Enums;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;

namespace Albeno.Kontroleri.Init
{
    /// <summary>
    /// Predstavlja singleton klasu koja vrši incijalizaciju sistema za unos dokumenata u okviru odredjene vrste dokumenata.
    /// Na početku takvog unosa podrazumevano se učitava dokument sa kojim se započinje rad.
    /// 
    /// </summary>
    public class IdeaInit:InitAplikacijeGalromex
    {

       /// <summary>
       /// Protected so the class can only be created through Instance or by a subclass.
       /// </summary>
       protected IdeaInit() {        
        }

       /// <summary>
       /// The first call creates the instance and keeps it; later calls return the same one.
       /// </summary>
       public static IdeaInit Instance()
       {
           if (instance == null)
           {
               return (IdeaInit)(instance = new IdeaInit());
           }
           else
           {
               return (IdeaInit)instance;
           }
       }

        /// <summary>
        /// Ucitava podrazumevajuci dokument
        /// </summary>
        /// <returns></returns>
        protected override bool UcitajPodrazumevajuciDokument()
        {
            bool jeUspesanPodrazumevajuci;            
            IVrstaDokumenta vrstaDok;
            try
            {
                // The default document type comes from static item 923 as an alpha code. The value
                // "-1" and an empty value both mean no default has been set up.
                object omisSifraDok = KontrolerHelper.GetVrednostStaticneStavke(923, TipPovratneVrednostiStaticneStavke.AlfaSifra);
                String misSifraDok = omisSifraDok.ToString();

                if (misSifraDok.Equals("-1"))//vp_omisni dokument
                {
                    throw new PodrazumevajuciDokumentException();
                }

                if (misSifraDok.Length > 0)
                {

                    // The code must match an existing document type. Otherwise startup fails with
                    // a configuration message.
                    vrstaDok = global::Albeno.SistemskeOperacije.NadjiSO.NadjiVrstuDokumentaPoAlfaSifri(misSifraDok);
                    if (vrstaDok == null) 
                    {
                        throw new GalromexException("Podrazumevajuci dokument nije dobro konfigurisan");
                    }
                    // Makes the found type the active document type for entry.
                    AktivnaVrstaDokumenta.Instance((VrstaDokumenta)vrstaDok);
                    jeUspesanPodrazumevajuci = true;
                }
                else
                {
                    throw new PodrazumevajuciDokumentException();                            
                }
            }
            catch (System.Exception ex)
            {
                // Any failure marks the application as not initialized before the exception is
                // rethrown.
                jeInicijalizovanaAplikacija = false;
                throw ex;
            }

            return jeUspesanPodrazumevajuci;
 
        }


    }
}
