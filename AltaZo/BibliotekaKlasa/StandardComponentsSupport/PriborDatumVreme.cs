using System;

namespace BibliotekaKlasa.StandardComponentsSupport{
	/*
	 * PriborDatumVreme je singleton klasa koja formatira datum i vreme u za sada dva razlicita nacina,
	 * u zavisnosti od zahteva
	 * 1. vreme i datum pisu se na evropski nacin ili drugacije 
	 * 2. vreme i datum se pise bilo u AM ili PM obliku 
	 * 
	 */
	public class PriborDatumVreme {
		/// <summary>
		/// Created lazily on the first call to getPriborDatumVreme and shared afterwards.
		/// </summary>
		private static PriborDatumVreme priborDatumVreme=null; //jedna instanca svih klijenata
		/// <summary>
		/// idJezik is compared with these numbers. Any id not listed falls back to NEDEFINISANO,
		/// which uses the European format.
		/// </summary>
		private enum Jezici{NEDEFINISANO = 0, ENGLESKI_GB = 1, ENGLESKI_US = 2, SRPSKI_LAT = 4, NEMACKI = 6 } //mora da se ispoklapa sa id vrednostima u bazi podataka
		public enum Nacin{NEDEFINISANO, DATUM_VREME, DATUM, VREME}
		private PriborDatumVreme() { }

		public static PriborDatumVreme getPriborDatumVreme() 
		{
			if(priborDatumVreme==null)
			{
				priborDatumVreme= new PriborDatumVreme();
			}
			return priborDatumVreme;
		}
		/*
		 * Metoda formatira datum ili vreme ili i datum i vreme zajedno u string, u zavisnosti od nacina i jezika
		 * */
		public string parsirajDatumVreme(DateTime? datum, Nacin nacin, int idJezik) 
		{
			string rezultat="";
			if(!datum.HasValue) //ako je datum null, vrati prazan string
			{
				return rezultat;
			}
			DateTime vreme= datum.Value;
			Jezici jezik=Jezici.NEDEFINISANO;

			if(idJezik==(int)Jezici.ENGLESKI_GB)
			{
				jezik=Jezici.ENGLESKI_GB;
			}
			else if(idJezik==(int)Jezici.ENGLESKI_US)
			{
				jezik=Jezici.ENGLESKI_US;
			}
			else if(idJezik==(int)Jezici.SRPSKI_LAT)
			{
				jezik=Jezici.SRPSKI_LAT;
			}
			else if(idJezik==(int)Jezici.NEMACKI)
			{
				jezik= Jezici.NEMACKI;
			}
			#region formatiranje brojeva kada su < 10 dodavati 0: 05.07 umesto 
			// Day, month, hour, minute and second are padded to two digits, so day 5 and month 7
			// become "05" and "07". The year is not padded.
			string danStr= vreme.Day.ToString();
			while(danStr.Length<2)
			{
				danStr="0"+danStr;
			}
			string mesecStr= vreme.Month.ToString();
			while(mesecStr.Length<2)
			{
				mesecStr="0"+mesecStr;
			}
			string godinaStr= vreme.Year.ToString();
			string satStr= vreme.Hour.ToString();
			while(satStr.Length<2)
			{
				satStr="0"+satStr;
			}
			string minutStr= vreme.Minute.ToString();
			while(minutStr.Length<2)
			{
				minutStr="0"+minutStr;
			}
			string sekundStr= vreme.Second.ToString();
			while(sekundStr.Length<2)
			{
				sekundStr="0"+sekundStr;
			}
			#endregion

			string datumStr="", vremeStr="";
			if(nacin==Nacin.DATUM_VREME) //i datum i vreme
			{
				datumStr= formatiranDatum(danStr,mesecStr,godinaStr,jezik);
				vremeStr= formatiranoVreme(satStr,minutStr,sekundStr,jezik);
				rezultat= datumStr+ " " + vremeStr;
			}
			else if(nacin==Nacin.DATUM) //samo datum
			{
				rezultat=formatiranDatum(danStr,mesecStr,godinaStr,jezik);
			}
			else if(nacin==Nacin.VREME) //samo vreme
			{
				rezultat= formatiranoVreme(satStr,minutStr,sekundStr,jezik);
			}
			return rezultat;
		}
		/*
		 * Ukoliko je jezik srpski ili nemacki ili nedefinisan, pisi datum na evropski nacin,
		 * inace pisi datum sa kosim crtama
		 * */
		private string formatiranDatum(string danStr, string mesecStr, string godinaStr, Jezici jezik)
		{
			string datum="";
			// Day first with dots, for example "05.07." followed by the year.
			if(jezik==Jezici.SRPSKI_LAT||jezik==Jezici.NEMACKI||jezik==Jezici.NEDEFINISANO) //evropski nacin
			{
				datum= danStr+"."+mesecStr+"."+godinaStr;
			}
			else if(jezik==Jezici.ENGLESKI_US)
			{
				// Month first with slashes, for example "07/05/" followed by the year.
				datum= mesecStr+"/"+danStr+"/"+godinaStr;
			}
			else if(jezik==Jezici.ENGLESKI_GB)
			{
				datum= danStr+"/"+mesecStr+"/"+godinaStr;
			}
			return datum;
		}

		private string formatiranoVreme(string satStr, string minutStr, string sekundStr, Jezici jezik)
		{
			string vreme ="";	
			if(jezik==Jezici.SRPSKI_LAT||jezik==Jezici.NEMACKI||jezik==Jezici.NEDEFINISANO) //evropski nacin
			{
				vreme= satStr+":"+minutStr+":"+sekundStr;
			}
			else if(jezik==Jezici.ENGLESKI_US)
			{
				vreme=vremeAMPM(satStr,minutStr,sekundStr);
			}
			else if(jezik==Jezici.ENGLESKI_GB)
			{
				vreme=vremeAMPM(satStr,minutStr,sekundStr);
			}
			return vreme;
		}
		/*
		 * vrati u AM/PM formatu
		 * */
		private string vremeAMPM(string satStr, string minutStr, string sekundStr) 
		{
			string vreme="";
			bool am=false; //PM je po difoltu
			// The hour is not padded and runs from 1 to 12. For example, 13 gives "1:MM:SS PM",
			// 09 gives "9:MM:SS AM", 00 gives "12:MM:SS AM" and 12 gives "12:MM:SS PM".
			int sat= int.Parse(satStr);
			//PM je od 12-noon do 24h
			am = sat < 12;
			sat = sat % 12 == 0 ? 12 : sat % 12;
			string satUAMPM=sat.ToString();
			vreme=satUAMPM+":"+minutStr+":"+sekundStr+" ";
			if(am)
			{
				vreme+="AM";
			}
			else
			{
				vreme+="PM";
			}
			return vreme;
		}
		/*
		 * Vrate string u obliku 'hh:mm' od prosledjenog broja koji ima formu 'hmmm' ili 'hhmm'
		 * npr. 930, 1210 vrate 09:30 i 12:10 respektivno
		 * Parametar -1 vraca prazan string
		 * 
		 * */
		public string konvertujShortSateMinuteUstr(short datumVreme) 
		{
			string vreme ="";
			// Any negative value returns "", not only -1.
			if(datumVreme<0)
			{
				return vreme;
			}
			// 930 splits into 9 and 30 and gives "09:30". Minutes are not range-checked, so 975
			// gives "09:75".
			short sati= (short)(datumVreme/100);
			short minuti= (short)(datumVreme % 100);
			string satiStr= sati.ToString();
			string minutiStr= minuti.ToString();
			while(satiStr.Length<2)
			{
				satiStr="0"+satiStr;
			}
			while(minutiStr.Length<2)
			{
				minutiStr="0"+minutiStr;
			}
			vreme = satiStr+":"+minutiStr;
			return vreme;
		}

		/*
		 * Metoda konvertuj svode iz vremena u short, na primer ulazni parametri su 19:32 (19 i po...)
		 * povratna vrednost je 1932
		 * za null vraca 0
		 * */
		public short konvertujTimeSpanUshort(TimeSpan? datumVreme) 
		{
			short datumVremeShort=0;
			if(!datumVreme.HasValue)
			{
				return datumVremeShort;
			}
			int satiInt= datumVreme.Value.Hours;
			int minuteint= datumVreme.Value.Minutes;
			try 
			{   
				// Hours are at most 23, so the largest value is 2359. For example, 19:32 gives
				// 1932.
				datumVremeShort= (short) (satiInt*100+minuteint);
			}
			catch(Exception g) 
			{
				return 0;
			}
			
			return datumVremeShort;
		}

		/*
		 * Vrati TimeSpan od prosledjenog broja koji ima formu 'hmmm' ili 'hhmm'
		 * npr. 930, 1210 vrate 09:30 i 12:10 respektivno
		 * Parametar -1 vraca null
		 * 
		 * */
		public TimeSpan? konvertujShortSateMinuteUtimeSpan(short datumVreme) 
		{
			TimeSpan? vremeSpan= null;
			if(datumVreme<0)
			{
				return vremeSpan;
			}
			short sati= (short)(datumVreme/100);
			short minuti= (short)(datumVreme % 100);
			try 
			{
				// TimeSpan adds surplus minutes into the hours, so 975 becomes 10:15.
				vremeSpan=new TimeSpan(0,sati,minuti,0,0);
			}
			catch(Exception g) 
			{
				return null;
			}
			
			return vremeSpan;
		}
	}
}
