/*
 * Loads the items of a static lookup table from the database into a typed collection, and lets
 * callers look items up by key or read the table's name. Each loader calls a stored procedure with
 * the active company and main language from Setuj. It takes the table name from the first row of
 * result table 1 and turns every row of result table 0 into an EpStaticnaStavka. Adding through
 * the collection stamps each item's SelektovanaStavka with its position, so items keep the order
 * the procedure, or the sort, gave them. Query errors and exceptions while mapping are swallowed,
 * so callers get an empty or partly filled collection rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BazneKlase;
using AltaZo.Kalkulacija;

namespace AltaZo.Base.Kolekcije
{
    /// <summary>
    /// Typed wrapper over EpBaseCollection's List; the new members hide the base ones so that items
    /// go in and come out as EpStaticnaStavka.
    /// </summary>
    public class EpStStCollection : EpBaseCollection
    {
        /// <summary>
        /// Sets SelektovanaStavka to the count before the append, which is the item's zero-based
        /// position: on a collection of 3 items the new one gets 3. The same object is returned so
        /// callers can keep using it.
        /// </summary>
        public new EpStaticnaStavka Add(EpStaticnaStavka value)
        {
            value.SelektovanaStavka = Count;
            List.Add(value);
            return value;
        }

        /// <summary>
        /// Each value goes through Add, so an array added to an empty collection gets
        /// SelektovanaStavka 0, 1, 2 in array order. A null array throws before anything is added,
        /// and a null element throws after the elements before it were added.
        /// </summary>
        public new void AddRange(EpStaticnaStavka[] values)
        {
            foreach (EpStaticnaStavka value in values)
            {
                value.SelektovanaStavka = Count;
                Add(value);
            }
        }

        public void Remove(EpStaticnaStavka value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// The inserted item takes index as its SelektovanaStavka; index must lie between 0 and
        /// Count or the list throws.
        /// </summary>
        public void Insert(int index, EpStaticnaStavka value)
        {
            value.SelektovanaStavka = index;
            List.Insert(index, value);
        }

        public bool Contains(EpStaticnaStavka value)
        {
            return (List.Contains(value));
        }

        /// <summary>
        /// Read-only; the as cast yields null rather than throwing for an element that is not an
        /// EpStaticnaStavka, while an out-of-range index throws.
        /// </summary>
        public new EpStaticnaStavka this[int index]
        {
            get { return List[index] as EpStaticnaStavka; }
        }

        public int IndexOf(EpStaticnaStavka value)
        {
            return (List.IndexOf(value));
        }

        /// <summary>
        /// Every item filled by the loaders below carries the same table name, so reading it from
        /// the first item is enough. On an empty collection this[0] throws and the catch leaves the
        /// result as an empty string.
        /// </summary>
        public string GetNazivStaticneTabele()
        {
            string s = "";
            try
            {
                if (Count > 0) { }
                s = this[0].Naziv_Staticne_tabele;
            }
            catch
            { }

            return s;
        }

        /// <summary>
        /// Linear scan by Fk_stat_Stavke that does not stop at a match, so with duplicate keys the
        /// last matching item wins. When nothing matches, a new default EpStaticnaStavka is
        /// returned instead of null, so a null test on the result never detects a miss.
        /// </summary>
        public EpStaticnaStavka GetStavkaByID(int fk_staticne_stavke)
        {
            EpStaticnaStavka ss = new EpStaticnaStavka();
            foreach (EpStaticnaStavka ep in this)
            {
                if (ep.Fk_stat_Stavke == fk_staticne_stavke)
                {
                    ss = ep;
                }
            }
            return ss;
        }
    }

    /// <summary>
    /// Static loaders that differ only in the stored procedure they call, the parameters they pass
    /// and, for one of them, the row order; the row-to-item mapping is the same in each.
    /// </summary>
    public class DajStaticneStavke
    {
        /// <summary>
        /// Reads the items of the static table whose code is SifraStaticneTabele, in the row order
        /// the procedure returns.
        /// </summary>
        public static EpStStCollection Napuni(int SifraStaticneTabele)
        {
            EpStStCollection epSt = new EpStStCollection();
            // Company and language are taken from Setuj at call time, not from the caller.
            DataClient dc = new DataClient(Setuj.pConnectionString);
            dc.Type = CommandType.StoredProcedure;
            dc.Text = "sp_VratiStaticneStavkeJezik";
            dc.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece;
            dc.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Setuj.pGlavniJezik;
            dc.Parameters.Add("@sifra", SqlDbType.Int).Value = SifraStaticneTabele.ToString();
            AltaZo.Kalkulacija.DataSet ds = dc.ExecuteQuery();
            // When the query reports an error or returns no data set, the else branch returns the
            // empty collection without any message.
            if (!ds.IsError && ds.Object != null)
            {
                System.Data.DataSet Ds = (System.Data.DataSet)ds.Object; ;
                ((System.Data.DataSet)ds.Object).Dispose();
                try
                {
                    string Naziv_tab = string.Empty;
                    // Ds.Tables[1] throws when the procedure returns fewer than two result tables,
                    // and the catch below then returns the collection empty. Table 1 only supplies
                    // the table name, taken from its first row.
                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            Naziv_tab = Ds.Tables[1].Rows[0]["Naziv_stat_tab"].ToString();
                        }
                    }
                    if (Ds.Tables[1] != null)
                    {
                        // Rows of table 0 are mapped only when table 1 has at least one row, so
                        // without a table-name row no items are loaded at all.
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            foreach (DataRow dr in Ds.Tables[0].Rows)
                            {
                                EpStaticnaStavka epSs = new EpStaticnaStavka();
                                // Numeric columns go through the text form of the cell into
                                // meConvert2Int32; text columns use ToString, which gives an empty
                                // string for DBNull.
                                epSs.Fk_stat_tab = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_tab"].ToString());
                                epSs.Fk_stat_Stavke = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_Stavke"].ToString());
                                epSs.Pk_id = Kalkulacija.Util.meConvert2Int32(dr["Pk_id"].ToString());
                                // Every item gets the same table name read once above, which is
                                // what GetNazivStaticneTabele relies on.
                                epSs.Naziv_Staticne_tabele = Naziv_tab;
                                epSs.Naziv_Stavke = dr["Naziv_Stavke"].ToString();
                                epSs.Opis_Stavke = dr["Opis_Stavke"].ToString();
                                epSs.Parametar_Stavke = dr["Parametar_Stavke"].ToString();
                                epSs.Parametar_Stavke1 = dr["Parametar_Stavke1"].ToString();
                                epSs.Parametar_Stavke2 = dr["Parametar_Stavke2"].ToString();
                                epSs.Parametar_Stavke3 = dr["Parametar_Stavke3"].ToString();
                                epSs.Parametar_Stavke4 = dr["Parametar_Stavke4"].ToString();
                                epSs.Sifra_stat_Stav = Kalkulacija.Util.meConvert2Int32(dr["Sifra_stat_Stav"].ToString());
                                epSs.Sifra_stat_Stav_alfa = dr["Sifra_stat_Stav_alfa"].ToString();
                                // Add stamps SelektovanaStavka with the row's position in table 0.
                                epSt.Add(epSs);
                            }
                        }
                    }
                }
                catch
                { }
                // The items hold only copied strings and ints, so disposing the data set here does
                // not affect them.
                dc = null;
                Ds.Dispose();
                return epSt;
            }
            else
                return epSt;
        }

        /// <summary>
        /// Same as the single-argument overload, except that Filtrirano = true calls the
        /// _Filtrirano variant of the procedure with the same three parameters; false behaves
        /// exactly like Napuni(SifraStaticneTabele).
        /// </summary>
        public static EpStStCollection Napuni(int SifraStaticneTabele, bool Filtrirano)
        {
            EpStStCollection epSt = new EpStStCollection();
            DataClient dc = new DataClient(Setuj.pConnectionString);
            dc.Type = CommandType.StoredProcedure;
            dc.Text = Filtrirano ? "sp_VratiStaticneStavkeJezik_Filtrirano" : "sp_VratiStaticneStavkeJezik";
            dc.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece;
            dc.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Setuj.pGlavniJezik;
            dc.Parameters.Add("@sifra", SqlDbType.Int).Value = SifraStaticneTabele.ToString();
            AltaZo.Kalkulacija.DataSet ds = dc.ExecuteQuery();
            if (!ds.IsError && ds.Object != null)
            {
                System.Data.DataSet Ds = (System.Data.DataSet)ds.Object; ;
                ((System.Data.DataSet)ds.Object).Dispose();
                try
                {
                    string Naziv_tab = string.Empty;
                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            Naziv_tab = Ds.Tables[1].Rows[0]["Naziv_stat_tab"].ToString();
                        }
                    }
                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            // Same mapping as in Napuni(int); any change to the columns has to be
                            // made in all five loaders.
                            foreach (DataRow dr in Ds.Tables[0].Rows)
                            {
                                EpStaticnaStavka epSs = new EpStaticnaStavka();
                                epSs.Fk_stat_tab = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_tab"].ToString());
                                epSs.Fk_stat_Stavke = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_Stavke"].ToString());
                                epSs.Pk_id = Kalkulacija.Util.meConvert2Int32(dr["Pk_id"].ToString());
                                epSs.Naziv_Staticne_tabele = Naziv_tab;
                                epSs.Naziv_Stavke = dr["Naziv_Stavke"].ToString();
                                epSs.Opis_Stavke = dr["Opis_Stavke"].ToString();
                                epSs.Parametar_Stavke = dr["Parametar_Stavke"].ToString();
                                epSs.Parametar_Stavke1 = dr["Parametar_Stavke1"].ToString();
                                epSs.Parametar_Stavke2 = dr["Parametar_Stavke2"].ToString();
                                epSs.Parametar_Stavke3 = dr["Parametar_Stavke3"].ToString();
                                epSs.Parametar_Stavke4 = dr["Parametar_Stavke4"].ToString();
                                epSs.Sifra_stat_Stav = Kalkulacija.Util.meConvert2Int32(dr["Sifra_stat_Stav"].ToString());
                                epSs.Sifra_stat_Stav_alfa = dr["Sifra_stat_Stav_alfa"].ToString();
                                epSt.Add(epSs);
                            }
                        }
                    }
                }
                catch
                { }
                dc = null;
                Ds.Dispose();
                return epSt;
            }
            else
                return epSt;
        }

        /// <summary>
        /// Besides company, language and table code, this loader passes the current user from
        /// Setuj.pSifraUsera and six caller-supplied values, whose use is decided by the procedure.
        /// The result is mapped exactly as in the other loaders.
        /// </summary>
        public static EpStStCollection Napuni(int SifraStaticneTabele, string paramPoKomKljucu, string paramString, int paramInt, int paramInt1, long paramLong, DateTime paramDatum)
        {
            EpStStCollection epSt = new EpStStCollection();
            DataClient dc = new DataClient(Setuj.pConnectionString);
            dc.Type = CommandType.StoredProcedure;
            dc.Text = "sp_VratiStaticneStavkeJezikCustom";
            dc.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece;
            dc.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Setuj.pGlavniJezik;
            dc.Parameters.Add("@Kor_id", SqlDbType.Int).Value = Setuj.pSifraUsera;
            dc.Parameters.Add("@sifra", SqlDbType.Int).Value = SifraStaticneTabele.ToString();
            dc.Parameters.Add("@PoKomKljucu", SqlDbType.NVarChar).Value = paramPoKomKljucu;
            dc.Parameters.Add("@ParamString", SqlDbType.NVarChar).Value = paramString;
            dc.Parameters.Add("@ParamInt", SqlDbType.Int).Value = paramInt;
            dc.Parameters.Add("@ParamInt1", SqlDbType.Int).Value = paramInt1;
            dc.Parameters.Add("@ParamLong", SqlDbType.BigInt).Value = paramLong;
            dc.Parameters.Add("@ParamDatum", SqlDbType.DateTime).Value = paramDatum;
            AltaZo.Kalkulacija.DataSet ds = dc.ExecuteQuery();
            if (!ds.IsError && ds.Object != null)
            {
                System.Data.DataSet Ds = (System.Data.DataSet)ds.Object; ;
                ((System.Data.DataSet)ds.Object).Dispose();
                try
                {
                    string Naziv_tab = string.Empty;
                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            Naziv_tab = Ds.Tables[1].Rows[0]["Naziv_stat_tab"].ToString();
                        }
                    }
                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            foreach (DataRow dr in Ds.Tables[0].Rows)
                            {
                                EpStaticnaStavka epSs = new EpStaticnaStavka();
                                epSs.Fk_stat_tab = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_tab"].ToString());
                                epSs.Fk_stat_Stavke = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_Stavke"].ToString());
                                epSs.Pk_id = Kalkulacija.Util.meConvert2Int32(dr["Pk_id"].ToString());
                                epSs.Naziv_Staticne_tabele = Naziv_tab;
                                epSs.Naziv_Stavke = dr["Naziv_Stavke"].ToString();
                                epSs.Opis_Stavke = dr["Opis_Stavke"].ToString();
                                epSs.Parametar_Stavke = dr["Parametar_Stavke"].ToString();
                                epSs.Parametar_Stavke1 = dr["Parametar_Stavke1"].ToString();
                                epSs.Parametar_Stavke2 = dr["Parametar_Stavke2"].ToString();
                                epSs.Parametar_Stavke3 = dr["Parametar_Stavke3"].ToString();
                                epSs.Parametar_Stavke4 = dr["Parametar_Stavke4"].ToString();
                                epSs.Sifra_stat_Stav = Kalkulacija.Util.meConvert2Int32(dr["Sifra_stat_Stav"].ToString());
                                epSs.Sifra_stat_Stav_alfa = dr["Sifra_stat_Stav_alfa"].ToString();
                                epSt.Add(epSs);
                            }
                        }
                    }
                }
                catch
                { }

                // As in the other loaders, an exception during mapping leaves the items added so
                // far in the returned collection.
                dc = null;
                Ds.Dispose();
                return epSt;
            }
            else
                return epSt;
        }

        /// <summary>
        /// Calls sp_GetStaticneStavkeJezikSaKonfiguracijom with the same three parameters as
        /// Napuni(int) and maps its result the same way; which items come back is decided by that
        /// procedure.
        /// </summary>
        public static EpStStCollection NapuniSamoKonfigurisane(int SifraStaticneTabele)
        {
            EpStStCollection epSt = new EpStStCollection();
            DataClient dc = new DataClient(Setuj.pConnectionString);
            dc.Type = CommandType.StoredProcedure;
            dc.Text = "sp_GetStaticneStavkeJezikSaKonfiguracijom";
            dc.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece;
            dc.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Setuj.pGlavniJezik;
            dc.Parameters.Add("@sifra", SqlDbType.Int).Value = SifraStaticneTabele.ToString();
            AltaZo.Kalkulacija.DataSet ds = dc.ExecuteQuery();
            if (!ds.IsError && ds.Object != null)
            {
                System.Data.DataSet Ds = (System.Data.DataSet)ds.Object; ;
                ((System.Data.DataSet)ds.Object).Dispose();
                try
                {
                    string Naziv_tab = string.Empty;
                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            Naziv_tab = Ds.Tables[1].Rows[0]["Naziv_stat_tab"].ToString();
                        }
                    }
                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            foreach (DataRow dr in Ds.Tables[0].Rows)
                            {
                                EpStaticnaStavka epSs = new EpStaticnaStavka();
                                epSs.Fk_stat_tab = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_tab"].ToString());
                                epSs.Fk_stat_Stavke = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_Stavke"].ToString());
                                epSs.Pk_id = Kalkulacija.Util.meConvert2Int32(dr["Pk_id"].ToString());
                                epSs.Naziv_Staticne_tabele = Naziv_tab;
                                epSs.Naziv_Stavke = dr["Naziv_Stavke"].ToString();
                                epSs.Opis_Stavke = dr["Opis_Stavke"].ToString();
                                epSs.Parametar_Stavke = dr["Parametar_Stavke"].ToString();
                                epSs.Parametar_Stavke1 = dr["Parametar_Stavke1"].ToString();
                                epSs.Parametar_Stavke2 = dr["Parametar_Stavke2"].ToString();
                                epSs.Parametar_Stavke3 = dr["Parametar_Stavke3"].ToString();
                                epSs.Parametar_Stavke4 = dr["Parametar_Stavke4"].ToString();
                                epSs.Sifra_stat_Stav = Kalkulacija.Util.meConvert2Int32(dr["Sifra_stat_Stav"].ToString());
                                epSs.Sifra_stat_Stav_alfa = dr["Sifra_stat_Stav_alfa"].ToString();
                                epSt.Add(epSs);
                            }
                        }
                    }
                }
                catch
                { }
                
                dc = null;
                Ds.Dispose();
                return epSt;
            }
            else
                return epSt;
        }

        /// <summary>
        /// Same query as Napuni(int), but table 0 is reordered by Naziv_Stavke before mapping, so
        /// SelektovanaStavka follows the sorted order.
        /// </summary>
        public static EpStStCollection NapuniSortPoNazivu(int SifraStaticneTabele)
        {
            EpStStCollection epSt = new EpStStCollection();
            DataClient dc = new DataClient(Setuj.pConnectionString);
            dc.Type = CommandType.StoredProcedure;
            dc.Text = "sp_VratiStaticneStavkeJezik";
            dc.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece;
            dc.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Setuj.pGlavniJezik;
            dc.Parameters.Add("@sifra", SqlDbType.Int).Value = SifraStaticneTabele.ToString();
            AltaZo.Kalkulacija.DataSet ds = dc.ExecuteQuery();
            if (!ds.IsError && ds.Object != null)
            {
                System.Data.DataSet Ds = (System.Data.DataSet)ds.Object; ;
                ((System.Data.DataSet)ds.Object).Dispose();
                try
                {
                    string Naziv_tab = string.Empty;

                    // OrderBy uses the default string comparer, so the order is culture-sensitive
                    // and DBNull names, read as null, sort first. For example, rows Zlato, Avans,
                    // Banka become Avans 0, Banka 1, Zlato 2. CopyToDataTable throws on an empty
                    // table 0, which the catch turns into an empty collection.
                    DataTable sih = (from p in Ds.Tables[0].AsEnumerable()
                                     orderby p.Field<string>("Naziv_Stavke")
                                     select p).CopyToDataTable();

                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            Naziv_tab = Ds.Tables[1].Rows[0]["Naziv_stat_tab"].ToString();
                        }
                    }
                    if (Ds.Tables[1] != null)
                    {
                        if (Ds.Tables[1].Rows.Count > 0)
                        {
                            // The sorted copy is mapped instead of Ds.Tables[0]; the checks on
                            // table 1 still decide whether anything is mapped.
                            foreach (DataRow dr in sih.Rows)
                            {
                                EpStaticnaStavka epSs = new EpStaticnaStavka();
                                epSs.Fk_stat_tab = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_tab"].ToString());
                                epSs.Fk_stat_Stavke = Kalkulacija.Util.meConvert2Int32(dr["Fk_stat_Stavke"].ToString());
                                epSs.Pk_id = Kalkulacija.Util.meConvert2Int32(dr["Pk_id"].ToString());
                                epSs.Naziv_Staticne_tabele = Naziv_tab;
                                epSs.Naziv_Stavke = dr["Naziv_Stavke"].ToString();
                                epSs.Opis_Stavke = dr["Opis_Stavke"].ToString();
                                epSs.Parametar_Stavke = dr["Parametar_Stavke"].ToString();
                                epSs.Parametar_Stavke1 = dr["Parametar_Stavke1"].ToString();
                                epSs.Parametar_Stavke2 = dr["Parametar_Stavke2"].ToString();
                                epSs.Parametar_Stavke3 = dr["Parametar_Stavke3"].ToString();
                                epSs.Parametar_Stavke4 = dr["Parametar_Stavke4"].ToString();
                                epSs.Sifra_stat_Stav = Kalkulacija.Util.meConvert2Int32(dr["Sifra_stat_Stav"].ToString());
                                epSs.Sifra_stat_Stav_alfa = dr["Sifra_stat_Stav_alfa"].ToString();
                                epSt.Add(epSs);
                            }
                        }
                    }
                }
                catch
                { }

                dc = null;
                Ds.Dispose();
                return epSt;
            }
            else
                return epSt;
        }

    }
}
