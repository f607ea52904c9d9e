using System;
using System.Data;
using System.Data.SqlClient;
using Tests.Zajednicko;
using Xunit;

namespace SqlServer.Tests
{
    /// <summary>
    /// Starts the database when it is not up (PokretanjeBaze) and gives the connection string
    /// the programs' config uses. Adds a test database with one procedure shaped like the product's
    /// procedures that report through output parameters, a return value and errors.
    /// </summary>
    public sealed class Baza
    {
        public readonly string KonekcioniString;

        public Baza()
        {
            int port = PokretanjeBaze.Pokreni();
            KonekcioniString = string.Format("Data Source=127.0.0.1,{0};Initial Catalog=Galromex;User ID={1};Password={2}", port, "albeno", "albeno");
            using (SqlConnection k = new SqlConnection(KonekcioniString))
            {
                k.Open();
                new SqlCommand(
                    "CREATE DATABASE IF NOT EXISTS Proba_DataLayer; " +
                    "CREATE TABLE IF NOT EXISTS Proba_DataLayer.Stavka (pk_id INT NOT NULL PRIMARY KEY, naziv VARCHAR(50) NOT NULL); " +
                    "CREATE OR REPLACE PROCEDURE Proba_DataLayer.sp_ObracunajStavku(IN StavkaID INT, IN Naziv VARCHAR(50), " +
                    "    INOUT Brojac INT, OUT Poruka VARCHAR(100), OUT RETURN_VALUE INT) " +
                    "BEGIN " +
                    "  IF StavkaID < 0 THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Stavka nije pronađena'; END IF; " +
                    "  SELECT StavkaID AS pk_id, Naziv AS naziv; " +
                    "  SET Brojac = Brojac + 1, Poruka = CONCAT('Obračunata stavka ', Naziv), RETURN_VALUE = 2; " +
                    "END", k).ExecuteNonQuery();
            }
        }
    }

    public class DataLayerTests : IClassFixture<Baza>
    {
        readonly Baza baza;

        public DataLayerTests(Baza baza) { this.baza = baza; }

        SqlCommand Procedura(SqlConnection k, string naziv)
        {
            // As SqlHelperParameterCache and BrokerOpsta.IzvrsiStoredProceduru do: discovered
            // parameters, index 0 the return value, the others filled by position.
            SqlCommand cmd = new SqlCommand(naziv, k) { CommandType = CommandType.StoredProcedure };
            SqlCommandBuilder.DeriveParameters(cmd);
            return cmd;
        }

        [Fact]
        public void DiscoveredProcedureGivesReturnValueOutputParametersAndResultSet()
        {
            using (SqlConnection k = new SqlConnection(baza.KonekcioniString))
            {
                k.Open();
                SqlCommand cmd = Procedura(k, "Proba_DataLayer.dbo.sp_ObracunajStavku");

                string[] imena = new string[cmd.Parameters.Count];
                for (int i = 0; i < imena.Length; i++) imena[i] = cmd.Parameters[i].ParameterName;
                Assert.Equal(new[] { "@RETURN_VALUE", "@StavkaID", "@Naziv", "@Brojac", "@Poruka" }, imena);
                Assert.Equal(ParameterDirection.ReturnValue, cmd.Parameters[0].Direction);
                Assert.Equal(ParameterDirection.InputOutput, cmd.Parameters[3].Direction);
                Assert.Equal(ParameterDirection.Output, cmd.Parameters[4].Direction);

                cmd.Parameters[1].Value = 7L;
                cmd.Parameters[2].Value = "Čokolada";
                cmd.Parameters[3].Value = 41;
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);

                Assert.Equal("Čokolada", ds.Tables[0].Rows[0]["naziv"]);
                Assert.Equal(2, cmd.Parameters[0].Value);
                Assert.Equal(42, cmd.Parameters[3].Value);
                Assert.Equal("Obračunata stavka Čokolada", cmd.Parameters[4].Value);
            }
        }

        [Fact]
        public void ProcedureErrorReachesCallerAsSqlExceptionWithItsMessage()
        {
            using (SqlConnection k = new SqlConnection(baza.KonekcioniString))
            {
                k.Open();
                SqlCommand cmd = Procedura(k, "Proba_DataLayer.dbo.sp_ObracunajStavku");
                cmd.Parameters[1].Value = -1;
                cmd.Parameters[2].Value = "x";
                cmd.Parameters[3].Value = 0;

                SqlException e = Assert.Throws<SqlException>(() => new SqlDataAdapter(cmd).Fill(new DataSet()));

                Assert.Equal("Stavka nije pronađena", e.Errors[0].Message);
                Assert.True(e.Class > 10);
                Assert.Equal(1, new SqlCommand("SELECT 1", k).ExecuteScalar());
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNothingAndCommittedOneStays()
        {
            using (SqlConnection k = new SqlConnection(baza.KonekcioniString))
            {
                k.Open();
                new SqlCommand("DELETE FROM Proba_DataLayer.dbo.Stavka", k).ExecuteNonQuery();

                // As BrokerOpsta.ZapocniTransakciju / PonistiTransakciju / PotvrdiTransakciju.
                SqlTransaction t = k.BeginTransaction("Albeno_Transakcija");
                new SqlCommand("INSERT INTO Proba_DataLayer.dbo.Stavka (pk_id, naziv) VALUES (1, 'prva')", k, t).ExecuteNonQuery();
                t.Rollback();

                t = k.BeginTransaction("Albeno_Transakcija");
                new SqlCommand("INSERT INTO Proba_DataLayer.dbo.Stavka (pk_id, naziv) VALUES (2, 'druga')", k, t).ExecuteNonQuery();
                t.Commit();

                DataSet ds = new DataSet();
                new SqlDataAdapter("SELECT pk_id FROM [Proba_DataLayer].[dbo].[Stavka]", k).Fill(ds);
                Assert.Single(ds.Tables[0].Rows);
                Assert.Equal(2, ds.Tables[0].Rows[0]["pk_id"]);
            }
        }
    }
}
