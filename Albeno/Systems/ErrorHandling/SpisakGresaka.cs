/*
 * Turns a BrojeviGresaka error code into a Serbian description for display. A single static method
 * does this with one switch and keeps no state, so it can be called from anywhere, in any order,
 * with no setup. Each listed code returns a fixed text. Any value that has no case, including
 * integers cast to the enum that match no member, gets a generic text that carries the numeric
 * code. Some texts add numbered "Resenje" steps, and some use \n to split the message over lines.
 */
using Albeno.Systems.ErrorHandling;

namespace Albeno.Systems.ErrorHandling
{
    /// <summary>
    /// Sealed and holding only a static member, so callers use it as
    /// SpisakGresaka.GetOpisGreske(code) and never need an instance.
    /// </summary>
    public sealed class SpisakGresaka
    {
        /// <summary>
        /// Returns a non-null message for every input, because each case and the default branch
        /// return a string literal or a concatenation. A new enum member that is not given a case
        /// here still works, but it only gets the generic numbered text from the default branch.
        /// </summary>
        public static string GetOpisGreske(BrojeviGresaka errorNum)
        {                    
                    // Each enum member is matched by its own case, even where two texts say nearly
                    // the same thing, as with PODATAK_NIJE_NADJEN and PODATAK_NE_POSTOJI_U_BAZI.
                    // This lets those codes take different wording later without affecting each
                    // other.
                    switch (errorNum)
                    {
                        // The success code also has a text, so a caller can pass any result code
                        // here, not only failures, and always get something to show.
                        case BrojeviGresaka.S_OK:
                            return "Operacija uspešno izvršena";
                        case BrojeviGresaka.PODATAK_POSTOJI_U_BAZI:
                            return "Podatak postoji u bazi.";
                        case BrojeviGresaka.ER_DB_SNIMANJE_NIJE_USPESNO:
                            return "Snimanje nije uspesno izvrseno.";
                        case BrojeviGresaka.ERR_CONN_STRING_NOT_FOUND:
                            return "Putanja za konekciju nije nadjena"; 
                        case BrojeviGresaka.ERR_KORISNIK_ODUSTAO_OD_SNIMANJA:
                            return "Korisnik odustao od snimanja podatka";
                        case BrojeviGresaka.ERR_DB_UCITAVANJE_PRM:
                            return "Pogresno ucitavanje parametera stored procedure"; 
                        case BrojeviGresaka.ERR_PP_NIJE_NADJEN:
                            return "Poslovni partner nije pronadjen";
                        case BrojeviGresaka.ER_APP_INIT:
                            return "Inicijalizacija aplikacije nije uspesno izvrsena";
                        case BrojeviGresaka.ER_APP_CONFIG_FAJL:
                            return "Greska prilikom citanja konfiguracionog fajla";
                        // All SEC_ codes below describe a user who lacks access rights, whether to
                        // a business year, a company, a subsystem, a language or a surname search.
                        case BrojeviGresaka.SEC_POSLOVNA_GODINA_KORISNIK:
                            return "Korisnik nema prava pristupa poslovnoj godini";
                        case BrojeviGresaka.SEC_AKTIVNO_PREDUZECE:
                            return "Korisnik nema prava pristupa zadatom preduzecu";
                        case BrojeviGresaka.SEC_PODSISTEM_KORISNIK:
                            return "Korisnik nema prava pristupa izabranom podsistemu";
                        case BrojeviGresaka.KORISNIK_NIJE_DEFINISAN:
                            // The parts are joined in the order written into one string. The empty
                            // literal adds nothing. Separators come only from the spaces at the
                            // start of each later part, so the three "Resenje" steps follow one
                            // another on the same line.
                            return "Korisnik sa korisnickim imenom i sifrom ne postoji u evidenciji." +
                                "" 
							+"Resenje 1: Proverite da li ste dobro ukucali korisnicko ime i šifru. Ako niste ukucajte ponovo." 
							+ " Resenje 2: Proverite da li je taster CapsLock uključen i isključite ga"  
							+ " Resenje 3: Kontaktirajte administratora kako bih se u bazu ubacio korisnika";
                        case BrojeviGresaka.SEC_KORISNIK_JEZIK:
                            // The text names the configuration key ID_Trenutni_Jezik literally. If
                            // that key is renamed, this message should be kept in step with it.
                            return "Korisnik nema prava pristupa definisanom jeziku. " 
							 + " Resenje 1 : Proverite da li u konfiguracionom fajlu postoji ključ : ID_Trenutni_Jezik" 
							+ " Resenje 2 : Konsultujte administratora kako bih se datom korisniku omogucio pristupa zadatom jeziku";
                        case BrojeviGresaka.STAVKA_KOLICINA_ZALIHE:
                            return "Količina robe na zalihama je manja od količine robe koja se želi izdati. ";
                        case BrojeviGresaka.POSLOVNA_GODINA_NIJE_NADJENA:
                            // Same pattern of joined literals. The key PoslovnaGodina is named
                            // literally, and the second "Resenje" part has no leading space, so it
                            // runs straight on from the first.
                            return "Poslovna godina nije ispravna." +
							" Resenje 1: Proverite da li u konfiguracionom fajlu postoji ključ PoslovnaGodina" +
							"Resenje 2: Kontaktirajte administratora baze. Potrebno je otvoriti novu poslovnu godinu i dodeliti je preduzeću";
                        case BrojeviGresaka.CONFIG_FAJL_NE_POSTOJI:
                            return "Konfiguracioni fajl ne postoji. " 
							+ " Resenje 1: Obratite se licu odgovornom za održavanje aplikacije.";
                        case BrojeviGresaka.CONFIG_FAJL_ORG_JED:
                            return "Šifra organizacione jedinice nije dobro učitana iz konfig fajla";
                        case BrojeviGresaka.ERR_POSTAVLJANJE_VREDNOSTI_PARAMETRA:
                            return "Greška pri postavljanju vrednosti parametara stored procedure";
                        case BrojeviGresaka.STAVKA_DOK_NIJE_KREIRANA:
                            return "Greška pri kreiranju stavku.";
                        case BrojeviGresaka.TIP_ATRIBUTA_NEDOSTAJE:
                            return "Atribut nije postavljen na objekat. Resenje 1: postavite odgovarajući atribut na klasu. ";
                        case BrojeviGresaka.CITANJE_KALK_VREDNOSTI_GRESKA:
                            return "Greška prilikom čitanja kalkulativnih vrednosti iz hash tabele";
                        case BrojeviGresaka.PODATAK_NIJE_NADJEN:
                            return "Podatak nije pronađen u evidenciji";
                        case BrojeviGresaka.ARTIKAL_NE_POSTOJI_U_STAVCI:
                            return "Artikal ne postoji u stavci dokumenta";
                        case BrojeviGresaka.STAVKA_NEPOSTOJI_U_DOKUMENTU:
                            return "Stavka ne postoji u dokumentu koji se obrađuje";
                        case BrojeviGresaka.KOLICINA_MANJA_OD_NULE:
                            // The \n breaks the message into a statement and an instruction on two
                            // lines. The same is done for the other two-part messages further
                            // down.
                            return "Količina je manja ili jednaka nuli.\nPromenite vrednost za količinu";
                        case BrojeviGresaka.DOK_NE_SADRZI_STAVKE:
                            return "Dokument nema unetu stavku.\nDokument mora da ima bar jednu stavku";
                        case BrojeviGresaka.PREMASEN_KREDITNI_LIMIT:
                            return "Prekoračen bonitet kupovine";
                        case BrojeviGresaka.KOLICINA_NIJE_U_KOMERCIJALNOM_PAKOVANJU:
                            return "Uneta količina nije u komercijalnom pakovanju";
                        case BrojeviGresaka.OBAVEZAN_PODATAK_NIJE_UNET:
                            return "Obavezan podatak nije unet";
                        case BrojeviGresaka.VP_CENA_NIJE_DEFINISANA:
                            return "VP cena nije definisana i ima vrednost nula";
                        case BrojeviGresaka.ARTIKAL_NIJE_PRONADJEN:
                            return "Artikal nije nađen";
                        case BrojeviGresaka.PODATAK_MORA_BITI_NUMERICKI:
                            return "Podatak mora biti numerički.\nNije prihvatljivo unošenje slova";
                        case BrojeviGresaka.ARTIKAL_VAGA_PODATAK_NIJE_UCITAN_USPESNO:
                            // Quotes the member names DaLiSeMeri and DaLiJeZaVagu verbatim.
                            // Renaming those data items would leave this text pointing at the old
                            // names.
                            return "DaLiSeMeri i DaLiJeZaVagu podatak nije uspešno učitan";
                        case BrojeviGresaka.KONVERZIJA_U_DATUM_NEUSPESNA:
                            return "Konverzija datuma iz stringa nije uspešno izvršena";
                        case BrojeviGresaka.INTERNA_KARTICA_NIJE_DEFINISANA:
                            return "Ne postoji kartica sa zadatim brojem";
                        case BrojeviGresaka.PARTNER_NIJE_VEZAN_ZA_KARTICU:
                            return "Ne postoji komitent vezan  za karticu";
                        case BrojeviGresaka.PODRAZUMEVAJUCI_DOK_NIJE_POSTAVLJEN:
                            return "Podrazumevajući dokument nije postavljen za VP kasu";
                        case BrojeviGresaka.STORNIRANJE_NIJE_USPESNO:
                            return "Storniranje nije uspešno izvršeno";
                        case BrojeviGresaka.KOLICINA_ZA_STORNIRANJE_VECA_OD_POSTOJECE:
                            return "Željena količina za storniranje veća od ukupne postojeće količine";
                        case BrojeviGresaka.ARTIKAL_NE_PRIPADA_ROBNOJ_GRUPI:
                            return "Artikal nema definisanu robnu grupu";
                        case BrojeviGresaka.SQL_PRMS_NIJE_USPESNO_DOBIJEN:
                            return "Kreiranje SQL parametara nije uspešno izvršeno";
                        case BrojeviGresaka.KORISNIK_APLIKACIJE_NIJE_VALIDAN:
                            // The \n splits a single sentence over two lines, unlike the other \n
                            // uses, which separate a statement from a hint.
                            return "Kombinacija korisničkog imena i korisničke šifre \nnisu validni";
                        case BrojeviGresaka.OSOBA_SA_PREZIMENOM_NE_POSTOJI:
                            return "Korisnik sa prezimenom nije pronađen";
                        case BrojeviGresaka.KOMITENT_NEMA_DEF_USLOVE_PRODAJE:
                            return "Komitent nema definisane uslova prodaje.";
                        case BrojeviGresaka.KOMITENT_NEMA_DEF_KREDITNI_LIMIT:
                            return "Komitent nema definisan kreditni limit, ili kreditni limit ima vrednost nula";
                        case BrojeviGresaka.KOMITENT_BLOKIRAN:
                            return "Komitent je blokiran.";
                        case BrojeviGresaka.PODATAK_NE_POSTOJI_U_BAZI:
                            return "Podatak ne postoji u evidenciji";
                        case BrojeviGresaka.SEC_KORISNIK_NEMA_PRAVO_PRETRAGE_PO_PREZIMENU:
                            return "Korisnik nema dovoljno privilegija za pretragu po prezimenu nosioca kartice";
                        case BrojeviGresaka.KORISNIK_NIJE_RADNIK_PREDUZECA:
                            return "Nepoznat radnik preduzeca.\nZa prijavljenog korisnika nije definisan radnik u odgovarajućem preduzeću";
                        case BrojeviGresaka.POSLOVNI_PARTNER_NIJE_DEFININISAN_ZA_PREDUZECE:
                            // Names the column fk_partner and the table s_PreduzeceParam as the
                            // place to set the partner id, so the text must change if that schema
                            // changes.
                            return "Preduzeće nije povezano sa poslovnim partnerom.\nRešenje: ubaciti id u fk_partner tabele s_PreduzeceParam";
                        case BrojeviGresaka.NEMA_PODATAKA_ZA_STAMPU:
                            return "Nema podataka za štampanje";
                        case BrojeviGresaka.ARTIKAL_NEMA_DEFINISANU_JEDINICU_MERE:
                            return "Artikal nema definisanu ni osnovnu ni dopunsku jedinicu mere";
                        case BrojeviGresaka.PARAMETAR_NE_POSTOJI:
                            return "Parametar ne postoji u kolekciji";
                        case BrojeviGresaka.STAVKA_JE_PRETHODNO_STORNIRANA:
                            // This message and the next one cover the two ways a reversed (storno)
                            // item can be touched: reversing it again, and editing it.
                            return "Stavka je prethodno stornirana.\nNije moguce stornirati stavku više puta";
                        case BrojeviGresaka.STAVKA_NIJE_MOGUCE_MENJATI_STORNIRANU_STAVKU:
                            return "Nije moguce menjati storniranu stavku";
                        case BrojeviGresaka.NEMA_PODATAKA_U_NALOGU_ZA_OTPREMU:
                            // Gives a possible reason, that every item may have been reversed,
                            // because the empty-order state can come from that as well as from
                            // missing input.
                            return "Nema podataka u nalogu za otpremu.\nMoguća razlog je da su sve stavke stornirane";
                        case BrojeviGresaka.NEMA_PODATAK_U_ZAGLAVLJU_DOKUMENTA:
                            return "Nema podataka u zaglavlju dokumenta";
                        case BrojeviGresaka.DOKUMENT_NIJE_USPESNO_NADJEN:
                            return "Dokument nije uspešno učitan";
                       default:
                            // Fallback for any code without a case. The (int) cast prints the
                            // numeric value rather than the member name. For example, passing
                            // (BrojeviGresaka)999 returns "Greska nema opis. Broj greske:999",
                            // with no space after the colon.
                            return "Greska nema opis. Broj greske:" + (int)errorNum ;
                    
                    }
           
         }
   }
}
