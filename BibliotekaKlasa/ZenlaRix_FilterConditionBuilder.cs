using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Pop-up filtera kolone: dok je njegov pod-prozor otvoren ne zatvara se na gubitak fokusa.
    /// </summary>
    public interface IZenlaRix_DGV_Sort_Filter
    {
        bool IsPopupOpen { get; }
    }

    /// <summary>
    /// Gradi RowFilter i Sort grida iz stanja filtera kolona i primenjuje ih na izvor podataka.
    /// </summary>
    public static class ZenlaRix_FilterConditionBuilder
    {
        public static EpDataTypes ZenlaRix_GetDataTypeOfFilterString(Type tip, DataGridView dgv, DataGridViewColumn col)
        {
            if (tip == typeof(string) || tip == typeof(char)) return EpDataTypes.String;
            if (tip == typeof(bool)) return EpDataTypes.Bool;
            if (tip == typeof(TimeSpan)) return EpDataTypes.Time;
            if (tip == typeof(Guid)) return EpDataTypes.Guid;
            if (tip == typeof(DateTime))
            {
                // kolona formatirana bez vremena filtrira se po datumu
                string format = col.DefaultCellStyle.Format;
                // "d", or a non-empty format with no hour specifier that is not G or g, filters by
                // date. "dd.MM.yyyy" gives Date; "dd.MM.yyyy HH:mm" and an empty format give
                // DateTime.
                return format == "d" || (format.Length > 0 && format.IndexOf('H') < 0 && format.IndexOf('h') < 0 && format != "G" && format != "g") ? EpDataTypes.Date : EpDataTypes.DateTime;
            }
            if (tip == typeof(int) || tip == typeof(long) || tip == typeof(short) || tip == typeof(byte)) return EpDataTypes.Int;
            if (tip == typeof(decimal) || tip == typeof(double) || tip == typeof(float)) return EpDataTypes.Decimal;
            return EpDataTypes.Other;
        }

        public static void ApplyAllFilters(DataGridView dgv, ZenlaRix_DGV_State gridState)
        {
            List<string> uslovi = new List<string>();
            // The default filter is wrapped in parentheses so that an OR inside it does not bind
            // across the AND with the column conditions.
            if (!string.IsNullOrEmpty(gridState.DefaultFilterString)) uslovi.Add("(" + gridState.DefaultFilterString + ")");
            string sort = gridState.DefaultSortString;
            foreach (ZenlaRix_GridFilterState f in gridState.ColumnFilters)
            {
                string uslov = UslovKolone(f);
                // HasFilter is recomputed on every call from the conditions that are actually
                // built.
                f.HasFilter = uslov.Length > 0;
                if (f.HasFilter) uslovi.Add(uslov);
                // Only one sort column is kept. A later column in ColumnFilters wins, and any
                // column sort replaces DefaultSortString.
                if (f.SortAsc || f.SortDesc) sort = "[" + f.Column.DataPropertyName + "]" + (f.SortAsc ? " ASC" : " DESC");
            }
            // With no conditions the filter is empty, and that removes the previous filter.
            string filter = string.Join(" AND ", uslovi);
            gridState.LastUserFilterString = filter;
            Primeni(dgv, filter, sort);
        }

        /// <summary>
        /// Master-detail: kolone agregata se ne filtriraju (vrednost je ista za sve redove mastera).
        /// </summary>
        public static void ApplyAllFilters_MasterDetail(DataGridView dgv, ZenlaRix_DGV_State gridState)
        {
            foreach (ZenlaRix_GridFilterState f in gridState.ColumnFilters)
            {
                // This changes the stored state: checkbox choices on aggregate columns are dropped
                // for good, while their range and text conditions still apply.
                if (gridState.IsAggregateColumn(f.Column.DataPropertyName)) f.CheckedValues.Clear();
            }
            ApplyAllFilters(dgv, gridState);
        }

        private static void Primeni(DataGridView dgv, string filter, string sort)
        {
            BindingSource bs = dgv.DataSource as BindingSource;
            if (bs != null)
            {
                bs.Filter = filter;
                bs.Sort = sort;
            }
            else
            {
                DataTable dt = dgv.ZenlaRix_GetDataTableFromDataSource();
                // A DataView source keeps its own view; a DataTable or DataSet source uses the
                // table's DefaultView. With neither, nothing is applied.
                DataView dv = dgv.DataSource as DataView ?? dt?.DefaultView;
                if (dv == null) return;
                dv.RowFilter = filter;
                dv.Sort = sort;
            }
            dgv.Invalidate();
        }

        private static string UslovKolone(ZenlaRix_GridFilterState f)
        {
            string kolona = "[" + (string.IsNullOrEmpty(f.InternalColumnName) ? f.Column.DataPropertyName : f.InternalColumnName) + "]";
            List<string> delovi = new List<string>();
            if (f.CheckedValues.Count > 0 || f.AllowNull)
            {
                List<string> vrednosti = new List<string>();
                foreach (object v in f.CheckedValues)
                {
                    // Null checked values are skipped. Nulls match only through AllowNull.
                    if (v == null || v == DBNull.Value) continue;
                    if (f.ValueType == EpDataTypes.Date)
                    {
                        DateTime d = Convert.ToDateTime(v).Date;
                        // A date matches the whole day, >= d 00:00:00 AND < d+1 00:00:00, so rows
                        // with any time on that day pass.
                        vrednosti.Add("(" + kolona + " >= " + Literal(d) + " AND " + kolona + " < " + Literal(d.AddDays(1)) + ")");
                    }
                    else
                        vrednosti.Add(kolona + " = " + Literal(v));
                }
                if (f.AllowNull) vrednosti.Add(kolona + " IS NULL");
                // When every checked value was null and AllowNull is off, the group must match no
                // row rather than vanish.
                if (vrednosti.Count == 0) vrednosti.Add("1 = 0");
                delovi.Add("(" + string.Join(" OR ", vrednosti) + ")");
            }
            if (f.IsRangeActive)
            {
                if (f.RangeFrom != null && f.RangeFrom != DBNull.Value) delovi.Add(kolona + " >= " + Literal(f.RangeFrom));
                if (f.RangeTo != null && f.RangeTo != DBNull.Value) delovi.Add(kolona + " <= " + Literal(f.RangeTo));
            }
            if (f.HasTextFilter && !string.IsNullOrEmpty(f.TextValue))
            {
                // Brackets make *, % and [ literal in LIKE, and ' is doubled. "[" is replaced
                // first so the brackets added for * and % are not escaped again: a*b becomes
                // a[*]b.
                string t = f.TextValue.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                // Non-string columns are converted to text so that LIKE can compare them.
                string tekst = f.ValueType == EpDataTypes.String || f.ValueType == EpDataTypes.Time ? kolona : "CONVERT(" + kolona + ", 'System.String')";
                switch (f.TextMode)
                {
                    case ZenlaRix_Sort_FilterComponentTipFiltriranja.PocinjeSa: delovi.Add(tekst + " LIKE '" + t + "*'"); break;
                    case ZenlaRix_Sort_FilterComponentTipFiltriranja.ZavrsavaSe: delovi.Add(tekst + " LIKE '*" + t + "'"); break;
                    // "=" does not treat wildcards specially, so only the quote is escaped.
                    case ZenlaRix_Sort_FilterComponentTipFiltriranja.Jednako: delovi.Add(tekst + " = '" + f.TextValue.Replace("'", "''") + "'"); break;
                    // Nulls are added explicitly, because NOT LIKE on a null value never matches.
                    case ZenlaRix_Sort_FilterComponentTipFiltriranja.NeSadrzi: delovi.Add("(" + tekst + " IS NULL OR " + tekst + " NOT LIKE '*" + t + "*')"); break;
                    default: delovi.Add(tekst + " LIKE '*" + t + "*'"); break;
                }
            }
            return string.Join(" AND ", delovi);
        }

        private static string Literal(object v)
        {
            // DataColumn expressions read #...# dates in invariant month/day/year form, whatever
            // the current culture.
            if (v is DateTime) return "#" + ((DateTime)v).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (v is bool) return (bool)v ? "true" : "false";
            if (v is string || v is char || v is Guid || v is TimeSpan) return "'" + v.ToString().Replace("'", "''") + "'";
            // Numbers use the invariant culture, so 2.5 is written with a point and is not read as
            // two values.
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Tekstovi poruka filtera (lekseme iz baze).
    /// </summary>
    public static class PorukeFactory
    {
        public static string ZenlaRix_GetTekstPoruke(int idPoruke)
        {
            return BazneKlase.BazneFunkcije.dajTextPoruke(idPoruke.ToString());
        }
    }
}
