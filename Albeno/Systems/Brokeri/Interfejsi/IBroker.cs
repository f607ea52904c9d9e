/*
 * Declares the data-access broker. It opens and closes a connection and begins, commits or rolls
 * back a transaction. It inserts, updates and deletes domain objects, returning an int, and looks
 * them up by id or code. It also calls stored procedures and produces new codes.
 */
using System.Data;
using System.Windows.Forms;
using Albeno.DomenskiModel.Interfejsi;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Albeno.Systems.Brokeri.Interfejsi
{
    public interface IBroker
    {
        void OtvoriKonekciju();

        void ZapocniTransakciju();

        void PotvrdiTransakciju();

        void PonistiTransakciju();

        void ZatvoriKonekciju();

        int Update(IDomenskiObjekat domenskiObjekat);

        int Obrisi(IDomenskiObjekat domenskiObjekat);

        Albeno.DomenskiModel.Interfejsi.IDomenskiObjekat NadjiPodatakPoID(object idObjekta);

        IDomenskiObjekat NadjiPodatakPoSifri(object sifraPodatka);

        int Insert(IDomenskiObjekat domenskiObjekat);
        long NovaSifra { get; }

        IDbConnection Konekcija { get; }

        /// <summary>
        /// Takes the connection as an argument instead of reading Konekcija, and returns an
        /// IDbDataParameter array for the named stored procedure.
        /// </summary>
        IDbDataParameter[] GetSpParametreSet(IDbConnection konekcija, string nazivStoredProcedure);
        
        object IzvrsiStoredProceduru(params object[] parametri);

        /// <summary>
        /// Takes a kolicinaPodataka count plus untyped extra parameters, so their order is agreed
        /// with the implementer.
        /// </summary>
        DomenskiObjekatList GetSkupPodataka( int kolicinaPodataka, params object[] dopunskiParametri);

        long GetNovaSifra(IVrstaDokumenta dokument, IDomenskiObjekat orgJedinica);

        object IzvrsiStoredProceduruSingleValue(params object[] parametri);
    }
}
