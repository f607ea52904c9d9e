/*
 * Key-press filters and a date check for TextBox input. DecimalnaVrednostOK and
 * DecimalnaVrednostSamoPozitivanBrojOK take one pressed character and return whether it may be
 * inserted. They accept digits, one decimal separator of the current culture, backspace and, in
 * the first method only, a leading minus; they also limit decimal places to a given count and keep
 * the value within plus or minus 999999999. EpDatumKeyPress edits a date in a fixed day, month,
 * year layout by overwriting characters, and EpDatumValidating checks the finished text and puts a
 * default date in place of text that won't parse. Some paths set the text themselves and return
 * false, so the key is not applied a second time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace AltaZo.Util
{
    public class ProveriVrednostTextBoxMask
    {
        EpConvert ec = new EpConvert();

        #region MojaMetode

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">TextBox objekat</param>
        /// <param name="e"></param>
        public bool DecimalnaVrednostOK(object sender, char pStaSamStisnuo, int kolikoDecimalnihMesta)
        {
            //klasa koja proverava vrednost pre unosa

            //prihvata samo decimalne vrednosti

            TextBox txt = null;

            if (sender is TextBox)
            {
                txt = (TextBox)sender;
            }

            // A sender that is not a TextBox gives false, so the key is refused.
            if (txt == null)
            {
                return false;
            }

            //Dorada 11.07.12
            if (txt.ReadOnly)
                return true;

            // Convert.ToChar needs the culture's separator string to be exactly one character,
            // such as '.' or ','.
            char separator_decimala = Convert.ToChar(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            string textUnosa = txt.Text;

            
            // These values come from the text before any selection is removed: whether a separator
            // exists, the original length, the cursor, and the separator's index, which is -1 when
            // there is none.
            bool ImaSeparatorDecimala = (textUnosa.IndexOf(separator_decimala) > -1);
            int izvorniUnos_dohvataDuzine = textUnosa.Length;
            int kursorPozicija = txt.SelectionStart;
            int kursorPozicija_dohvataDuzine = textUnosa.IndexOf(separator_decimala);

            // Selected text is dropped from the working copy because the typed key replaces it.
            if (txt.SelectionLength > 0)
            {
                textUnosa = textUnosa.Remove(txt.SelectionStart, txt.SelectionLength);
            }            

            //Ogranicavanje velicine stringa koji se moze uneti
            if (ImaSeparatorDecimala)
            {
                //Mora da se gleda u odnosu na kursor 
                //Ako je veci od kurzora i da su decimale ispunjene preko granice, ne moze da se ubace.

                if (kursorPozicija > kursorPozicija_dohvataDuzine)
                {
                    // With 2 decimals, in "12.34" the separator is at 2, so a cursor at 5 is 3
                    // past it and the key is refused, while a cursor at 4 passes.
                    if ((kursorPozicija - kursorPozicija_dohvataDuzine) > kolikoDecimalnihMesta)
                        return false;

                    // When all decimal places are already filled, a digit typed with no selection
                    // overwrites the character after the cursor instead. The method then writes the
                    // text itself and returns false, so the key isn't inserted a second time.
                    if (txt.SelectionLength == 0 && Char.IsDigit(pStaSamStisnuo) && (izvorniUnos_dohvataDuzine - kursorPozicija_dohvataDuzine) > kolikoDecimalnihMesta)
                    {
                        // With 2 decimals, "12.34" has length 5 minus separator index 2, which is
                        // 3 and more than 2, so key 9 at cursor 3 replaces the 3, giving "12.94"
                        // with the cursor at 4.
                        string txtRev = textUnosa.Remove(kursorPozicija, 1);
                        txtRev = txtRev.Insert(kursorPozicija, pStaSamStisnuo.ToString());
                        txt.Text = txtRev;
                        txt.SelectionStart = kursorPozicija + 1;

                        return false;
                    }

                }
            }            

            if (Char.IsDigit(pStaSamStisnuo))
            {
                //dozvolj da se unese cifra samo kad nema minusa
                if (textUnosa.IndexOf("-") > -1 && textUnosa.IndexOf("-") > kursorPozicija - 1)
                {
                    // A digit is refused when a minus sign sits at or after the cursor, as at
                    // cursor 0 in "-5", so no digit can end up in front of the sign.
                    return false;
                }
               
                // The digit goes in at the original cursor position of the selection-free copy,
                // which matches because the selection was removed starting at that same position.
                string txt1 = textUnosa.Insert(kursorPozicija, pStaSamStisnuo.ToString());
                decimal mozebrojt2 = ec.Convert2Decimal(txt1.ToString());

                // The limit is on the value, not the length: typing 1 after "999999999" gives
                // 9999999991, which is refused.
                if (mozebrojt2 > 999999999 || mozebrojt2 < -999999999)
                {
                    return false;
                }

            }
            else
            {
                // A separator is allowed only when none exists yet and decimals are allowed, and
                // the digits to the right of the cursor become decimals. With 2 places, pressing
                // it at cursor 1 of "1234" would leave 3 digits to the right, so it is refused.
                if (pStaSamStisnuo == separator_decimala && !ImaSeparatorDecimala && kolikoDecimalnihMesta > 0)
                {
                    if ((izvorniUnos_dohvataDuzine - kursorPozicija) > kolikoDecimalnihMesta)
                        return false;
                   
                    return true;
                }
                
                if (pStaSamStisnuo == '-')
                {
                    // A minus is allowed only at position 0 and only when the text doesn't already
                    // start with one; otherwise it falls through to the final false.
                    if (!textUnosa.StartsWith("-") && (kursorPozicija == 0))
                    {
                        //dozvojji da bude prvi
                        return true;
                    }
                }

                //dozvolj delete
                if (pStaSamStisnuo == (char)8)
                {
                    // Backspace, character 8, is accepted once the earlier decimal-place checks
                    // have passed.
                    return true;
                }

                return false;
            }

            // Reached only by a digit that passed the minus and range checks.
            return true;
        }

        /// <summary>
        /// Same checks as DecimalnaVrednostOK except that a minus key is refused. The check that
        /// blocks digits in front of an existing minus is kept, so text that already holds a minus
        /// still behaves the same.
        /// </summary>
        public bool DecimalnaVrednostSamoPozitivanBrojOK(object sender, char pStaSamStisnuo, int kolikoDecimalnihMesta)
        {
            //klasa koja proverava vrednost pre unosa

            //prihvata samo decimalne vrednosti

            TextBox txt = null;

            if (sender is TextBox)
            {
                txt = (TextBox)sender;                
            }

            if (txt == null)
            {
                return false;
            }

            //Dorada 11.07.12
            if (txt.ReadOnly)
                return true;

            char separator_decimala = Convert.ToChar(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            string textUnosa = txt.Text;
            
            bool ImaSeparatorDecimala = (textUnosa.IndexOf(separator_decimala) > -1);
            int izvorniUnos_dohvataDuzine = textUnosa.Length;
            int kursorPozicija = txt.SelectionStart;
            int kursorPozicija_dohvataDuzine = textUnosa.IndexOf(separator_decimala);

            if (txt.SelectionLength > 0)
            {
                textUnosa = textUnosa.Remove(txt.SelectionStart, txt.SelectionLength);
            }

            //Ogranicavanje velicine stringa koji se moze uneti
            if (ImaSeparatorDecimala)
            {
                //Mora da se gleda u odnosu na kursor 
                //Ako je veci od kurzora i da su decimale ispunjene preko granice, ne moze da se ubace.

                if (kursorPozicija > kursorPozicija_dohvataDuzine)
                {
                    if ((kursorPozicija - kursorPozicija_dohvataDuzine) > kolikoDecimalnihMesta)
                        return false;

                    if (txt.SelectionLength == 0 && Char.IsDigit(pStaSamStisnuo) && (izvorniUnos_dohvataDuzine - kursorPozicija_dohvataDuzine) > kolikoDecimalnihMesta)
                    {
                        string txtRev = textUnosa.Remove(kursorPozicija, 1);
                        txtRev = txtRev.Insert(kursorPozicija, pStaSamStisnuo.ToString());
                        txt.Text = txtRev;
                        txt.SelectionStart = kursorPozicija + 1;

                        return false;
                    }

                }
            }

            if (Char.IsDigit(pStaSamStisnuo))
            {
                //dozvolj da se unese cifra samo kad nema minusa
                if (textUnosa.IndexOf("-") > -1 && textUnosa.IndexOf("-") > kursorPozicija-1)
                {
                    return false;
                }
               
                                            
                string txt1 = textUnosa.Insert(kursorPozicija, pStaSamStisnuo.ToString());
                decimal mozebrojt2 = ec.Convert2Decimal(txt1.ToString());
                if (mozebrojt2 > 999999999 || mozebrojt2 < -999999999)
                {                    
                    return false;
                }

            }
            else
            {
                if (pStaSamStisnuo == separator_decimala && !ImaSeparatorDecimala && kolikoDecimalnihMesta > 0)
                {
                    if ((izvorniUnos_dohvataDuzine - kursorPozicija) > kolikoDecimalnihMesta)
                        return false;
                    
                    return true;
                }

                if (pStaSamStisnuo == '-')
                {
                    // A minus is refused at every position, so no typed key can make the value
                    // negative here.
                    return false;
                }

                //dozvolj delete
                if (pStaSamStisnuo == (char)8)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only for a sender that is not a TextBox and true otherwise; its effect
        /// lies in the text and cursor position it sets.
        /// </summary>
        public bool EpDatumKeyPress(object sender, char pStaSamStisnuo)
        {
            //Unos u textBoxMaskBox je sa setovanom maskom 00/00/0000 (D/M/G)

            //inicijalizacija
            TextBox txt = null;
            string keypressVrednost = string.Empty;

            if (sender is TextBox)
            {
                txt = (TextBox)sender;
            }

            if (txt == null)
            {
                return false;
            }

            //Dorada 11.07.12
            if (txt.ReadOnly)
                return true;

            int pozicija1 = txt.SelectionStart;
            string staImaUtxt = txt.Text;

            // An empty box is first given a default date in memory so a typed digit has characters
            // to overwrite.
            if (staImaUtxt == String.Empty)
            {
                //podrazumevano je danasnji datum
                System.DateTime trenutniDatum = System.DateTime.Today;
                // Outside pRazvoj the default takes today's day and month in the year
                // AktivnaGodina.BrojGodine. If that date is invalid, such as 29 February in a
                // non-leap year, it falls back to today.
                if (!BazneKlase.Setuj.pRazvoj)
	            {
		            try
		            {
                        trenutniDatum = new System.DateTime(Albeno.Init.AktivnaGodina.BrojGodine, System.DateTime.Now.Month, System.DateTime.Now.Day);
			
		            }
		            catch
		            {
                        trenutniDatum = System.DateTime.Today;
		            }
	            }
                
                // The current culture's short date format decides the layout, while the
                // overwriting below expects separators at positions 2 and 5 and a length of at
                // least 10.
                staImaUtxt = trenutniDatum.ToShortDateString();
            }                        

            // Only a cursor inside the first ten characters of a full-length date is handled; any
            // other case returns true with the text unchanged.
            if (pozicija1 < 10 && staImaUtxt.Length >= 10)
            {
                if (Char.IsDigit(pStaSamStisnuo))
                {
                    //preskoci separator
                    if (pozicija1 == 2 || pozicija1 == 5)
                    {
                        // A digit typed on a separator position goes into the next field: cursor 2
                        // with key 7 in "11/22/3333" writes at 3, giving "11/72/3333" with the
                        // cursor at 4.
                        pozicija1++;
                    }

                    //broj
                    string puniDatum1 = staImaUtxt.Insert(pozicija1, pStaSamStisnuo.ToString());
                    // Inserting and then removing the next character overwrites in place, so the
                    // length never changes.
                    puniDatum1 = puniDatum1.Remove(pozicija1 + 1, 1);
                    int pozicija2 = ++pozicija1;
                    txt.Text = puniDatum1;
                    txt.SelectionStart = pozicija2;
                }
                else
                {
                    string staLiJeOvo = pStaSamStisnuo.ToString();

                    // Typing ",", "." or "/" at a separator position only moves the cursor past it
                    // and leaves the text unchanged.
                    if (staLiJeOvo == "," || staLiJeOvo == "." || staLiJeOvo == "/")
                        if (pozicija1 == 2 || pozicija1 == 5)
                        {
                            int	pozicija2 = pozicija1 + 1;
                            txt.SelectionStart = pozicija2;
                        }
                }
                
                return true;
            }


            return true;
        }

        public bool EpDatumValidating(object sender, bool MozePrazan)
        {
            
            //korisnik setuje da li datum moze bit prazan ili ne.            

            string datum = string.Empty;
            bool ok = false;

            TextBox txt = null;
         
            if (sender is TextBox)
            {
                txt = (TextBox)sender;
                datum = txt.Text.ToString();
            }

            if (txt == null)
            {
                return false;
            }

            // Empty text passes only when MozePrazan is true; otherwise it goes on to the parse
            // below, fails, and is replaced.
            if (MozePrazan)
            {
                if (datum == String.Empty)
                {
                    //datum moze biti prazan tako da propustamo dalje
                    return true;
                }
            }

            try
            {
                // Parsing uses the current culture; the result is discarded and only whether the
                // parse succeeds counts.
                System.DateTime datumFormatian = System.Convert.ToDateTime(datum);

                ok = true;
            }
            catch
            {
            }

            // On failure the box gets the same kind of default date as EpDatumKeyPress, built from
            // DateTime.Now, and false is still returned, so the caller sees the rejection even
            // though the text now holds a valid date.
            if (ok == false)
            {
                System.DateTime danasnjiDan1 = System.DateTime.Now;
                if (!BazneKlase.Setuj.pRazvoj)
	            {
		            try
		            {
                        danasnjiDan1 = new System.DateTime(Albeno.Init.AktivnaGodina.BrojGodine, System.DateTime.Now.Month, System.DateTime.Now.Day);
			
		            }
		            catch
		            {
                        danasnjiDan1 = System.DateTime.Now;
		            }
	            }
                
                txt.Text = danasnjiDan1.ToShortDateString();
                return false;
            }
            else
            {
                return ok;
            }
        }
        #endregion
    }
}
