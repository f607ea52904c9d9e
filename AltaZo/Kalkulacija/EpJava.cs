using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Racun kalkulacije: posle promene elementa (meVarScript) ponovo racuna sve druge elemente
    /// koji imaju formulu ili uslov, redom elemenata. Formula, uslov (If_Polje If_Operator
    /// If_Uslov) i grane If_Then / If_Else su JScript izrazi nad skracenim nazivima elemenata
    /// (SkrNazivFk_St_43), cija je vrednost tekuci iznos elementa; izraz racuna JScript (015).
    /// Rezultat se upisuje u polje elementa (EpGlCena), koje osvezava svoj prikaz.
    /// </summary>
    public class EpJava
    {
        private static readonly Regex ime = new Regex("^[A-Za-z_$][A-Za-z0-9_$]*$");

        private readonly EpObjectCollection polja;
        private readonly EpKalElCollection elementi;

        public EpJava(EpObjectCollection polja, EpKalElCollection elementi)
        {
            this.polja = polja;
            this.elementi = elementi;
        }

        /// <summary>Preracunava elemente posle promene elementa sa indeksom index.</summary>
        public void meVarScript(int index)
        {
            for (int i = 0; i < elementi.Count && i < polja.Count; i++)
            {
                KalElement el = elementi[i];
                if (i == index || (el.Formula.Trim() == "" && el.If_Polje.Trim() == "")) continue;
                string izraz = el.Formula.Trim();
                if (el.If_Polje.Trim() != "")
                {
                    string op = el.If_Operator.Trim();
                    if (op == "=") op = "==";
                    if (op == "<>") op = "!=";
                    string inace = el.If_Else.Trim() == "" ? el.EpKalElNow.EpGlCena.ToString(CultureInfo.InvariantCulture) : el.If_Else.Trim();
                    izraz = "((" + el.If_Polje.Trim() + ") " + op + " (" + el.If_Uslov.Trim() + ")) ? (" + el.If_Then.Trim() + ") : (" + inace + ")";
                }
                decimal rezultat;
                if (!decimal.TryParse(Izracunaj(izraz), NumberStyles.Float, CultureInfo.InvariantCulture, out rezultat)) continue;
                if (el.Duzina_Decimala > 0) rezultat = Math.Round(rezultat, el.Duzina_Decimala);
                polja[i].EpGlCena = rezultat;
            }
        }

        private string Izracunaj(string izraz)
        {
            StringBuilder skript = new StringBuilder();
            foreach (KalElement el in elementi)
            {
                string naziv = el.SkrNazivFk_St_43.Trim();
                if (ime.IsMatch(naziv))
                    skript.Append("var " + naziv + " = " + el.EpKalElNow.EpGlCena.ToString(CultureInfo.InvariantCulture) + ";\n");
            }
            skript.Append(izraz);
            try
            {
                return new global::JScript.Eval().DoEval(skript.ToString());
            }
            catch
            {
                return null;
            }
        }
    }
}
