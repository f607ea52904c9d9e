using System.Windows.Forms;

namespace BazneKlase
{
    /// <summary>
    /// Contract every business form implements so menus and calling forms can open, show and close
    /// it without knowing its concrete type.
    /// </summary>
    public interface IBaznaForma
    {
        /// <summary>
        /// KADA DAJEM MOGUCNOST DA FORMU POKRENE I NEKA DRUGA FORMA,
        /// MORAM TE INFORMACIJU EVIDENTIRATI, KAKO BIH ZNAO GASITI FORMU
        /// 
        /// KADA SAM POZVAN IZ DRUGE FORME SAMO SE SAKRIJE, 
        /// A KADA POKRENEM SAM, ONDA SE ISTA CISTI IZ MEMORIJE
        /// 
        /// BITNO ZA KOMUNIKACIJU FORMI U MENIJU
        /// </summary>
        bool JeStartovanaIzDrugeForme { get; set; }
        /// <summary>
        /// Current display language as an integer code; DefaultJezik holds the language to fall
        /// back to.
        /// </summary>
        int TrenutniJezik { get; set; }
        int DefaultJezik { get; set; }

        /// <summary>
        /// FORMA PRED SNIMANJE, OVOM SVOJSTVU POSTAVI VRIJEDNOST TRUE, AKO JE POZVANA IZ DRUGE FORME
        /// Jer u tom slucaju ima posebno snimanje
        /// </summary>
        bool JeFormaPozvanaIzDrugeForme { get; set; }

        /// <summary>
        /// ovo svojstvo setovati u podformi svojstvom ciKontrolaZaOznake u trenutku pozivanja podforme.
        /// </summary>
        int RptModel { get; set; }


        // definiram logicku varijablu default (false) koju ce setovati toolbar na aktivnoj formi
        // i na temelju te vrijednosti ukljuicvati/iskljucivati ogranicenje obzirom na definiciju usera
        bool UserImaRWOgranicenje { get; set; }

        /// <summary>
        /// Shows the form modally, so the caller waits until it closes.
        /// </summary>
        void PrikaziModalnuFormu();
        /// <summary>
        /// Read-only; each form supplies the provider that holds its context help.
        /// </summary>
        HelpProvider EpHelpProvider
        {
            get;
        }
    }
}
