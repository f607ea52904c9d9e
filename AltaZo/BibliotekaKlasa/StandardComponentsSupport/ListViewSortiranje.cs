/*
 * Sorts the rows of a WinForms ListView by one column on each call to postaviSortiranje, and marks
 * the sorted column's header with an up or down arrow prefix. The class never touches row data
 * itself. The caller's delegates supply the column's values as an ArrayList, swap two rows and
 * refill the ListView, while index lists given to the constructor say which columns are excluded
 * and whether a column holds strings, ints, shorts or nullable dates. The direction is read from
 * the header's current arrow, so repeated calls on one column alternate. The nested
 * IdentifikacijaReda remembers the selected row's key before sorting and reselects the row with
 * that key afterwards.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace BibliotekaKlasa.StandardComponentsSupport
{
    /// <summary>
    /// Keeps the current sort column and direction in indeks and vrstaSortiranja between calls,
    /// together with the ListView, the delegates and the index lists handed to the constructor.
    /// </summary>
    public class ListViewSortiranje
    {
        
        /// <summary>
        /// Both markers are two characters, an arrow followed by a space, which is why
        /// duzinaPrefiksa is 2 and every prefix check takes exactly the first two characters of a
        /// header.
        /// </summary>
        private const string znaciUzlazno = "▲ ";
        private const string znaciSilazno = "▼ ";
        private const int duzinaPrefiksa = 2;
        /// <summary>
        /// Column used when postaviSortiranje receives a null index; together with the default
        /// direction it is the state before any sort request.
        /// </summary>
        private const int podrIndeksKoloneSort = 1;
        private const VrstaSortiranja podrVrstaSortKolone = VrstaSortiranja.UZLAZNO;

        /// <summary>
        /// These empty lists are replaced by the constructor's arguments. Each must hold boxed int
        /// column indexes, since the lookups unbox every element with (int) and any other element
        /// type throws InvalidCastException.
        /// </summary>
        private ArrayList iskljuceneKolone = new ArrayList();
        private ArrayList koloneString = new ArrayList();
        private ArrayList koloneInteger = new ArrayList();
        private ArrayList koloneShort = new ArrayList();
        private ArrayList koloneDatum = new ArrayList();
        
        /// <summary>
        /// Current sort column and direction; postaviSortiranje overwrites both on each call, while
        /// the setters change them without sorting or touching headers.
        /// </summary>
        private int indeks = podrIndeksKoloneSort;
        private VrstaSortiranja vrstaSortiranja = podrVrstaSortKolone;

        /// <summary>
        /// Its identification list must follow the same row order as the data the delegates swap,
        /// or the reselection after sorting picks the wrong row.
        /// </summary>
        private IdentifikacijaReda identifikacijaReda;
        private System.Windows.Forms.ListView lvTablica;
        
        /// <summary>
        /// Callbacks that keep the data on the caller's side: nadjiKolonuZaSortiranje gives one
        /// column's values in current row order, obrtanjeRedova swaps two rows, and popuniGrid
        /// redraws the ListView from that data.
        /// </summary>
        private ObrtanjeRedova obrtanjeRedova;
        private NadjiKolonuZaSortiranje nadjiKolonuZaSortiranje;
        private PopuniGrid popuniGrid;

        public string getZnaciUzlazno()
        {
            return znaciUzlazno;
        }

        public string getZnaciSilazno()
        {
            return znaciSilazno;
        }

        public int getDuzinaPrefiksa()
        {
            return duzinaPrefiksa;
        }

        public void setIndeks(int indeks)
        {
            this.indeks = indeks;
        }

        public int getIndeks()
        {
            return indeks;
        }

        public void setVrstaSortiranja(VrstaSortiranja vrstaSortiranja)
        {
            this.vrstaSortiranja = vrstaSortiranja;
        }

        public VrstaSortiranja getVrstaSortiranja()
        {
            return vrstaSortiranja;
        }

        /// <summary>
        /// Stores the given references without copying, so later changes the caller makes to these
        /// ArrayLists, such as adding an excluded column, take effect on the next sort. A null list
        /// makes the index lookups throw when they iterate it.
        /// </summary>
        public ListViewSortiranje(System.Windows.Forms.ListView lvTablica, IdentifikacijaReda identifikacijaReda, NadjiKolonuZaSortiranje nadjiKolonuZaSortiranje,
            ObrtanjeRedova obrtanjeRedova, PopuniGrid popuniGrid, ArrayList iskljuceneKolone, ArrayList koloneString, ArrayList koloneInteger, ArrayList koloneShort, ArrayList koloneDatum)
        {
            this.lvTablica = lvTablica;
            this.identifikacijaReda = identifikacijaReda;

            this.nadjiKolonuZaSortiranje = nadjiKolonuZaSortiranje;
            this.obrtanjeRedova = obrtanjeRedova;
            this.popuniGrid = popuniGrid;

            this.iskljuceneKolone = iskljuceneKolone;
            this.koloneString = koloneString;
            this.koloneInteger = koloneInteger;
            this.koloneShort = koloneShort;
            this.koloneDatum = koloneDatum;
        }

        /// <summary>
        /// Sorts by the given column and returns true once rows are reordered and headers updated.
        /// A null index means the default column 1. A NEDEFINISANO direction means ascending for
        /// the default column and, for an explicit column, the opposite of the arrow now on its
        /// header. Returns false without touching rows or headers when the column is excluded or no
        /// direction can be derived.
        /// </summary>
        public bool postaviSortiranje(int? indeksKolone, VrstaSortiranja vrstaSortiranjaKolone)
        {
            // indeks is set before the exclusion check, so even a rejected request leaves it
            // pointing at the rejected column.
            if(indeksKolone == null)
            {
                this.indeks = podrIndeksKoloneSort;
            }
            else
            {
                this.indeks = (int)indeksKolone;
            }

            // Provera ukljuceno/iskljuceno sortiranje
            // Ukoliko je indeks u listi iskljucenih kolona vracam false
            for(int a = 0; a < iskljuceneKolone.Count; a++)
            {
                int iskljucena = (int)iskljuceneKolone[a];

                if(iskljucena == indeks)
                {
                    return false;
                }
            }

            // The index must be a valid column of lvTablica, otherwise the Columns indexer throws.
            string nazivKolone = lvTablica.Columns[indeks].Name;
            string naslovKolone = lvTablica.Columns[indeks].Text;
           
            if(indeksKolone == null)
            {
                // With no column given, the header arrow is ignored, so the default column starts
                // ascending unless a direction is passed.
                if(vrstaSortiranjaKolone == VrstaSortiranja.NEDEFINISANO)
                {
                    this.vrstaSortiranja = VrstaSortiranja.UZLAZNO;
                }
                else
                {
                    this.vrstaSortiranja = vrstaSortiranjaKolone;
                }
            }
            else
            {
                if (vrstaSortiranjaKolone == VrstaSortiranja.NEDEFINISANO)
                {
                    // Toggles from the header: "▲ Naziv" gives SILAZNO, while "▼ Naziv" or a
                    // header without an arrow gives UZLAZNO. A header shorter than two characters
                    // gives NEDEFINISANO, which makes sortiraj return false below.
                    this.vrstaSortiranja = nadjiVrstuSortiranja(naslovKolone);
                }
                else
                {
                    this.vrstaSortiranja = vrstaSortiranjaKolone;
                }
            }

            // Computed from the header as it is before sorting, but written back only after the
            // sort succeeds.
            string noviNaslovKolone = nadjiNoviNaslovKolone(naslovKolone, this.vrstaSortiranja);

            // A column found in none of the type lists yields NEDEFINISANO. sortiraj then leaves
            // the rows in place but still reports success, so the grid is refilled and the arrow
            // updated anyway.
            ListViewSortiranje.VrstaKolone vrstaKol = nadjiVrstuKolone(indeks);
            // Must be the same list whose elements obrtanjeRedova swaps, because every pass of the
            // sort rereads it by position.
            ArrayList kolonaZaSortiranje = nadjiKolonuZaSortiranje(indeks);

            // Only the first selected row is remembered; -1 means no selection, which clears the
            // stored key.
            int redSel = -1;
            if (lvTablica.SelectedIndices != null)
            {
                if (lvTablica.SelectedIndices.Count > 0)
                {
                    // postavljen index selektovanog reda
                    redSel = lvTablica.SelectedIndices[0];
                }
            }

            // Sortiranje
            identifikacijaReda.nadjiIdentifikacijuReda(redSel);
            // The key is captured before sorting, while redSel still points at the selected row.
            // After the swaps and popuniGrid, the row is found again by key, because its position
            // may have changed.
            if (sortiraj(kolonaZaSortiranje, this.vrstaSortiranja, vrstaKol))
            {
                // Osvezavanje tabele
                popuniGrid();
                // Ponovno selektovanje reda
                identifikacijaReda.oznaciRedPremaIdentifikaciji(this.lvTablica);
            }
            else
            {
                // Rows and headers are unchanged here, though the selected row's key has already
                // been stored.
                return false;
            }

            // Azuriranje naslova kolone
            lvTablica.Columns[indeks].Text = noviNaslovKolone;

            // Ciscenje oznaka sortiranja na ostalim kolonama
            pocistiOznakeSortiranja(this.lvTablica, indeks);

            // The arrow prefix is now on this column and stripped from every other one. As a
            // result only this header shows a direction, and another column's next request starts
            // ascending.
            return true;
        }

        /// <summary>
        /// Derives the next direction from the header's arrow: it reverses the current arrow,
        /// treats a missing arrow as ascending, and returns NEDEFINISANO for headers under two
        /// characters. The prefix must match exactly, so a header starting with an arrow but no
        /// space counts as having none.
        /// </summary>
        private VrstaSortiranja nadjiVrstuSortiranja(string naslovKolone)
        {
            VrstaSortiranja vrstaSort = VrstaSortiranja.NEDEFINISANO;

            // Ukoliko nema bar 2 karaktera (dva prefiksa)
            if (naslovKolone.Length < duzinaPrefiksa)
            {
                return vrstaSort;
            }

            string prefiks = naslovKolone.Substring(0, duzinaPrefiksa);

            if(prefiks.CompareTo(znaciUzlazno) == 0)
            {
                vrstaSort = VrstaSortiranja.SILAZNO;
            }
            else if (prefiks.CompareTo(znaciSilazno) == 0)
            {
                vrstaSort = VrstaSortiranja.UZLAZNO;
            }
            else
            {
                vrstaSort = VrstaSortiranja.UZLAZNO;
            }

            return vrstaSort;
        }

        /// <summary>
        /// Replaces any existing arrow with the one for the chosen direction, for example "▲ Naziv"
        /// with SILAZNO becomes "▼ Naziv". Returns the header unchanged when it is shorter than two
        /// characters or for NEDEFINISANO.
        /// </summary>
        private string nadjiNoviNaslovKolone(string naslovKolone, VrstaSortiranja vrstaSortiranja)
        {
            string noviNaslovKolone = naslovKolone;

            // Ukoliko nema bar 2 karaktera (dva prefiksa)
            if (naslovKolone.Length < duzinaPrefiksa)
            {
                return noviNaslovKolone;
            }

            if (vrstaSortiranja == VrstaSortiranja.NEDEFINISANO)
            {
                return noviNaslovKolone;
            }

            string prefiks = naslovKolone.Substring(0, duzinaPrefiksa);
            bool imaPrefiks = false;

            // Same exact two-character test as in nadjiVrstuSortiranja, so only a marker written
            // by this class is replaced.
            if (prefiks.CompareTo(znaciUzlazno) == 0 || prefiks.CompareTo(znaciSilazno) == 0)
            {
                imaPrefiks = true;
            }

            noviNaslovKolone = naslovKolone;

            if (imaPrefiks)
            {
                noviNaslovKolone = noviNaslovKolone.Substring(duzinaPrefiksa);
            }

            if(vrstaSortiranja == VrstaSortiranja.UZLAZNO)
            {
                noviNaslovKolone = znaciUzlazno + noviNaslovKolone;
            }
            else if(vrstaSortiranja == VrstaSortiranja.SILAZNO)
            {
                noviNaslovKolone = znaciSilazno + noviNaslovKolone;
            }

            return noviNaslovKolone;
        }

        /// <summary>
        /// Removes an arrow prefix from every header of the given ListView except the one at
        /// indeksIzuzetak. An index outside the column range, such as -1, strips all of them.
        /// Headers shorter than two characters or without an exact marker are left as they are.
        /// </summary>
        public void pocistiOznakeSortiranja(System.Windows.Forms.ListView tablKompjuteri, int indeksIzuzetak)
        {
            for (int a = 0; a < tablKompjuteri.Columns.Count; a++)
            {
                // Ukoliko je u pitanju izuzeti index preskak
                if (a == indeksIzuzetak)
                {
                    continue;
                }

                string naslov = tablKompjuteri.Columns[a].Text;

                // Ukoliko nema bar 2 karaktera (dva prefiksa)
                if (naslov.Length < duzinaPrefiksa)
                {
                    continue;
                }

                string prefiks = naslov.Substring(0, duzinaPrefiksa);
                bool imaPrefiks = false;

                if (prefiks.CompareTo(znaciUzlazno) == 0 || prefiks.CompareTo(znaciSilazno) == 0)
                {
                    imaPrefiks = true;
                }

                string noviNaslov = naslov;

                if (imaPrefiks)
                {
                    noviNaslov = noviNaslov.Substring(duzinaPrefiksa);
                }

                tablKompjuteri.Columns[a].Text = noviNaslov;
            }
        }       

        /// <summary>
        /// Looks the index up in the string, integer, short and date lists in that order and
        /// returns the first match. An index listed twice therefore gets the earlier list's type,
        /// and one listed nowhere gives NEDEFINISANO.
        /// </summary>
        private VrstaKolone nadjiVrstuKolone(int indeks)
        {
            VrstaKolone vrstaKolone = VrstaKolone.NEDEFINISANO;

            for(int a = 0; a < koloneString.Count; a++)
            {
                int indKol = (int)koloneString[a];

                if(indKol == indeks)
                {
                    vrstaKolone = VrstaKolone.KOLONA_STRING;
                    return vrstaKolone;
                }
            }

            for (int a = 0; a < koloneInteger.Count; a++)
            {
                int indKol = (int)koloneInteger[a];

                if (indKol == indeks)
                {
                    vrstaKolone = VrstaKolone.KOLONA_INTEGER;
                    return vrstaKolone;
                }
            }

            for (int a = 0; a < koloneShort.Count; a++)
            {
                int indKol = (int)koloneShort[a];

                if (indKol == indeks)
                {
                    vrstaKolone = VrstaKolone.KOLONA_SHORT;
                    return vrstaKolone;
                }
            }

            for (int a = 0; a < koloneDatum.Count; a++)
            {
                int indKol = (int)koloneDatum[a];

                if (indKol == indeks)
                {
                    vrstaKolone = VrstaKolone.KOLONA_DATUM;
                    return vrstaKolone;
                }
            }

            return vrstaKolone;
        }

        /// <summary>
        /// Direction of a sort. NEDEFINISANO means "derive from the header" when passed to
        /// postaviSortiranje and "no direction" when returned from nadjiVrstuSortiranja.
        /// </summary>
        public enum VrstaSortiranja { NEDEFINISANO, UZLAZNO, SILAZNO }
        /// <summary>
        /// Dispatches to the sort for the column's type. Returns false only for a NEDEFINISANO
        /// direction; an unknown column type falls through every branch and still returns true.
        /// </summary>
        private bool sortiraj(ArrayList kolonaZaSortiranje, VrstaSortiranja vrstaSortiranja, VrstaKolone vrstaKolone)
        {
            if (vrstaSortiranja == VrstaSortiranja.NEDEFINISANO)
            {
                return false;
            }

            if (vrstaKolone == VrstaKolone.KOLONA_STRING)
            {
                sortirajStringove(kolonaZaSortiranje, vrstaSortiranja);
            }
            else if (vrstaKolone == VrstaKolone.KOLONA_INTEGER)
            {
                sortirajIntegere(kolonaZaSortiranje, vrstaSortiranja);
            }
            else if (vrstaKolone == VrstaKolone.KOLONA_SHORT)
            {
                sortirajShortove(kolonaZaSortiranje, vrstaSortiranja);
            }
            else if (vrstaKolone == VrstaKolone.KOLONA_DATUM)
            {
                sortirajDateTimeove(kolonaZaSortiranje, vrstaSortiranja);
            }

            return true;
        }

        /// <summary>
        /// Exchange sort over positions. For each position a it compares later rows against the
        /// best value so far and swaps through obrtanjeRedova whenever the candidate should come
        /// first, so after pass a the row at a holds the extreme remaining value. Example,
        /// ascending ["c","a","b"] with the list following the swaps: pass 0 swaps 0 and 1 for "a",
        /// pass 1 swaps 1 and 2 for "b", giving ["a","b","c"]. Each element is turned into text by
        /// ToString, so a null element throws.
        /// </summary>
        private void sortirajStringove(ArrayList kolonaZaSortiranje, VrstaSortiranja vrstaSortiranja)
        {
            for (int a = 0; a < kolonaZaSortiranje.Count - 1; a++)
            {
                string stringOsnovni = kolonaZaSortiranje[a].ToString();

                for (int b = a + 1; b < kolonaZaSortiranje.Count; b++)
                {
                    string stringKand = kolonaZaSortiranje[b].ToString();
                    bool razmena = false;

                    if (vrstaSortiranja == VrstaSortiranja.UZLAZNO)
                    {
                        // Both sides are lowercased so case alone never triggers a swap; "Ana" and
                        // "ana" keep their relative order.
                        if (stringKand.ToLower().CompareTo(stringOsnovni.ToLower()) < 0)
                        {
                            razmena = true;
                        }
                    }
                    else if (vrstaSortiranja == VrstaSortiranja.SILAZNO)
                    {
                        if (stringKand.ToLower().CompareTo(stringOsnovni.ToLower()) > 0)
                        {
                            razmena = true;
                        }
                    }

                    if (razmena)
                    {
                        obrtanjeRedova(a, b);
                        // Later candidates are compared with the value now at position a, not with
                        // the one read at the start of the pass.
                        stringOsnovni = stringKand;
                    }
                }
            }
        }

        /// <summary>
        /// Same exchange sort as for strings, with numeric comparison. Every element must be a
        /// boxed int, because unboxing a boxed short or a null with (int) throws, which is why
        /// short columns have their own method. Example, descending [1,3,2]: pass 0 swaps 0 and 1
        /// for 3, pass 1 swaps 1 and 2 for 2, giving [3,2,1].
        /// </summary>
        private void sortirajIntegere(ArrayList kolonaZaSortiranje, VrstaSortiranja vrstaSortiranja)
        {
            for (int a = 0; a < kolonaZaSortiranje.Count - 1; a++)
            {
                int integerOsnovni = (int)kolonaZaSortiranje[a];

                for (int b = a + 1; b < kolonaZaSortiranje.Count; b++)
                {
                    int integerKand = (int)kolonaZaSortiranje[b];
                    bool razmena = false;

                    if (vrstaSortiranja == VrstaSortiranja.UZLAZNO)
                    {
                        if (integerKand < integerOsnovni)
                        {
                            razmena = true;
                        }
                    }
                    else if (vrstaSortiranja == VrstaSortiranja.SILAZNO)
                    {
                        if (integerKand > integerOsnovni)
                        {
                            razmena = true;
                        }
                    }

                    if (razmena)
                    {
                        obrtanjeRedova(a, b);
                        integerOsnovni = integerKand;
                    }
                }
            }
        }

        /// <summary>
        /// Same exchange sort for columns whose elements are boxed shorts; unboxing an int or a
        /// null here throws.
        /// </summary>
        private void sortirajShortove(ArrayList kolonaZaSortiranje, VrstaSortiranja vrstaSortiranja)
        {
            for (int a = 0; a < kolonaZaSortiranje.Count - 1; a++)
            {
                short shortOsnovni = (short)kolonaZaSortiranje[a];

                for (int b = a + 1; b < kolonaZaSortiranje.Count; b++)
                {
                    short shortKand = (short)kolonaZaSortiranje[b];
                    bool razmena = false;

                    if (vrstaSortiranja == VrstaSortiranja.UZLAZNO)
                    {
                        if (shortKand < shortOsnovni)
                        {
                            razmena = true;
                        }
                    }
                    else if (vrstaSortiranja == VrstaSortiranja.SILAZNO)
                    {
                        if (shortKand > shortOsnovni)
                        {
                            razmena = true;
                        }
                    }

                    if (razmena)
                    {
                        obrtanjeRedova(a, b);
                        shortOsnovni = shortKand;
                    }
                }
            }
        }

        /// <summary>
        /// Same exchange sort for elements that are null or boxed DateTime, with rows without a
        /// date moved after all dated rows in both directions. Example, ascending with days [null,
        /// 5, 3]: pass 0 swaps null with 5, then 5 with 3, giving [3, null, 5]; pass 1 swaps null
        /// with 5, giving [3, 5, null].
        /// </summary>
        private void sortirajDateTimeove(ArrayList kolonaZaSortiranje, VrstaSortiranja vrstaSortiranja)
        {
            for (int a = 0; a < kolonaZaSortiranje.Count - 1; a++)
            {
                DateTime? dateTimeOsnovni = (DateTime?)kolonaZaSortiranje[a];

                for (int b = a + 1; b < kolonaZaSortiranje.Count; b++)
                {
                    DateTime? dateTimeKand = (DateTime?)kolonaZaSortiranje[b];
                    bool razmena = false;

                    if (vrstaSortiranja == VrstaSortiranja.UZLAZNO)
                    {
                        // Zanemarivanje redova bez datuma
                        if (dateTimeOsnovni == null && dateTimeKand == null)
                        {
                            // Nothing to compare: two nulls keep their order, and below a null
                            // candidate never displaces a dated value.
                            continue;
                        }

                        if (dateTimeOsnovni != null && dateTimeKand == null)
                        {
                            continue;
                        }

                        if (dateTimeOsnovni == null && dateTimeKand != null)
                        {
                            // A dated candidate always displaces a null at position a, which is
                            // what pushes nulls to the end.
                            razmena = true;
                        }
                        else if (dateTimeOsnovni != null && dateTimeKand != null)
                        {
                            DateTime dateTimeOsnD = (DateTime)dateTimeOsnovni;

                            if (dateTimeKand.Value.CompareTo(dateTimeOsnD) < 0)
                            {
                                razmena = true;
                            }
                        }
                    }
                    else if (vrstaSortiranja == VrstaSortiranja.SILAZNO)
                    {
                        // Zanemarivanje redova bez datuma
                        if (dateTimeOsnovni == null && dateTimeKand == null)
                        {
                            continue;
                        }

                        if (dateTimeOsnovni != null && dateTimeKand == null)
                        {
                            continue;
                        }

                        // Same null handling as in the ascending branch, so nulls also end up last
                        // in descending order.
                        if (dateTimeOsnovni == null && dateTimeKand != null)
                        {
                            razmena = true;
                        }
                        else if (dateTimeOsnovni != null && dateTimeKand != null)
                        {
                            DateTime dateTimeOsnD = (DateTime)dateTimeOsnovni;

                            if (dateTimeKand.Value.CompareTo(dateTimeOsnD) > 0)
                            {
                                razmena = true;
                            }
                        }
                    }

                    if (razmena)
                    {
                        obrtanjeRedova(a, b);
                        dateTimeOsnovni = dateTimeKand;
                    }
                }
            }
        }

        // Klasa za sacuvavanje identifikacije selektovanog reda
        public class IdentifikacijaReda
        {
            /// <summary>
            /// vrednost is the key of the row selected before the sort, or null for none; tip
            /// decides how keys are compared; identifikacionaKolona holds one key per row in
            /// current row order.
            /// </summary>
            private object vrednost = null;
            private Type tip = null;
            private ArrayList identifikacionaKolona;

            public void setVrednost(object vrednost)
            {
                this.vrednost = vrednost;
            }

            public object getVrednost()
            {
                return vrednost;
            }

            public void setTip(Type tip)
            {
                this.tip = tip;
            }

            public Type getTip()
            {
                return tip;
            }

            public void setIdentifikacionaKolona(ArrayList identifikacionaKolona)
            {
                this.identifikacionaKolona = identifikacionaKolona;
            }

            public ArrayList getIdentifikacionaKolona()
            {
                return identifikacionaKolona;
            }

            public IdentifikacijaReda(object vrednost, Type tip, ArrayList identifikacionaKolona)
            {
                this.vrednost = vrednost;
                this.tip = tip;
                this.identifikacionaKolona = identifikacionaKolona;
            }

            /// <summary>
            /// Stores the key at row indeks, or null when indeks is negative or past the list's
            /// end, so a missing selection later reselects nothing.
            /// </summary>
            public void nadjiIdentifikacijuReda(int indeks)
            {
                // Cleared first so a key from an earlier sort is never reused.
                this.vrednost = null;

                if (indeks < 0)
                {
                    return;
                }

                if (indeks > identifikacionaKolona.Count - 1)
                {
                    return;
                }

                this.vrednost = identifikacionaKolona[indeks];
            }

            /// <summary>
            /// Selects and scrolls to the first row whose key equals the stored one, scanning no
            /// further than the ListView's item count. Does nothing when no key is stored or
            /// nothing matches, and leaves the selection of other items as it is.
            /// </summary>
            public void oznaciRedPremaIdentifikaciji(System.Windows.Forms.ListView lvTablica)
            {
                if (vrednost == null)
                {
                    return;
                }

                for (int a = 0; a < identifikacionaKolona.Count; a++)
                {
                    if (a > lvTablica.Items.Count - 1)
                    {
                        return;
                    }

                    object nadjena = (object)identifikacionaKolona[a];

                    if (!nadjenaIdentifikacija(nadjena))
                    {
                        continue;
                    }

                    ListViewItem item = lvTablica.Items[a];
                    item.Selected = true;
                    item.EnsureVisible();

                    // prekid testiranja svih redova
                    break;
                }
            }

            /// <summary>
            /// Compares by tip: strings by their ToString text, case-sensitively, unlike the sort;
            /// ints and shorts after unboxing; nullable dates only when both are non-null. Any
            /// other tip never matches, so no row is reselected.
            /// </summary>
            private bool nadjenaIdentifikacija(object vrednostKand)
            {
                if(tip == typeof(string))
                {
                    string vrStr = vrednost.ToString();
                    string vrStrKand = vrednostKand.ToString();

                    if(vrStrKand.CompareTo(vrStr) == 0)
                    {
                        return true;
                    }
                }
                else if(tip == typeof(int))
                {
                    int vrStr = (int)vrednost;
                    int vrStrKand = (int)vrednostKand;

                    if (vrStrKand.CompareTo(vrStr) == 0)
                    {
                        return true;
                    }
                }
                else if (tip == typeof(short))
                {
                    short vrStr = (short)vrednost;
                    short vrStrKand = (short)vrednostKand;

                    if (vrStrKand.CompareTo(vrStr) == 0)
                    {
                        return true;
                    }
                }
                else if (tip == typeof(DateTime?))
                {
                    // Null keys never match, so a row without a date cannot be reselected.
                    if (vrednost != null && vrednostKand != null)
                    {
                        DateTime vrDT = (DateTime)vrednost;
                        DateTime vrDTKand = (DateTime)vrednostKand;

                        if (vrDTKand.CompareTo(vrDT) == 0)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        // Delegat za nalazenje kolone koja ce biti sortirana
        public delegate ArrayList NadjiKolonuZaSortiranje(int indeksKolone);

        // Delegat za obrtanje redova
        public delegate void ObrtanjeRedova(int indexPrvi, int indexDrugi);

        // Delegat za popunu grida
        public delegate void PopuniGrid();

        /// <summary>
        /// Data type of a column as given by the constructor's index lists; NEDEFINISANO means the
        /// column is in none of them and sortiraj leaves its rows in place.
        /// </summary>
        public enum VrstaKolone { NEDEFINISANO, KOLONA_STRING, KOLONA_INTEGER, KOLONA_SHORT, KOLONA_DATUM }
    }
}
