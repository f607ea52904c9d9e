/*
 * Holds a set of named values for one query: a stored procedure name, an int, a long, a date,
 * three strings, one long string and a table name. The constructor and
 * AnulirajParametriZaVratiRSTabela put every field back to the same defaults. One instance can
 * therefore be reused by resetting it and then setting the values for the next query. The
 * properties are plain getters and setters with no checks.
 */
using System;

namespace AltaZo.Util
{
    public class ParametriZaVratiRSTabela
    {
        #region Privatne Promenljive

        /// <summary>
        /// This is the default procedure name, and the reset method restores the same value, so a
        /// caller that changed it must set it again after a reset.
        /// </summary>
        private String xNazivStoredProcedure = "sp_VratiRSTabela";

        //definisati promenljive koji se analiziraju bazi(svaki put kada se procita tabela iz combo-a U Backgroundu)
        private Int32 xPodatakInt = 0;
        private Int64 xPodatakBigInt = 0;
        /// <summary>
        /// The date starts at a fixed value, not DateTime.MinValue, and the reset restores that
        /// same value.
        /// </summary>
        private DateTime xPodatakDatum = new DateTime(1900,1,1);
        private String xPodatakString1 = string.Empty;
        private String xPodatakString2 = string.Empty;
        private String xPodatakString3 = string.Empty;
        private String xPodatakBigString = string.Empty;
        private String xKojaTabela = string.Empty;

        #endregion

        #region Konstruktor

        public ParametriZaVratiRSTabela()
        {
            AnulirajParametriZaVratiRSTabela();
        }

        #endregion

        #region Metode

        /// <summary>
        /// Must list the same defaults as the field initializers; a field that is added above but
        /// not here would keep its old value across resets.
        /// </summary>
        public void AnulirajParametriZaVratiRSTabela()
        {
        xNazivStoredProcedure = "sp_VratiRSTabela";

	        //definisati promenljive koji se analiziraju bazi(svaki put kada se procita tabela iz combo-a U Backgroundu)
	        xPodatakInt = 0;
	        xPodatakBigInt = 0;
			xPodatakDatum = new DateTime(1900,1,1);
	        xPodatakString1 = string.Empty;
	        xPodatakString2 = string.Empty;
	        xPodatakString3 = string.Empty;
	        xPodatakBigString = string.Empty;
	        xKojaTabela = string.Empty;
	    }
        #endregion

        #region Set i Get Metode

			public String NazivStoredProcedure
			{
				get
				{
					return this.xNazivStoredProcedure;
				}
				set
				{
					xNazivStoredProcedure = value;
				}
			}

            public Int32 PodatakInt
			{
				get
				{
					return this.xPodatakInt;
				}
				set
				{
					xPodatakInt = value;
				}
			}

            public Int64 PodatakBigInt
			{
				get
				{
					return this.xPodatakBigInt;
				}
				set
				{
					xPodatakBigInt = value;
				}
			}

            public DateTime PodatakDatum
			{
				get
				{
					return this.xPodatakDatum;
				}
				set
				{
					xPodatakDatum = value;
				}
			}

            public String PodatakString1
			{
				get
				{
					return this.xPodatakString1;
				}
				set
				{
					xPodatakString1 = value;
				}
			}

            public String PodatakString2
			{
				get
				{
					return this.xPodatakString2;
				}
				set
				{
					xPodatakString2 = value;
				}
			}
            public String PodatakString3
			{
				get
				{
					return this.xPodatakString3;
				}
				set
				{
					xPodatakString3 = value;
				}
			}

            public String PodatakBigString
			{
				get
				{
					return this.xPodatakBigString;
				}
				set
				{
					xPodatakBigString = value;
				}
			}

            public String KojaTabela
			{
				get
				{
					return this.xKojaTabela;
				}
				set
				{
					xKojaTabela = value;
				}
			}
	    #endregion
    }
}
