/*
 * Reads article and stock data. The instance methods get an ArtikalBroker for a cutoff date, wrap
 * one of its methods in a BrokerSO delegate, and let the base class's OpsteIzvrsenjeSO or
 * OpsteIzvrsenjeNadjiSO run it with the arguments packed in an object array. They then cast the
 * returned object to Zaliha or Artikal. The static methods skip the broker path and pass straight
 * to NadjiSO. Exceptions are rethrown, except in the two-argument NadjiGotovProizvodPoSifri, which
 * turns any failure into null.
 */
using Albeno.Brokeri;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Brokeri.Interfejsi;
using System;

namespace Albeno.SistemskeOperacije
{
    public class MagacinSO : BrokerSO
    {
        internal MagacinSO()
        {
        }
        internal Zaliha DajTrenutnoStanjeZaliha(Artikal artikal, DateTime krajnjiDatum, Int64 sifraOrgJedinice)
        {
            try
            {
                // The cutoff date goes into the broker instance rather than the argument array, so
                // stock is read as of krajnjiDatum; a result of another type makes the Zaliha cast
                // throw InvalidCastException.
                ArtikalBroker b = ArtikalBroker.Instance(krajnjiDatum);
                IBroker broker = b as IBroker;
                BrokerSO.Operacija operacija = new BrokerSO.Operacija(b.UcitajStanjeZaliha);
                return (Zaliha)OpsteIzvrsenjeSO(broker, operacija, new object[] { artikal, sifraOrgJedinice });
            }
            catch
            {
                throw;
            }
        }

        internal Artikal NadjiGotovProizvodPoSifri(Int64 sifraArtikla, Int64 sifraPreduzeca, Int64 sifraOrgJedinice, Int64 poslovnaGodina, DateTime krajnjiDatum, IPoslovniPartner pp)
        {
            try
            {
                ArtikalBroker b = ArtikalBroker.Instance(krajnjiDatum);
                IBroker broker = b as IBroker;
                BrokerSO.NadjiMetoda metodaNadji = new BrokerSO.NadjiMetoda(b.NadjiGotovProizvod);

                Artikal art = (Artikal)OpsteIzvrsenjeNadjiSO(broker, metodaNadji, new object[] { sifraArtikla, pp });
                return art;
            }
            catch
            {
                throw;
            }
        }


        internal Artikal NadjiGotovProizvodPoStarojSifri(string staraSifra, Int64 sifraPreduzeca, Int64 sifraOrgJedinice, Int64 poslovnaGodina, DateTime krajnjiDatum, IPoslovniPartner pp)
        {
            try
            {
                ArtikalBroker b = ArtikalBroker.Instance(krajnjiDatum);
                IBroker broker = b as IBroker;
                BrokerSO.NadjiMetoda metodaNadji = new BrokerSO.NadjiMetoda(b.NadjiGotovProizvodPoStarojSifri);

                Artikal art = (Artikal)OpsteIzvrsenjeNadjiSO(broker, metodaNadji, new object[] { staraSifra, pp });

                return art;
            }
            catch
            {
                throw;
            }
        }

        internal Artikal NadjiGotovProizvodPoSifri(Int64 sifraArtikla, IPoslovniPartner pp)
        {
            try
            {
                // Using DateTime.Now as the cutoff means this overload always looks up the article
                // as of the moment of the call.
                ArtikalBroker b = ArtikalBroker.Instance(DateTime.Now);
                IBroker broker = b as IBroker;
                BrokerSO.NadjiMetoda metodaNadji = new BrokerSO.NadjiMetoda(b.NadjiGotovProizvod);

                Artikal art = (Artikal)OpsteIzvrsenjeNadjiSO(broker, metodaNadji, new object[] { sifraArtikla, pp });                
                return art;
            }
            catch (Exception)
            {
                // Any exception, including a failed cast, is swallowed here, so callers must test
                // for null rather than catch.
                return null;
            }
        }    

        internal static Artikal NadjiArtikalPoEanKoduEx(string eanKodArtikla)
        {
            return new NadjiSO().NadjiArtikalPoEanKoduEx(eanKodArtikla);
        }

        public static Artikal NadjiArtikalPoID(Int32 artikalID, Boolean proveraVPCene)
        {
            // The Int32 ID is widened to Int64 without loss, for example 42 becomes 42L; the
            // overload below widens it implicitly and also passes an org unit.
            return NadjiSO.NadjiArtikalIDShowRoom((Int64)artikalID, proveraVPCene);
        }

        public static Artikal NadjiArtikalPoID(Int32 artikalID, Boolean proveraVPCene, Int64 idOrgJedinice)
        {
            return NadjiSO.NadjiArtikalIDShowRoom(artikalID, proveraVPCene, idOrgJedinice);
        }
    }
}
