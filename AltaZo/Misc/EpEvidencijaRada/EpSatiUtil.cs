/*
 * Holds the in-memory model for hour-by-hour work records: shifts, non-working days and per-worker
 * plan slots, plus helpers that convert stored times and filter window messages. EpSmene fills
 * itself from a stored procedure with EpSmena objects. Each EpSmena expands its start and end hour
 * into a table of hour keys, wrapping past midnight, and the collection tracks the working day's
 * bounds from its first and last shift. EpNeradniDani keeps rows of one category as EpNeradniDan
 * objects and can find one by date or fetch its description text. EpInsUpdSlog reads a plan row
 * and decodes its hhmm-coded start and end through EpFormatRadniSatToTime, which needs the working
 * date to build a DateTime. EpRadniSatiEventArgs carries delete and insert SqlParameterCollections
 * with an IsOk flag, and StariParametriPlan stores a snapshot of five plan keys.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Albeno.Init;
using Albeno.SistemskeOperacije;
using BazneKlase;

using AltaZo.Base.Kolekcije;

using AltaZo.Util;

namespace AltaZo.Misc.EpEvidencijaRada
{

    /// <summary>
    /// Event data that pairs the delete and insert parameter sets for one change. IsOk starts true
    /// and is the only writable member, so a receiver can set it to false for the code that raised
    /// the event to read back.
    /// </summary>
    public class EpRadniSatiEventArgs : EventArgs
    {
        private System.Data.SqlClient.SqlParameterCollection xInsParametri = null;
        private System.Data.SqlClient.SqlParameterCollection xDelParametri = null;
        private bool xIsOk = true;

        /// <summary>
        /// The delete collection is the first argument and the insert collection the second, the
        /// reverse of the field order above, so callers must pass them in that order.
        /// </summary>
        public EpRadniSatiEventArgs(System.Data.SqlClient.SqlParameterCollection delparametri, System.Data.SqlClient.SqlParameterCollection insparametri)
        {
            xInsParametri = insparametri;
            xDelParametri = delparametri;
        }

        public bool IsOk
        {
            get { return xIsOk; }
            set { xIsOk = value; }
        }

        public System.Data.SqlClient.SqlParameterCollection InsParametri
        {
            get { return xInsParametri; }
        }

        public System.Data.SqlClient.SqlParameterCollection DelParametri
        {
            get { return xDelParametri; }
        }

    }

    /// <summary>
    /// A container type: its members are the nested classes below and one shared static helper
    /// instance.
    /// </summary>
    public class EpSatiUtil
    {

        public EpSatiUtil()
        {
        }

        #region Flags_Podesavanja, IsClicked, IsAuto...

        /// <summary>
        /// A single shared EpFunkcije instance, created by the static initializer, so callers reach
        /// EpWndProc through it without creating their own.
        /// </summary>
        public static EpSatiUtil.EpFunkcije EpFn = new EpFunkcije();

        #endregion Flags_Podesavanja, IsClicked, IsAuto...

        #region class EpSmene

        /// <summary>
        /// Typed shift collection on top of EpBaseCollection's List. Every Add, Remove or Insert
        /// recomputes the working-day bounds from the first and last entries, so the order of the
        /// entries, not their hour values, decides those bounds.
        /// </summary>
        public class EpSmene : EpBaseCollection
        {
            #region fields

            /// <summary>
            /// First hour of the working day (OdSata of entry 0) and last hour (DoSata of the last
            /// entry). Both stay 0 until a shift is added.
            /// </summary>
            int xRadniDanPocetakU = 0;
            int xRadniDanKrajU = 0;
            #endregion fields

            #region ctor

            /// <summary>
            /// Loads shifts from the database only when Setuj.pRazvoj is false. Otherwise the
            /// collection stays empty until shifts are added to it.
            /// </summary>
            public EpSmene()
            {
                if (!Setuj.pRazvoj)
                {
                    NapuniSmene();
                }
            }

            #endregion ctor

            #region methods

            /// <summary>
            /// Stamps the shift with the index it is about to take (Count before adding), so the
            /// third shift added gets 2. It then appends the shift and refreshes the day bounds.
            /// </summary>
            public EpSatiUtil.EpSmena Add(EpSatiUtil.EpSmena value)
            {
                value.SelektovanaSmena = this.Count;
                List.Add(value);
                SetRadniDan();
                return value;
            }

            public void AddRange(EpSatiUtil.EpSmena[] values)
            {
                foreach(EpSatiUtil.EpSmena e in values)
                {
                    e.SelektovanaSmena = this.Count;
                    Add(e);
                }
            }

            /// <summary>
            /// After a removal the bounds are recalculated only if shifts remain. Removing the last
            /// shift leaves RadniDanPocetakU and RadniDanKrajU at their previous values.
            /// </summary>
            public void Remove(EpSatiUtil.EpSmena value)
            {
                List.Remove(value);
                SetRadniDan();
            }

            /// <summary>
            /// Stamps the shift with its target position, inserts it there and refreshes the
            /// bounds, because inserting at 0 or at the end changes which shift is first or last.
            /// </summary>
            public void Insert(int index, EpSatiUtil.EpSmena value)
            {
                value.SelektovanaSmena = index;
                List.Insert(index, value);
                SetRadniDan();
            }

            public bool Contains(EpSatiUtil.EpSmena value)
            {
                return List.Contains(value);
            }

            public EpSatiUtil.EpSmena this[int index]
            {
                get { return (List[index] as EpSatiUtil.EpSmena); }
            }

            public int IndexOf(EpSatiUtil.EpSmena value)
            {
                return List.IndexOf(value);
            }

            /// <summary>
            /// Linear search by database key. It returns the first shift whose PkIdSmena matches,
            /// or null when none does, so callers have to check for null.
            /// </summary>
            public EpSmena GetSmena(int pkIdSmene)
            {
                foreach (EpSmena es in List)
                {
                    if (es.PkIdSmena == pkIdSmene)
                    {
                        return es;
                    }
                }
                return null;
            }

            #endregion methods

            #region properties

            public int RadniDanPocetakU
            {
                get { return xRadniDanPocetakU; }
            }

            public int RadniDanKrajU
            {
                get { return xRadniDanKrajU; }
            }

            #endregion properties

            #region private methods

            /// <summary>
            /// Example: with shifts 06–13, 14–21 and 22–05 in that order, the day starts at 6 and
            /// ends at 5. With no shifts, nothing is changed.
            /// </summary>
            private void SetRadniDan()
            {
                if (this.Count > 0)
                {
                    xRadniDanPocetakU = ((EpSatiUtil.EpSmena)List[0]).OdSata; // selektovana 0 smena
                    if (this.Count > 0)
                    {
                        xRadniDanKrajU = ((EpSatiUtil.EpSmena)List[this.Count - 1]).DoSata; // selektovana poslednja smena
                    }
                    else
                    {
                        xRadniDanKrajU = ((EpSatiUtil.EpSmena)List[0]).DoSata;
                    }
                }
            }

            #endregion private methods

            /// <summary>
            /// Each call appends every returned row without clearing the list or checking for
            /// duplicates, so calling it again after the constructor adds the same shifts a second
            /// time. Any error is shown in a message box, and shifts added before the failing row
            /// stay in the list.
            /// </summary>
            public void NapuniSmene()
            {
                if (!Setuj.pRazvoj)
                {
                    try
                    {
                        // The procedure gets the active language ID, and rows are read from the
                        // first result table. A row with a missing or unconvertible column stops
                        // the loop at that row, and the catch reports it.
                        DataSet ds = (new BrokerPomocnaSO()).IzvrsiStoredProceduru("GALROMEX", "sp_VratiStStKonfiguracija_Tab60", new object[] { AktivanJezik.ID });
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                int sifraSmene;
                                int odSata;
                                int doSata;
                                int boja;
                                Color c;
                                string nazivSmene;
                                int pkIdSmena;

                                EpSatiUtil.EpSmena es;
                                sifraSmene = Convert.ToInt32(dr["Sifra_Stat_Stav"]);
                                odSata = Convert.ToInt32(dr["Od"]);
                                doSata = Convert.ToInt32(dr["Do"]);
                                boja = Convert.ToInt32(dr["Boja"]);
                                // Boja is a packed 32-bit ARGB value, so its top byte is the
                                // alpha. A stored value with alpha 0 gives a fully transparent
                                // colour.
                                c = Color.FromArgb(boja);
                                nazivSmene = dr["naziv_stavke"].ToString();
                                pkIdSmena = Convert.ToInt32(dr["Pk_Id"]);

                                es = new EpSmena(sifraSmene,nazivSmene, odSata, doSata, c, pkIdSmena);
                                // The row goes through Add, so each shift is stamped with its
                                // position and the day bounds follow the last row read.
                                this.Add(es);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        #endregion class EpSmene

        #region class EpSmena

        /// <summary>
        /// One shift: its code, name, start and end hour, display colour and database key, plus a
        /// table of the hours it covers that is built in the constructor.
        /// </summary>
        public class EpSmena
        {
            #region fields

            int xSifraSmene = 0;
            int xOdSata = 0;
            int xDoSata = 0;
            Color xOznaciBojom = Color.Transparent;
            int xSelektovanaSmena = 0;
            string xNazivSmene = string.Empty;
            /// <summary>
            /// Maps the key "Sat" + hour to the hour as an int, e.g. "Sat22" -&gt; 22. It is filled
            /// once, in the constructor.
            /// </summary>
            Hashtable xSatiSmene = null;
            int xPkIdSmena = 0; // Zato sto svaka smena treba da ima PkId
            #endregion fields

            #region ctor

            public EpSmena(int sifraSmene, string naziv, int odSata, int doSata, Color oznaciBojom, int pkIdSmena)
            {
                xSifraSmene = sifraSmene;
                xOdSata = odSata;
                xDoSata = doSata;
                xOznaciBojom = oznaciBojom;
                xNazivSmene = naziv;
                xPkIdSmena = pkIdSmena;

                int brojSatiUSmeni = 0;
                string sat = "Sat";

                // An end hour lower than the start hour means the shift crosses midnight. Example,
                // 22 to 6: 24 - 22 + (6 + 1) = 9 hours, with keys Sat22 and Sat23, then Sat0
                // through Sat6.
                if (xDoSata < xOdSata)
                {
                    brojSatiUSmeni = 24 - xOdSata + (xDoSata + 1); // ovde +1 jer se uracunava i sat vreme

                    xSatiSmene = new Hashtable(brojSatiUSmeni);
                    for (int i = xOdSata; i <= 23; ++i)
                    {
                        string key = sat + i.ToString();
                        xSatiSmene.Add(key, i);
                    }

                    for (int i = 0; i <= xDoSata; ++i)
                    {
                        string key = sat + i.ToString();
                        xSatiSmene.Add(key, i);
                    }
                }
                else
                {
                    // A same-day shift with both ends included: 8 to 15 gives 15 - 8 + 1 = 8
                    // hours, Sat8 through Sat15. Equal start and end hours give a single hour.
                    brojSatiUSmeni = xDoSata - xOdSata + 1; // ovde +1 jer se uracunava i sat vreme

                    xSatiSmene = new Hashtable(brojSatiUSmeni);
                    for (int i = xOdSata; i <= xDoSata; ++i)
                    {
                        string key = sat + i.ToString();
                        xSatiSmene.Add(key, i);
                    }
                }
            }

            #endregion ctor

            #region properties

            public int SifraSmene
            {
                get { return xSifraSmene; }
            }

            public string NazivSmene
            {
                get { return xNazivSmene; }
            }

            public int OdSata
            {
                get { return xOdSata; }
            }

            public int DoSata
            {
                get { return xDoSata; }
            }

            public Color OznaciBojom
            {
                get { return xOznaciBojom; }
            }

            /// <summary>
            /// A position index assigned by EpSmene.Add or Insert, not a value read from the
            /// database.
            /// </summary>
            public int SelektovanaSmena
            {
                get { return xSelektovanaSmena; }
                set { xSelektovanaSmena = value; }
            }

            /// <summary>
            /// Returns the shift's own table, so a caller that changes it changes this shift's hour
            /// set.
            /// </summary>
            public Hashtable SatiSmene
            {
                get { return xSatiSmene; }
            }

            public int PkIdSmena
            {
                get { return xPkIdSmena; }
            }

            #endregion properties
        }

        #endregion class EpSmena

        #region class EpNeradniDani

        /// <summary><see cref="AltaZo.Misc.EpEvidencijaRada.EpNeradniDani">class EpNeradniDani</see></summary>
        public class EpNeradniDani : EpBaseCollection
        {
            /// <summary>
            /// Builds the collection from raw rows and keeps only those whose Fk_St_147 is 617. A
            /// null row collection, a missing column or an unconvertible value is swallowed by the
            /// empty catch, leaving the days added before the failure.
            /// </summary>
            public EpNeradniDani(DataRowCollection drc)
            {
                try
                {
                    if (drc.Count > 0)
                    {
                        int fkSt147;
                        EpSatiUtil.EpNeradniDan end;
                        foreach (DataRow dr in drc)
                        {
                            fkSt147 = Convert.ToInt32(dr["Fk_St_147"]);
                            //#615	 	Marginalne grupe
                            //#616	 	Stopa poreza i doprinosa
                            //#617	 	Neradni dan u evidenciji rada
                            //#618	 	Posebni kriterijumi za grupu
                            if (fkSt147 == 617)// Neradni dani u evidenciji rada.
                            {
                                end = new EpSatiUtil.EpNeradniDan(dr);
                                this.Add(end);
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            #region methods

            /// <summary>
            /// Stamps the day with its position (Count before adding) and appends it. Dates are not
            /// checked for duplicates, so ImaLiMe finds the first entry with a given date.
            /// </summary>
            public EpSatiUtil.EpNeradniDan Add(EpSatiUtil.EpNeradniDan value)
            {
                value.SelektovaniNeradniDan = this.Count;
                List.Add(value);
                return value;
            }

            public void AddRange(EpSatiUtil.EpNeradniDan[] values)
            {
                foreach (EpSatiUtil.EpNeradniDan e in values)
                {
                    e.SelektovaniNeradniDan = this.Count;
                    Add(e);
                }
            }

            public void Remove(EpSatiUtil.EpNeradniDan value)
            {
                List.Remove(value);
            }

            public void Insert(int index, EpSatiUtil.EpNeradniDan value)
            {
                value.SelektovaniNeradniDan = index;
                List.Insert(index, value);
            }

            public bool Contains(EpSatiUtil.EpNeradniDan value)
            {
                return List.Contains(value);
            }

            /// <summary>
            /// Returns the first day whose Datum equals value exactly, time of day included, or a
            /// boxed false when none matches. The return type is object, so callers must test its
            /// type rather than compare it with null.
            /// </summary>
            public object ImaLiMe(DateTime value)
            {
                object ret = false;
                foreach (EpNeradniDan nd in this)
                {
                    if (nd.Datum == value)
                    {
                        ret = nd;
                        break;
                    }
                }
                return ret;
            }

            public EpSatiUtil.EpNeradniDan this[int index]
            {
                get { return (List[index] as EpSatiUtil.EpNeradniDan); }
            }

            public int IndexOf(EpSatiUtil.EpNeradniDan value)
            {
                return List.IndexOf(value);
            }

            /// <summary>
            /// Fetches details of one day for the active company and language and joins each row as
            /// "naziv [opis]" followed by a newline. When Setuj.pRazvoj is true, or an error
            /// occurs, the text built so far is returned, which may be empty.
            /// </summary>
            public string GetOpisNeradniDan(string IdNeradniDan)
            {
                string neradanDan = string.Empty;
                if (!Setuj.pRazvoj)
                {
                    DataSet ds = null;

                    try
                    {
                        ds = (new BrokerPomocnaSO()).IzvrsiStoredProceduru("GALROMEX", "sp_PageKalendarNeradnihDanaDetalji", new object[] { AktivnoPreduzece.Sifra, AktivanJezik.ID, IdNeradniDan });

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {

                            neradanDan += dr["naziv_stavke"].ToString()+ " [" + dr["opis"].ToString()+"]\n";
                        }
                        
                    }
                    catch 
                    {
                    }
                    finally
                    {
                        // The DataSet is disposed whether the query and loop succeed or fail; the
                        // joined text has already been copied into the string.
                        if (ds != null)
                        {
                            ds.Dispose();
                        }
                    }
                }
                return neradanDan;
            }

            #endregion methods
        }

        #endregion class EpNeradniDani

        #region class EpNeradniDan

        /// <summary><see cref="AltaZo.Misc.EpEvidencijaRada.EpNeradniDan">class EpNeradniDan</see></summary>
        public class EpNeradniDan
        {
            #region fields

            /// <summary>
            /// Defaults used when the row is null or unreadable: key 0, year 0, empty description,
            /// and Datum at DateTime.MaxValue, which ImaLiMe matches only when it is asked for
            /// MaxValue.
            /// </summary>
            int xPkId = 0;
            short xGodina = 0;
            DateTime xDatum = DateTime.MaxValue;
            int xFkSt147 = 0;
            string xOpis = string.Empty;

            int xSelektovaniNeradniDan = 0;
            #endregion fields

            #region ctor

            /// <summary>
            /// Fields are reset and then read in order. If a conversion fails, the catch leaves the
            /// earlier fields filled and the later ones at their defaults. Fk_st_147 differs in
            /// case from the collection's Fk_St_147, and DataRow name lookup resolves it
            /// case-insensitively when no two columns differ only by case.
            /// </summary>
            public EpNeradniDan(DataRow dr)
            {
                xPkId = 0;
                xGodina = 0;
                xDatum = DateTime.MaxValue;
                xFkSt147 = 0;
                xOpis = string.Empty;
                try
                {
                    if (dr != null)
                    {
                        xPkId = Convert.ToInt32(dr["Pk_Id"]);
                        xGodina = Convert.ToInt16(dr["Godina"]);
                        xDatum = Convert.ToDateTime(dr["Datum"]);
                        xFkSt147 = Convert.ToInt32(dr["Fk_st_147"]);
                        xOpis = dr["Opis"].ToString();
                    }
                }
                catch
                {
                }
            }

            #endregion ctor

            #region properties

            public int PkId
            {
                get { return xPkId; }
            }

            public short Godina
            {
                get { return xGodina; }
            }

            public DateTime Datum
            {
                get { return xDatum; }
            }

            public int FkSt147
            {
                get { return xFkSt147; }
            }

            public string Opis
            {
                get { return xOpis; }
            }

            /// <summary>
            /// A position index set by EpNeradniDani.Add or Insert.
            /// </summary>
            public int SelektovaniNeradniDan
            {
                get { return xSelektovaniNeradniDan; }
                set { xSelektovaniNeradniDan = value; }
            }

            #endregion properties
        }

        #endregion class EpNeradniDan

        #region EpInsUpdCollection - kolekcija svih ostalih slogova u koloni

        /// <summary><see cref="AltaZo.Misc.EpEvidencijaRada.EpInsUpdCollection">class EpInsUpdCollection</see></summary>
        public class EpInsUpdCollection : EpBaseCollection
        {
            #region methods

            /// <summary>
            /// Plain typed wrapper over the base List. Unlike the shift and non-working-day
            /// collections, it stamps no index and keeps no derived state.
            /// </summary>
            public EpSatiUtil.EpInsUpdSlog Add(EpSatiUtil.EpInsUpdSlog value)
            {
                List.Add(value);
                return value;
            }

            public void AddRange(EpSatiUtil.EpInsUpdSlog[] values)
            {
                foreach (EpSatiUtil.EpInsUpdSlog e in values)
                {
                    Add(e);
                }
            }

            public void Remove(EpSatiUtil.EpInsUpdSlog value)
            {
                List.Remove(value);
            }

            public void Insert(int index, EpSatiUtil.EpInsUpdSlog value)
            {
                List.Insert(index, value);
            }

            public bool Contains(EpSatiUtil.EpInsUpdSlog value)
            {
                return List.Contains(value);
            }

            public EpSatiUtil.EpInsUpdSlog this[int index]
            {
                get { return (List[index] as EpSatiUtil.EpInsUpdSlog); }
            }

            public int IndexOf(EpSatiUtil.EpInsUpdSlog value)
            {
                return List.IndexOf(value);
            }
            #endregion methods
        }

        #endregion EpInsUpdCollection - kolekcija svih ostalih slogova u koloni

        #region EpInsUpdSlog - docne

        /// <summary><see cref="AltaZo.Misc.EpEvidencijaRada.EpInsUpdSlog">class EpInsUpdSlog</see></summary>
        public class EpInsUpdSlog
        {
            #region fields

            /// <summary>
            /// Time helpers that decode the stored hhmm start and end. They keep the minutes and
            /// the full DateTime, which RadniSatOd and RadniSatDo drop.
            /// </summary>
            EpFormatRadniSatToTime xRadniSat2TimeOd;
            EpFormatRadniSatToTime xRadniSat2TimeDo;

            int xFkPlanRada = 0;
            int xFkRadnik = 0;
            int xFkSt60 = 0;
            int xSifra_Fk_St_60 = 0;
            string xNaziv_Fk_St_60 = string.Empty;
            DateTime xDatumOd = DateTime.MinValue;
            DateTime xDatumDo = DateTime.MinValue;
            /// <summary>
            /// Whole hours only, copied from the helpers' Sati after decoding. A stored 1730 gives
            /// 17 here, while the 30 minutes stay in RadniSat2TimeOd.
            /// </summary>
            int xRadniSatOd = 0;
            int xRadniSatDo = 0;
            int xPkIdVrsteRada = 0;
            int xSifra_VrstaRada = 0;
            string xNaziv_VrstaRada = string.Empty;
            Color xColor_VrstaRada = Color.Ivory;
            DateTime xRadniDan = DateTime.MinValue;

            int xFk_St_204 = 0;
            int xFkPlanRadaRadnika = 0;

            #endregion fields

            #region ctor

            /// <summary>
            /// An empty record: every key is 0, dates are DateTime.MinValue and the colour is
            /// Ivory, ready to be filled through the setters. The time helpers hold 00:00 on the
            /// minimal date.
            /// </summary>
            public EpInsUpdSlog()
            {
                xRadniSat2TimeOd = new EpFormatRadniSatToTime();
                xRadniSat2TimeDo = new EpFormatRadniSatToTime();

                xFkPlanRada = 0;
                xFkRadnik = 0;
                xFkSt60 = 0;
                xSifra_Fk_St_60 = 0;
                xNaziv_Fk_St_60 = string.Empty;
                xDatumOd = DateTime.MinValue;
                xDatumDo = DateTime.MinValue;
                xRadniSatOd = 0;
                xRadniSatDo = 0;
                xPkIdVrsteRada = 0;
                xSifra_VrstaRada = 0;
                xNaziv_VrstaRada = string.Empty;
                xColor_VrstaRada = Color.Ivory;
                xRadniDan = DateTime.MinValue;

                xFk_St_204 = 0;
                xFkPlanRadaRadnika = 0;
            }

            /// <summary>
            /// Starts from the same defaults as the parameterless constructor, then reads the row.
            /// On a failure the message is shown in a message box; fields read before the failing
            /// column keep their values and later ones stay at their defaults.
            /// </summary>
            public EpInsUpdSlog(DataRow dr)
            {
                xRadniSat2TimeOd = new EpFormatRadniSatToTime();
                xRadniSat2TimeDo = new EpFormatRadniSatToTime();

                xFkPlanRada = 0;
                xFkRadnik = 0;
                xFkSt60 = 0;
                xSifra_Fk_St_60 = 0;
                xNaziv_Fk_St_60 = string.Empty;
                xDatumOd = DateTime.MinValue;
                xDatumDo = DateTime.MinValue;
                xRadniSatOd = 0;
                xRadniSatDo = 0;
                xPkIdVrsteRada = 0;
                xSifra_VrstaRada = 0;
                xNaziv_VrstaRada = string.Empty;
                xColor_VrstaRada = Color.Ivory;
                xRadniDan = DateTime.MinValue;

                xFk_St_204 = 0;
                xFkPlanRadaRadnika = 0;

                try
                {
                    if (dr != null)
                    {
                        xFkPlanRada = Convert.ToInt32(dr["FkPlanRada"]);
                        xFkRadnik = Convert.ToInt32(dr["FkRadnik"]);
                        xFkSt60 = Convert.ToInt32(dr["Fk_St_60"]);
                        xSifra_Fk_St_60 = Convert.ToInt32(dr["Sifra_Fk_St_60"]);
                        xNaziv_Fk_St_60 = dr["Naziv_Fk_St_60"].ToString();
                        xDatumOd = Convert.ToDateTime(dr["DatumOd"]);
                        xDatumDo = Convert.ToDateTime(dr["DatumDo"]);
                        xPkIdVrsteRada = Convert.ToInt32(dr["Fk_VrstaRada"]);
                        xSifra_VrstaRada = Convert.ToInt32(dr["Sifra_VrstaRada"]);
                        xNaziv_VrstaRada = dr["Naziv_VrstaRada"].ToString();
                        // A direct cast, not Convert, so the column must hold a boxed Int32. Any
                        // other type, including DBNull, throws and ends the row read in the catch.
                        xColor_VrstaRada = Color.FromArgb((int)dr["Color_VrstaRada"]);
                        xRadniDan = Convert.ToDateTime(dr["RadniDan"]); // VAZNO

                        xFkPlanRadaRadnika = Convert.ToInt32(dr["Id"]);
                        xFk_St_204 = Convert.ToInt32(dr["Fk_St_204"]);

                        // RadniDan must already be read here, because it supplies the calendar
                        // date of both DateTimes; read any later, they would be built on
                        // DateTime.MinValue. Each time is an hhmm short, so 845 means 8 h 45 min.
                        // An hour above 23 or a minute above 59 makes SetRadniSat2Time throw into
                        // this catch.
                        xRadniSat2TimeOd.SetRadniSat2Time(Convert.ToInt16(dr["RadniSatOd"]), xRadniDan);
                        xRadniSatOd = xRadniSat2TimeOd.Sati;

                        xRadniSat2TimeDo.SetRadniSat2Time(Convert.ToInt16(dr["RadniSatDo"]), xRadniDan);
                        xRadniSatDo = xRadniSat2TimeDo.Sati;

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            #endregion ctor

            #region properties

            public int FkPlanRada
            {
                get { return xFkPlanRada; }
                set { xFkPlanRada = value; }
            }

            public int FkRadnik
            {
                get { return xFkRadnik; }
                set { xFkRadnik = value; }
            }

            public int FkSt60
            {
                get { return xFkSt60; }
                set { xFkSt60 = value; }
            }

            public int Sifra_Fk_St_60
            {
                get { return xSifra_Fk_St_60; }
                set { xSifra_Fk_St_60 = value; }
            }

            public string Naziv_Fk_St_60
            {
                get { return xNaziv_Fk_St_60; }
                set { xNaziv_Fk_St_60 = value; }
            }

            public DateTime DatumOd
            {
                get { return xDatumOd; }
                set { xDatumOd = value; }
            }

            public DateTime DatumDo
            {
                get { return xDatumDo; }
                set { xDatumDo = value; }
            }

            public int RadniSatOd
            {
                get { return xRadniSatOd; }
                set { xRadniSatOd = value; }
            }

            public int RadniSatDo
            {
                get { return xRadniSatDo; }
                set { xRadniSatDo = value; }
            }

            public int PkIdVrsteRada
            {
                get { return xPkIdVrsteRada; }
                set { xPkIdVrsteRada = value; }
            }

            public int Sifra_VrstaRada
            {
                get { return xSifra_VrstaRada; }
                set { xSifra_VrstaRada = value; }
            }

            public string Naziv_VrstaRada
            {
                get { return xNaziv_VrstaRada; }
                set { xNaziv_VrstaRada = value; }
            }

            public Color Color_VrstaRada
            {
                get { return xColor_VrstaRada; }
                set { xColor_VrstaRada = value; }
            }

            public DateTime RadniDan
            {
                get { return xRadniDan; }
                set { xRadniDan = value; }
            }

            public int FkPlanRadaRadnika
            {
                get { return xFkPlanRadaRadnika; }
                set { xFkPlanRadaRadnika = value; }
            }

            public int Fk_St_204
            {
                get { return xFk_St_204; }
                set { xFk_St_204 = value; }
            }

            /// <summary>
            /// Returns the helper itself, so a caller can change its minutes through
            /// SetRadniSatMinut. Doing so does not update RadniSatOd.
            /// </summary>
            public EpFormatRadniSatToTime RadniSat2TimeOd
            {
                get { return xRadniSat2TimeOd; }
            }

            public EpFormatRadniSatToTime RadniSat2TimeDo
            {
                get { return xRadniSat2TimeDo; }
            }

            #endregion properties

        }

        #endregion EpInsUpdSlog - docne

        #region class EpFunkcije

        /// <summary>
        /// Stateless holder for the window-message filter, reached through the static EpFn.
        /// </summary>
        public class EpFunkcije
        {
            public EpFunkcije()
            {
            }

            //Funkcija vraca true ukoliko je potrebno zavrsiti pristigli event.
            public bool EpWndProc(ref Message m, bool FrmControlMode)
            {
                // With FrmControlMode set, message 0x7 and every mouse message from 0x200 to 0x20A
                // return false; with it cleared, every message returns true. Example: 0x201 gives
                // false in control mode and true otherwise.
                if ((m.Msg == 0x7) && (FrmControlMode))
                {
                    return false;
                }
                switch (m.Msg)
                {

                    case 0x200: // WM_MOUSEFIRST
                    case 0x201: // WM_LBUTTONDOWN
                    case 0x202: // WM_LBUTTONUP
                    case 0x203: // WM_LBUTTONDBLCLK
                    case 0x204: // WM_RBUTTONDOWN
                    case 0x205: // WM_RBUTTONUP
                    case 0x206: // WM_RBUTTONDBLCLK
                    case 0x207: // WM_MBUTTONDOWN
                    case 0x208: // WM_MBUTTONUP
                    case 0x209: // WM_MBUTTONDBLCLK
                    case 0x20A: // WM_MOUSEWHEEL
                        if (FrmControlMode) return false;
                        return true;
                }
                return true;
            }

        }
        #endregion

        #region class EpFormatRadniSatToTime

        /// <summary><see cref="AltaZo.Misc.EpEvidencijaRada.EpFormatRadniSatToTime">class EpFormatRadniSatToTime</see></summary>
        public class EpFormatRadniSatToTime
        {
            #region fields

            /// <summary>
            /// Every setter keeps the hours, minutes, formatted text, DateTime and hhmm short in
            /// step. xSada supplies only the date part.
            /// </summary>
            int xSati = 0;
            int xMinuti = 0;
            string xVremeAsString = string.Empty.ToString(Globalizacija.DateInf);
            DateTime xVremeAsDateTime = DateTime.MinValue;
            short xVremeAsShort = 0;
            DateTime xSada = DateTime.MinValue;

            #endregion fields

            #region ctor

            /// <summary>
            /// Starts at DateTime.MinValue, 00:00, with the text formatted by Globalizacija's time
            /// format and culture, and a short of 0.
            /// </summary>
            public EpFormatRadniSatToTime()
            {
                xVremeAsDateTime = DateTime.MinValue;
                xVremeAsString = xVremeAsDateTime.ToString(Globalizacija.VremeString, Globalizacija.DateInf);

                xVremeAsShort = GetShortFromTime();
            }

            #endregion ctor

            #region methods

            #region setters

            /// <summary>
            /// Changes only the minutes and rebuilds the other views on the stored date and hour.
            /// Values outside 0 to 59 are ignored without error. Called before any
            /// SetRadniSat2Time, it builds on 1 January of year 1.
            /// </summary>
            public void SetRadniSatMinut(int minut)
            {
                if (minut >= 0 && minut <= 59)
                {
                    xMinuti = minut;
                    xVremeAsDateTime = new DateTime(xSada.Year, xSada.Month, xSada.Day, xSati, xMinuti, 0);
                    xVremeAsString = xVremeAsDateTime.ToString(Globalizacija.VremeString, Globalizacija.DateInf);
                    xVremeAsShort = GetShortFromTime();
                }
            }

            /// <summary>
            /// Decodes hhmm: 1730 / 100 gives 17 hours and 1730 - 1700 gives 30 minutes. The
            /// DateTime is built outside the try, so an out-of-range value such as 2460 throws
            /// ArgumentOutOfRangeException to the caller, after xSati and xMinuti have already
            /// changed.
            /// </summary>
            public void SetRadniSat2Time(short shortTime, DateTime radniDan)
            {
                try
                {
                    int oTime = Convert.ToInt32(shortTime);

                    xSati = oTime / 100;
                    xMinuti = oTime - (xSati * 100);
                    xSada = radniDan;
                }
                catch
                {
                }
                xVremeAsDateTime = new DateTime(xSada.Year, xSada.Month, xSada.Day, xSati, xMinuti, 0);
                xVremeAsString = xVremeAsDateTime.ToString(Globalizacija.VremeString, Globalizacija.DateInf);

                xVremeAsShort = GetShortFromTime();

            }

            /// <summary>
            /// Works like the hhmm overload but takes the hour and minute separately, with the same
            /// exception path for invalid values. Only the date part of radniDan is used.
            /// </summary>
            public void SetRadniSat2Time(int radniSat, int radniMinut, DateTime radniDan)
            {
                try
                {
                    xSati = radniSat;

                    xMinuti = radniMinut;
                    xSada = radniDan;
                }
                catch
                {
                }
                xVremeAsDateTime = new DateTime(xSada.Year, xSada.Month, xSada.Day, xSati, xMinuti, 0);
                xVremeAsString = xVremeAsDateTime.ToString(Globalizacija.VremeString, Globalizacija.DateInf);

                xVremeAsShort = GetShortFromTime();
            }

            #endregion setters

            /// <summary>
            /// Packs the hours and minutes back into hhmm, so 8:05 gives 805. A total outside the
            /// short range makes Convert.ToInt16 throw OverflowException, and the result is then 0.
            /// </summary>
            private short GetShortFromTime()
            {
                short ret = 0;

                try
                {
                    int tempCisto = (xSati * 100) + xMinuti;

                    ret = Convert.ToInt16(tempCisto);
                }
                catch
                {
                    ret = 0;
                }

                return ret;
            }

            #endregion methods

            #region properties

            public int Sati
            {
                get { return xSati; }
            }

            public int Minuti
            {
                get { return xMinuti; }
            }

            public string VremeAsString
            {
                get { return xVremeAsString; }
            }

            public DateTime VremeAsDateTime
            {
                get { return xVremeAsDateTime; }
            }

            public short VremeAsShort
            {
                get { return xVremeAsShort; }
            }

            #endregion properties
        }

        #endregion class EpFormatRadniSatToTime

        #region class StariParametriPlan

        /// <summary><see cref="AltaZo.Misc.EpEvidencijaRada.StariParametriPlan">class StariParametriPlan</see></summary>
        public class StariParametriPlan
        {
            #region fields

            /// <summary>
            /// Snapshot of the company code, language ID, worker, plan and Fk_St_204 keys. All
            /// start at 0, and the properties are read-only, so only SetParametriPlan changes them.
            /// </summary>
            long xAktivnoPreduzeceSifra = 0;
            long xAktivanJezikID = 0;
            int xAktivanFkRadnik = 0;
            int xAktivanFkPlanRada = 0;
            int xAktivanFk_St_204 = 0;

            #endregion fields

            #region ctor

            public StariParametriPlan()
            {
                SetParametriPlan();
            }

            #endregion ctor

            #region methods

            /// <summary>
            /// Sets every stored key to 0. The constructor calls it, so a new instance holds zeros.
            /// </summary>
            public void SetParametriPlan()
            {
                xAktivnoPreduzeceSifra = 0;
                xAktivanJezikID = 0;
                xAktivanFkRadnik = 0;
                xAktivanFkPlanRada = 0;
                xAktivanFk_St_204 = 0;
            }

            /// <summary>
            /// Sets all five keys to 0, then copies in the five arguments.
            /// </summary>
            public void SetParametriPlan(long aktivnoPreduzeceSifra, long aktivanJezikID
                , int aktivanFkRadnik, int aktivanFkPlanRada, int aktivanFk_St_204)
            {
                xAktivnoPreduzeceSifra = 0;
                xAktivanJezikID = 0;
                xAktivanFkRadnik = 0;
                xAktivanFkPlanRada = 0;
                xAktivanFk_St_204 = 0;

                try
                {
                    xAktivnoPreduzeceSifra = aktivnoPreduzeceSifra;
                    xAktivanJezikID = aktivanJezikID;
                    xAktivanFkRadnik = aktivanFkRadnik;
                    xAktivanFkPlanRada = aktivanFkPlanRada;
                    xAktivanFk_St_204 = aktivanFk_St_204;
                }
                catch
                {
                }
            }

            #endregion methods

            #region properties

            public long AktivnoPreduzeceSifra
            {
                get { return xAktivnoPreduzeceSifra; }
            }

            public long AktivanJezikID
            {
                get { return xAktivanJezikID; }
            }

            public int AktivanFkRadnik
            {
                get { return xAktivanFkRadnik; }
            }

            public int AktivanFkPlanRada
            {
                get { return xAktivanFkPlanRada; }
            }

            public int AktivanFk_St_204
            {
                get { return xAktivanFk_St_204; }
            }

            #endregion properties
        }

        #endregion class StariParametriPlan

    }//end EpSatiUtil class

}//end AltaZo namespace
