/*
 * Holds the common state of a business document: its lines in a sorted list keyed by a running
 * sequence number, the partner whose sales terms supply payment and discount days, workers, linked
 * documents and flags. Lines enter through UbaciStavku, which numbers them, adds their value to
 * the running total prodajnaCena, updates the per-article weighing tally and, for negative
 * quantities, marks a matching original line as reversed. StornirajStavku and
 * IzbaciStavkuPaEanArtikla reverse lines by inserting negated clones through that same path rather
 * than deleting, so totals and tally net out. Payment-day and discount properties read and write
 * the partner's UslovProdajePartner directly, and most throw PartnerDokumentException when no
 * PoslovniPartner is set.
 */
using System;
using System.Collections;
using Albeno.Systems;
using System.Diagnostics;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.PoslovnaLogika;
using Albeno.PoslovnaLogika.Ogranicenja;
using Albeno.PoslovneKlase.Collections;
using Albeno.Systems.ErrorHandling;
using Albeno.DomenskiModel;
using Albeno.Systems.Exceptions;

namespace Albeno.DomenskiModel
{
	/// <summary>
	/// Opis - Dokument.
	/// Modul - PoslovneKlase
	/// </summary>
	public abstract class Dokument:DomenskiObjekat,IDocument
	{
		
		public Dokument()
		{
			// Local time at construction; DatumKreiranja can overwrite it later.
			this.datumKreiranja=System.DateTime.Now;
		}


		
		#region IDocument Members

		#region Konstante
		private const string PARTNER_NULL="Poslovni partner nije postavljen";
		/// <summary>
		/// Used only as the initial capacity of listaRadnika; ArrayList grows past it, so it is not
		/// a limit on workers.
		/// </summary>
		private const int MAX_BROJ_RADNIKA=3;
		#endregion

		#region Atributi	
        protected IVrstaDokumenta vrstaDok;
		
		/// <summary>
		/// Next sequence number to hand out; starts at 1 and is the key into stavkeDokumenta, so
		/// each inserted line gets a unique, increasing key.
		/// </summary>
		private int redniBroj=1;
		
		private string napomena=string.Empty;
		private DateTime datumKreiranja;
		
		private long stariPkID;
		
		private bool jeIskontiran=false;
		private bool jeIsporukaHitna=false;

		private DateTime datumCenaPovracaja;
		private bool jeObradjen=false;
		private IDocument nalogZaUtovarDok=null;
		private IDocument dostavnica=null;
		private DateTime datumValute;

		private IOrganizacionaJedinica orgJedinica=null;
		private IPoslovniPartner partner=null;
		private ArrayList listaRadnika=new ArrayList(MAX_BROJ_RADNIKA) ;
		private IRabat rabatDobavljaca=null;
		private IRabat rabatKupca=null;
		
		/// <summary>
		/// Maps article Id to the net sum of Kolicina plus KolicinaRezervisana over lines whose
		/// article has supplementary units of measure; an entry is removed when the net reaches
		/// zero.
		/// </summary>
		private Hashtable listaArtikalaNaRazmeravanje=new Hashtable();
		private IStavkaDokumenta poslednjaStorniranaStavka=null;

		/// <summary>
		/// Keyed by RedniBroj, so enumeration and GetByIndex visit lines in insertion order,
		/// originals before their reversal copies.
		/// </summary>
		protected SortedList stavkeDokumenta=new SortedList();
		
		public delegate void StavkaChangeEventHandler(object source, EventArgs e);
		public StavkaChangeEventHandler OnStavkeChangeEvent;

		private VCLKonfiguracijaDokumentaCollection vclKonfiguracija=new VCLKonfiguracijaDokumentaCollection();


		#endregion
		#region Metode

		#endregion
		#region Interfejs IDocument
		public abstract long GetTipDokumenta{get;}

		public abstract IVrstaDokumenta VrstaDokumenta{get;set;}

		private int brojDanaForsiranaValutacije=0;
		public int BrojDanaForsiranaValutacije
		{
			// Reads the fixed payment days from the partner's terms, not from the
			// brojDanaForsiranaValutacije field; returns 0 when the terms or their Valutacija are
			// missing.
			get
			{
				PoslovniPartner partnerObj=partner as PoslovniPartner;
				Debug.Assert(partnerObj!=null,PARTNER_NULL);
				if(partnerObj==null)
					throw new PartnerDokumentException();
				if(partnerObj.UslovProdajePartner==null || 
					partnerObj.UslovProdajePartner.Valutacija==null)
					return 0;
				return partnerObj.UslovProdajePartner.Valutacija.DaniFiksneValutacije;
			}
			// Writes into the shared partner object, creating missing terms first, so every holder
			// of that partner sees the change.
			set
			{
				
				PoslovniPartner partnerObj=partner as PoslovniPartner;
				Debug.Assert(partner!=null,PARTNER_NULL);
				if(partnerObj==null)
					throw new PartnerDokumentException();

				if(partnerObj.UslovProdajePartner==null)
					partnerObj.UslovProdajePartner=new UslovProdajePartner();
				if(partnerObj.UslovProdajePartner.Valutacija==null)
					partnerObj.UslovProdajePartner.Valutacija=new Valutacija();
				// An unchanged value returns early, so azurirajSveStavke is raised only by a real
				// change.
				if(value==partnerObj.UslovProdajePartner.Valutacija.DaniFiksneValutacije)
					return;
				
				// Convert.ToInt16 throws OverflowException outside the short range, e.g. 40000;
				// that is caught and rethrown as FormatException.
				try
				{
					partnerObj.UslovProdajePartner.Valutacija.DaniFiksneValutacije=Convert.ToInt16(value);
					azurirajSveStavke=true;
				}
				catch
				{
					throw new FormatException("Vrednost mora biti manja od "+short.MaxValue);
				}
			}
		}
		public VCLKonfiguracijaDokumentaCollection VclKonfiguracija
		{
			get
			{
				return this.vclKonfiguracija;
			}
			set
			{
				this.vclKonfiguracija=value;
			}
		}

		/// <summary>
		/// Set by the payment-day setters when a value changes; nothing in this class sets it back
		/// to false.
		/// </summary>
		private bool azurirajSveStavke=false;

		public bool AzurirajValutacijeStavki
		{
			get
			{
				return this.azurirajSveStavke;
			}
		}

		public IOrganizacionaJedinica OrganizacionaJedinica
		{
			get
			{
				return this.orgJedinica;
			}
			set
			{
				orgJedinica=value;
			}
		}
		public int BrojDanaValutacije
		{
			get
			{
                // A non-zero field value takes precedence; otherwise the partner's additional
                // payment days are used, and 0 when the terms or Valutacija are missing.
                if (brojDanaForsiranaValutacije != 0)
                    return brojDanaForsiranaValutacije;

                Debug.Assert(partner != null, PARTNER_NULL);

                PoslovniPartner partnerInst = partner as PoslovniPartner;
                if (partnerInst == null)
                    throw new PartnerDokumentException();
                if (partnerInst.UslovProdajePartner != null && partnerInst.UslovProdajePartner.Valutacija != null)
                {
                    return partnerInst.UslovProdajePartner.Valutacija.DaniDodatneValutacije; 
                }
                    
				
				return 0;
			}
			set
			{
				Debug.Assert(partner!=null,PARTNER_NULL);
				
				PoslovniPartner partnerObj=partner as PoslovniPartner;
				if(partnerObj==null)
					throw new PartnerDokumentException();
				if(partnerObj.UslovProdajePartner==null)
					partnerObj.UslovProdajePartner=new UslovProdajePartner();
				if(partnerObj.UslovProdajePartner.Valutacija==null)
					partnerObj.UslovProdajePartner.Valutacija=new Valutacija();
				if(value==partnerObj.UslovProdajePartner.Valutacija.DaniDodatneValutacije)
					return;
				partnerObj.UslovProdajePartner.Valutacija.DaniDodatneValutacije=value;
				azurirajSveStavke=true;
				
			}
		}
		/// <summary>
		/// Always returns 0. Assigns the next sequence number and stores the line under it, so the
		/// caller's object is changed and becomes the stored instance.
		/// </summary>
		public virtual int UbaciStavku(IStavkaDokumenta stavka)
		{
            StavkaDokumenta stavkaInst = (StavkaDokumenta)stavka;

            stavkaInst.RedniBroj = redniBroj++;
            this.stavkeDokumenta.Add(stavkaInst.RedniBroj, stavka);
            // The running total is changed by adding or editing a line, and clearing all lines
            // sets it back to zero.
            prodajnaCena += stavkaInst.ProdajnaVrednost;
            

            //Azuriranje liste artikala na razmeravanje
            Artikal artikal = stavka.Artikal as Artikal;
            // Only articles with supplementary units take part in the weighing tally. Example: a
            // line with Kolicina 2 and KolicinaRezervisana 2 records 4; its reversal adds -2 and
            // -2, the net reaches 0 and the entry is removed.
            if (artikal.DopunskeJediniceMere.Count != 0)
            {
                if (!listaArtikalaNaRazmeravanje.ContainsKey(artikal.Id))
                {
                    listaArtikalaNaRazmeravanje.Add(artikal.Id, stavka.Kolicina+stavka.KolicinaRezervisana);
                }
                else
                {
                    decimal postojeca = Convert.ToDecimal(listaArtikalaNaRazmeravanje[artikal.Id]);

                    if (postojeca + stavka.Kolicina + stavka.KolicinaRezervisana == 0)
                    {
                        listaArtikalaNaRazmeravanje.Remove(artikal.Id);    
                    }
                    else
                    {
                        listaArtikalaNaRazmeravanje[artikal.Id] = postojeca + stavka.Kolicina + stavka.KolicinaRezervisana;
                    }
                    
                }
                
            }
            
            // Runs last, so the line is already stored and counted when a negative line is matched
            // against an original.
            OznaciStorniranuStavku(stavkaInst);

            return 0;
		}

        public void ObrisiSveStavke()
        {
            // redniBroj is not reset, so lines added after clearing continue the numbering.
            listaArtikalaNaRazmeravanje.Clear();
            stavkeDokumenta.Clear();
            prodajnaCena = 0;
        }
        

        public bool ImaArtikalaNaRazmeravanje
        {
            get
            {
                return listaArtikalaNaRazmeravanje.Count > 0;
            }
        }

        /// <summary>
        /// Returns a LastError code; an unchanged quantity returns BezGreske at once, without
        /// marking the line changed.
        /// </summary>
        public virtual int IzmeniStavku(StavkaDokumenta stavka, decimal novaKolicina)
        {
            if (stavka == null)
                return LastError.SetLastError(BrojeviGresaka.StavkaNePostoji);
            if (novaKolicina == stavka.Kolicina)
                return LastError.SetLastError(BrojeviGresaka.BezGreske);

            // Subtracting the old line value before the quantities change, and adding the new
            // value after, keeps prodajnaCena in step with the line's current value.
            prodajnaCena -= stavka.ProdajnaVrednost;
            stavka.OznaciMenjan();
            stavka.KolicinaRezervisana = novaKolicina;
            stavka.Kolicina = novaKolicina;
            prodajnaCena += stavka.ProdajnaVrednost;
            return LastError.SetLastError(BrojeviGresaka.BezGreske);
        }

        /// <summary>
        /// Builds a new read-only copy on every call, in sequence-number order; callers cannot
        /// change the internal list through it.
        /// </summary>
        public StavkaDokumentaCollection Stavke
        {
            get
            {
                StavkaDokumentaCollection stavke = new StavkaDokumentaCollection();
                for (int i = 0; i < stavkeDokumenta.Count; i++)
                {
                    StavkaDokumenta sd = (StavkaDokumenta)stavkeDokumenta.GetByIndex(i);
                    stavke.Add(sd);
                }
                return stavke.GetReadOnly();
            }
        }

        /// <summary>
        /// Returns the first match in sequence order; a reversal copy shares its original's Id, so
        /// the original, with the lower number, is the one found.
        /// </summary>
        public StavkaDokumenta NadjiStavkuPoID(long stavkaID)
        {
            foreach (DictionaryEntry skvp in this.stavkeDokumenta)
            {
                IStavkaDokumenta stavka = (IStavkaDokumenta)skvp.Value;
                if (stavka.Id == stavkaID)
                {
                    return stavka as StavkaDokumenta;
                }
            }
            return null;
        }

        /// <summary>
        /// Because the lookup finds the original, a second reversal of the same Id hits the
        /// JeStornirana check once the first reversal has marked it.
        /// </summary>
        public int StornirajStavku(long stavkaID)
        {
            StavkaDokumenta stavka = NadjiStavkuPoID(stavkaID);
            if (stavka == null)
                return LastError.SetLastError(BrojeviGresaka.StavkaZaStorniranjeNePostoji);
            if (stavka.JeStornirana)
                return LastError.SetLastError(BrojeviGresaka.ObjekatJeStornirani_NemoguceMenjatiAzurirati);

            // The clone keeps the original's Id and negates both quantities, so inserting it
            // subtracts the original's value and tally amount instead of deleting anything.
            StavkaDokumenta stornoStavka = stavka.Clone() as StavkaDokumenta;
            stornoStavka.KolicinaRezervisana = stavka.KolicinaRezervisana * -1;
            stornoStavka.Kolicina = stavka.Kolicina * -1;
            stornoStavka.Id = stavka.Id;
            poslednjaStorniranaStavka = stornoStavka;
            // Inside UbaciStavku the negative quantities mark the clone reversed and look up a
            // matching original to mark; the clone is marked clean and materialized only after
            // insertion.
            UbaciStavku(stornoStavka);
            stornoStavka.OznaciCist();
            stornoStavka.JeMaterijalizovan = true;
            return LastError.SetLastError(BrojeviGresaka.BezGreske);
        }

        public IStavkaDokumenta PoslednjaStornoStavka
        {
            get
            {
                return poslednjaStorniranaStavka;
            }
        }

        /// <summary>
        /// Sums Kolicina over all lines with this EAN, where earlier negative lines lower the sum.
        /// Example: lines of 5 and 3 give 8; removing 6 inserts a clone of the first line with -6,
        /// removing 10 returns NedovoljnaKolicinaZaStorniranje.
        /// </summary>
        public int IzbaciStavkuPaEanArtikla(string eanArtikla, decimal kolicina)
        {
            StavkaDokumentaCollection stavke = NadjiStavkuPoEanArtikla(eanArtikla);
            if (stavke.Count == 0)
                return LastError.SetLastError(BrojeviGresaka.StavkaNePostoji);

            decimal ukupnaKolicina = 0;
            foreach (StavkaDokumenta stavka in stavke)
            {
                ukupnaKolicina += stavka.Kolicina;
            }

            if (ukupnaKolicina >= kolicina)
            {
                StavkaDokumenta stornoStavka = stavke[0].Clone() as StavkaDokumenta;
                stornoStavka.KolicinaRezervisana = kolicina * -1;
                stornoStavka.Kolicina = kolicina * -1;
                // Marked reversed before insertion, so OznaciStorniranuStavku returns at once and
                // no original line gets marked; the result is UbaciStavku's 0.
                stornoStavka.JeStornirana = true;
                return UbaciStavku(stornoStavka);
            }
            return LastError.SetLastError(BrojeviGresaka.NedovoljnaKolicinaZaStorniranje, "Nije moguće stornirati količinu :" + kolicina.ToString("N2") + "\nMoguće je stornirati:" + ukupnaKolicina.ToString("N2"));
        }

        /// <summary>
        /// Only a line not yet reversed with a negative quantity is handled: it is marked reversed
        /// and so is the first non-reversed line with the same article code whose reserved quantity
        /// equals its absolute reserved quantity.
        /// </summary>
        private void OznaciStorniranuStavku(StavkaDokumenta izabranaStavka)
        {
            if (izabranaStavka.JeStornirana)
                return;

            if (izabranaStavka.KolicinaRezervisana < 0 || izabranaStavka.Kolicina<0)
            {

                izabranaStavka.JeStornirana = true;

                StavkaDokumenta stavkaZaStorniranje = NadjiNeStorniranuStavku(izabranaStavka.Artikal.Sifra, Math.Abs(izabranaStavka.KolicinaRezervisana)) as StavkaDokumenta;
                if (stavkaZaStorniranje != null)
                {
                    stavkaZaStorniranje.JeStornirana = true;
                }
            }
        }
        /// <summary>
        /// U slučaju ako se u toku unosa stornira jedna od stavki lista se renumeriše.
        /// </summary>
        private void RenumerisiStavke()
        {
            // Rebuilds the list with keys 1..n in current order and leaves redniBroj at n+1, so
            // the next inserted line follows on.
            SortedList novaTemp = new SortedList();
            redniBroj = 1;
            for (int i = 0; i < stavkeDokumenta.Count; i++)
            {
                StavkaDokumenta sd = (StavkaDokumenta)stavkeDokumenta.GetByIndex(i);
                sd.RedniBroj = redniBroj;
                novaTemp.Add(sd.RedniBroj, sd);
                redniBroj++;
            }
            stavkeDokumenta = (SortedList)novaTemp.Clone();
        }

		public long StariPkID
		{
			get
			{
				return this.stariPkID;
			}
			set
			{
				this.stariPkID=value;
			}
		}
		public bool JeIskontiran
		{
			get
			{
				return 	this.jeIskontiran;
			}
			set
			{
				this.jeIskontiran=value;
			}
		}

		public bool JeHitnaISporuka
		{
			get
			{
				return this.jeIsporukaHitna;
			}
			set
			{
				this.jeIsporukaHitna=value;
			}
		}

		public DateTime DatumCenaPovracaja
		{
			get
			{
				return this.datumCenaPovracaja;
			}
			set
			{
				this.datumCenaPovracaja=value;
			}
		}

		public bool JeAzuriran
		{
			get
			{
				return this.jeObradjen;
			}
			set
			{
				jeObradjen=value;
			}
		}

		public IDocument NalogZaUtovar
		{
			get
			{
				return this.nalogZaUtovarDok;
			}
			set
			{
				this.nalogZaUtovarDok=value;
			}
		}
		public IDocument Dostavnica
		{
			get
			{
				return this.dostavnica;
			}
			set
			{
				this.dostavnica=value;
			}
		}

		/// <summary>
		/// Returns a read-only wrapper over the live list, so later UbaciRadnika calls show through
		/// it; Radnici returns the same kind of view.
		/// </summary>
		public ArrayList ListaRadnika
		{
			get
			{
				return ArrayList.ReadOnly(this.listaRadnika);
			}
		}
		public DateTime DatumKreiranja
		{
			get
			{
				return this.datumKreiranja;
			}
			set
			{
				this.datumKreiranja=value;
			}
		}

		
		public void ZakljucajDokument()
		{
			this.JeAzuriran=true;
		}
		
		public void OtkljucajDokument()
		{
			this.JeAzuriran=false;
		}
		
		/// <summary>
		/// Dodaje novog radnika na dokument, ukoliko ne postoji dodaje ga u listu,
		/// </summary>
		/// <param name="radnik"></param>
		public void UbaciRadnika(IOsoba radnik)
		{
			// A worker whose Sifra is already on the list is ignored, so each code appears at most
			// once.
			int i=0;
			while(i<this.listaRadnika.Count)
			{
				IOsoba o=(IOsoba)listaRadnika[i];
				if(o.Sifra==radnik.Sifra)
					return;
				i++;
			}
			this.listaRadnika.Add(radnik);
		}
		public DateTime DatumValute
		{
			get
			{
                return datumValute;
			}
			set
			{
				this.datumValute=value;
			}
		}
		public IPoslovniPartner Partner
		{
			get
			{
			    return this.partner;
			}
			set
			{
                // The incoming partner is linked back to this document even when it is not stored
                // because its Id matches the current partner.
                if (value != null) value.Dokument = this;
				// With an existing partner, only a null or a different Id replaces it and marks
				// the document changed; the first assignment does not mark it changed.
				if(this.partner!=null)
				{
					// Setting null clears the partner.
					if(value==null || this.partner.Id!=value.Id)
					{
						this.partner=value;
						this.OznaciMenjan();
					}
				}
				else
					this.partner=value;
				

			}
		}
		public string Napomena
		{
			get
			{
				return this.napomena;
			}
			set
			{
				this.napomena=value;
			}
		}

		public decimal VrednostBezPoreza
		{
            
			get
			{
				try
				{
					return this.vrednostBezPoreza;
				}
				catch
				{
					throw;
				}
			}
		}
		
		/// <summary>
		/// Negative reversal lines subtract here. Example: price 10 with quantity 3 adds 30, and
		/// its reversal with -3 adds -30, giving 0.
		/// </summary>
		public decimal VrednostSaPorezom
		{
			get
			{
				try
				{
					decimal vrednost=0;
					StavkaDokumentaCollection stavke=this.Stavke;
					for(int i=0;i<stavke.Count;i++)
					{
						StavkaDokumenta stavka=(StavkaDokumenta)stavke[i];
						vrednost+=stavka.ProdajnaCena.Vrednost*stavka.Kolicina;
					}
					return vrednost;
				}
				catch
				{
					throw;
				}
			}
		}
		public ArrayList Radnici
		{
			get
			{
				return ArrayList.ReadOnly(this.listaRadnika);
			}
		}

		/// <summary>
		/// Reading always throws NotSupportedException and writing discards the value; use
		/// RabatDobavljac and RabatKupca instead.
		/// </summary>
		public IRabat Rabat
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
			}
		}

		/// <summary>
		/// Raises the public delegate only when at least one handler is attached.
		/// </summary>
		private void OnStavkeChange()
		{
			if(OnStavkeChangeEvent!=null)
				OnStavkeChangeEvent(this,new System.EventArgs());
		}
		public IRabat RabatDobavljac
		{
			get
			{
				return this.rabatDobavljaca;
			}
			set
			{
				this.rabatDobavljaca=value;
			}
		}
		public IRabat RabatKupca
		{
			get
			{
				return this.rabatKupca;
			}
			set
			{
				this.rabatKupca=value;
			}
		}

		/// <summary>
		/// Matches on the article's Sifra and returns the first line in sequence order, or null.
		/// </summary>
		public IStavkaDokumenta NadjiStavku(long sifraArtikla)
		{
			foreach(DictionaryEntry stavka in this.stavkeDokumenta)
			{
				IStavkaDokumenta stav=(IStavkaDokumenta)stavka.Value;
                if (stav.Artikal.Sifra == sifraArtikla)
				{
					return stav;
				}
			}
			return null;
		}
		/// <summary>
		/// Throws as soon as a line scanned before any match has no DopunskaSifra.
		/// </summary>
		public IStavkaDokumenta NadjiStavkuPoStarojSifri(string staraSifra)
		{
			foreach(DictionaryEntry stavka in this.stavkeDokumenta)
			{
				IStavkaDokumenta stav=(IStavkaDokumenta)stavka.Value;
            
                if (((Artikal)stav.Artikal).DopunskaSifra == null)
                    throw new GalromexException("Stara sifra nije postavljena");
                
				
				if(((Artikal)stav.Artikal).DopunskaSifra.StaraSifra==staraSifra)
				{
					return stav;
				}
			}
			return null;
		}
        /// <summary>
        /// A non-numeric code such as ABC leaves idKonv at -1, so only lines whose article Sifra is
        /// -1 can match.
        /// </summary>
        public IStavkaDokumenta NadjiStavkuPoSifArtikla(string sifArtikla, decimal kolicinaRezervisana)
        {
            //Pokusaj konverzije
            long idKonv = -1;
            try
            {
                idKonv = Int64.Parse(sifArtikla);
            }
            catch
            {

            }
            foreach (DictionaryEntry stavka in this.stavkeDokumenta)
            {
                IStavkaDokumenta stav = (IStavkaDokumenta)stavka.Value;

                if (((Artikal)stav.Artikal).Sifra == idKonv && stav.KolicinaRezervisana == kolicinaRezervisana)
                {
                    return stav;
                }
            }
            return null;
        }
		public IStavkaDokumenta NadjiStavkuPoStarojSifri(string sifArtikla, decimal kolicinaRezervisana)
		{
			foreach(DictionaryEntry stavka in this.stavkeDokumenta)
			{
				IStavkaDokumenta stav=(IStavkaDokumenta)stavka.Value;
            
				// The argument is upper-cased with the current culture, so stored old codes match
				// only in upper case; both the code and the reserved quantity must be equal.
				if(((Artikal)stav.Artikal).DopunskaSifra.StaraSifra==sifArtikla.ToUpper() && stav.KolicinaRezervisana==kolicinaRezervisana)
				{
					return stav;
				}
			}
			return null;
		}

		/// <summary>
		/// Obavezna količina
		/// </summary>
		/// <param name="artikalID"></param>
		/// <returns></returns>
		public IStavkaDokumenta NadjiStavkuPoArtikalID(long artikalID,decimal kolicinaRezervisana)
		{
			// Matches on the article's Id, not its Sifra, and requires an equal reserved quantity.
			foreach(DictionaryEntry stavka in this.stavkeDokumenta)
			{
				IStavkaDokumenta stav=(IStavkaDokumenta)stavka.Value;
            
				if(((Artikal)stav.Artikal).Id==artikalID && stav.KolicinaRezervisana==kolicinaRezervisana)
				{
					return stav;
				}
			}
			return null;
		}
		public IStavkaDokumenta NadjiStavkuPoArtikalID(long artikalID)
		{
			foreach(DictionaryEntry stavka in this.stavkeDokumenta)
			{
				IStavkaDokumenta stav=(IStavkaDokumenta)stavka.Value;
            
				if(((Artikal)stav.Artikal).Id==artikalID)
				{
					return stav;
				}
			}
			return null;
		}

		/// <summary>
		/// Filters on the line's own Id, so an original and its reversal copies come back together;
		/// returns an empty collection, never null, when nothing matches.
		/// </summary>
		public StavkaDokumentaCollection GetStavke(long stavkaID)
		{
			StavkaDokumentaCollection stavke =new StavkaDokumentaCollection();
            foreach (DictionaryEntry skvp in this.stavkeDokumenta)
            {

                IStavkaDokumenta stavka = (IStavkaDokumenta)skvp.Value;
                if (stavka.Id == stavkaID)
                {
                    stavke.Add(stavka as StavkaDokumenta);
                }
            }
			return stavke;
		}
        /// <summary>
        /// Vraća stavku dokumenta koja ima zadovoljava izlazni
        /// parametar.
        /// </summary>
        /// <param name="kolicinaIzlaz"></param>
        /// <returns></returns>
        public StavkaDokumenta GetStavkuZaIzlaznuKolicinu(long artikalID, decimal kolicinaIzlaz)
        {
            // The passed value is used as a line Id by GetStavke; the first line
            // GetIzlazneKolicine returns is taken, or null when it yields none.
            StavkaDokumentaCollection stavke = GetStavke(artikalID).GetIzlazneKolicine(kolicinaIzlaz);
            if (stavke.Count == 0)
                return null;
            
            return stavke[0];
        }

		/// <summary>
		/// Skips lines already reversed, so repeated reversals of equal lines mark a different
		/// original each time.
		/// </summary>
		public IStavkaDokumenta NadjiNeStorniranuStavku(long sifraArtikla,decimal kolicina)
		{
			foreach(DictionaryEntry dictEntry in this.stavkeDokumenta)
			{
				IStavkaDokumenta stavka=(IStavkaDokumenta)dictEntry.Value;
				if(stavka.Artikal.Sifra==sifraArtikla && stavka.KolicinaRezervisana==kolicina)
				{
					if(!stavka.JeStornirana)
						return stavka;
				}
			}
			return null;
		}




		public StavkaDokumentaCollection NadjiStavkuPoEanArtikla(string eanArtikla)
		{
			StavkaDokumentaCollection stavke=new StavkaDokumentaCollection();
			foreach(DictionaryEntry dictEntry in this.stavkeDokumenta)
			{
				IStavkaDokumenta stavka=(IStavkaDokumenta)dictEntry.Value;
				// Lines whose article has no EAN are skipped; the result may be empty but is never
				// null.
				if(stavka.Artikal.EanKod!=null)
				{
					if(stavka.Artikal.EanKod.EAN==eanArtikla)
					{
						stavke.Add(stavka as StavkaDokumenta);
					}
				}
			}
			return stavke;
		}

        /// <summary>
        /// Scans values rather than using the key, returning the first line whose RedniBroj equals
        /// the argument, or null.
        /// </summary>
        public StavkaDokumenta NadjiStavkuPoRednomBroju(short redniBroj)
        {
            foreach (DictionaryEntry skvp in this.stavkeDokumenta)
            {
                IStavkaDokumenta stavka = skvp.Value as IStavkaDokumenta;
                if (stavka.RedniBroj == redniBroj)
                {
                    return (StavkaDokumenta)stavka;
                }
            }
            return null;
        }



		private decimal vrednostBezPoreza=0;
		




		private decimal trosak=0;
		public decimal Trosak
		{
			get
			{
				return this.trosak;
			}
			set
			{
				this.trosak=value;
			}
		}

		private decimal forsiranTrosak=0;

		public decimal ForsiranTrosak
		{
			get
			{
				return this.forsiranTrosak;
			}
			set
			{
				this.forsiranTrosak=value;
			}
		}

		private decimal prodajnaCena=0;
		public decimal ProdajnaCena
		{
			get
			{
				return this.prodajnaCena;
			}
			set
			{
				this.prodajnaCena=value;
			}
		}



		public decimal ProcenatPopusta
		{
			get
			{
				// Unlike the payment-day properties, reading without a partner returns 0 instead
				// of throwing; writing without one still throws.
				PoslovniPartner partnerObj=partner as PoslovniPartner;
				if(partnerObj==null)
					return 0;
				if(partnerObj.UslovProdajePartner==null)
					return 0;
				return partnerObj.UslovProdajePartner.ProcenatPopusta;
			}
			set
			{
				PoslovniPartner partnerObj=partner as PoslovniPartner;
				if(partnerObj==null)
					throw new PartnerDokumentException();
				if(partnerObj.UslovProdajePartner==null)
					partnerObj.UslovProdajePartner=new UslovProdajePartner();
				
				partnerObj.UslovProdajePartner.ProcenatPopusta=value;
			}
		}
		public int BrojDanaProsecneValutacije
		{
			get
			{
				// Weighted average of the per-line payment days, weighted by the line value, so a
				// reversed line and its negative copy cancel out. Example: lines worth 100 at 30 days
				// and 300 at 60 days give 21000/400 = 52.5, which rounds to 52 by banker's rounding.
				// Partner must not be null.
				if(partner.JeProsecnaValutacija()==false)
					return 0;
				decimal suma=0;
				foreach(StavkaDokumenta stavka in this.Stavke)
				{
					suma+=stavka.BrojDanaValutacije*stavka.ProdajnaVrednost;
				}
				// The divisor comes from price times quantity while the sum uses ProdajnaVrednost;
				// a zero divisor returns 0 before the division.
				if(this.VrednostSaPorezom==0)
					return 0;
				return Convert.ToInt32(Math.Round(suma/this.VrednostSaPorezom,0));
			}
		}
		#endregion
		#endregion
	}
}
