/*
 * Base class for service operations that wrap a broker call in connection handling and, for
 * writes, a database transaction. Each wrapper opens the connection, runs the given delegate, and
 * closes the connection in finally. The transactional wrappers begin a transaction before the
 * delegate and commit after it; on any other failure they log to the event log, roll back and
 * rethrow. Failures to open the connection or start the transaction are rethrown wrapped in an
 * exception with a fixed message. The protected operations (save, delete, find, stored procedure,
 * new code) match the delegate signatures, so subclasses can hand them to the wrappers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Exceptions;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.Debug;
using Albeno.Systems.Langs;
using Albeno.Init;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel;
using System.Diagnostics;
using Albeno.PoslovneKlase;
using UI.CustomWindowsForms;

namespace Albeno.Brokeri
{
    public class BrokerSO
    {
        #region ConstantNames

        /// <summary>
        /// Assert message for an operation that gets no parameters. Debug.Assert only checks in
        /// debug builds, so in release an empty array fails later on parametri[0] with an index
        /// error.
        /// </summary>
        private const string PRM_SIFRA_NULL = "Morate proslediti parametar za podatak o sifri.";

        #endregion
        #region hiddenConstructor
        protected BrokerSO()
        {
        }
        #endregion
        #region Delegates
        /// <summary>
        /// OperacijaOpsta gets only the parameters. Operacija and NadjiMetoda also receive the
        /// broker whose connection the wrapper opened.
        /// </summary>
        protected internal delegate object OperacijaOpsta(params object[] parametri);
        protected internal delegate object Operacija(IBroker br, params object[] parametri);
        protected internal delegate object NadjiMetodOpsta(params object[] prms);
        protected internal delegate object NadjiMetoda(IBroker br, params object[] parametri);
        #endregion

        #region OsnovneTransakcijeOpsta
        /// <summary>
        /// Runs a raw SQL query on a fresh BrokerOpsta, without a transaction, and returns the
        /// resulting DataSet. The connection is closed in finally once the DataSet has been
        /// produced.
        /// </summary>
        protected DataSet OpsteIzvrsenjeNadjiUpitSO(string upit)
        {
            IBroker br = new BrokerOpsta();
            try
            {
                br.OtvoriKonekciju();
                return ((BrokerOpsta)br).IzvrsiOpstiUpit(upit);
            }
            catch
            (OtvaranjeKonekcijeException ex)
            {
                throw new Exception("Konekcija sa bazom nije mogla biti uspostavljena.", ex);
            }
            catch
            (Exception ex)
            {
                throw ex;
            }
            finally
            {
                br.ZatvoriKonekciju();
            }

        }

        #endregion
        #region OsnovneTransakcije

        /// <summary>
        /// Read-only wrapper: it opens br's connection, returns whatever nadjiMetod finds, and
        /// closes the connection afterwards. No transaction is started.
        /// </summary>
        protected object OpsteIzvrsenjeNadjiSO(IBroker br, NadjiMetoda nadjiMetod, params object[] parametri)
        {
            try
            {
                br.OtvoriKonekciju();
                return nadjiMetod(br, parametri);
            }
            catch
            (OtvaranjeKonekcijeException ex)
            {
                throw new Exception("Konekcija sa bazom nije mogla biti uspostavljena.", ex);
            }
            catch
            (Exception ex)
            {
                throw ex;
            }
            finally
            {
                br.ZatvoriKonekciju();
            }
        }

        protected object OpsteIzvrsenjeSO(IBroker br, Operacija operacija, params object[] parametri)
        {
            try
            {
                br.OtvoriKonekciju();
                br.ZapocniTransakciju();

                // The operation runs on br inside the transaction. An exception from it, or from
                // the commit, reaches the general catch and triggers a rollback.
                object rezultat = operacija(br, parametri);

                br.PotvrdiTransakciju();
                return rezultat;
            }
            catch
            (OtvaranjeKonekcijeException ex)
            {
                // Connection-open and transaction-start failures are caught before the general
                // handler, so they are neither logged nor rolled back.
                throw new Exception("Konekcija sa bazom nije mogla biti uspostavljena.", ex);
            }
            catch
            (PocetakTransakcijeException ex)
            {
                throw new Exception("Transakcija nije mogla biti otpoceta.", ex);
            }
            catch
            (Exception ex)
            {
                LastError.LogErrorUEventLog(ex);
                br.PonistiTransakciju();
                throw ex;
            }
            finally
            {
                br.ZatvoriKonekciju();
            }
        }

        protected object OpsteIzvrsenje(OperacijaOpsta operacija, params object[] parametri)
        {
            // A new BrokerOpsta supplies the connection and the transaction, but the operation
            // delegate receives only the parameters, not this broker.
            IBroker br = new BrokerOpsta();
            try
            {
                br.OtvoriKonekciju();
                br.ZapocniTransakciju();

                object rezultat = operacija(parametri);

                br.PotvrdiTransakciju();
                return rezultat;
            }
            catch
            (OtvaranjeKonekcijeException ex)
            {
                throw new Exception("Konekcija sa bazom nije mogla biti uspostavljena.", ex);
            }
            catch
            (PocetakTransakcijeException ex)
            {
                throw new Exception("Transakcija nije mogla biti otpoceta.", ex);
            }
            catch
            (Exception ex)
            {
                LastError.LogErrorUEventLog(ex);
                br.PonistiTransakciju();
                throw ex;
            }
            finally
            {
                br.ZatvoriKonekciju();
            }

        }


        protected virtual object AzurirajPodatak(IBroker br, params object[] parametri)
        {
            Debug.Assert(parametri.Length != 0, PRM_SIFRA_NULL);

            IDomenskiObjekat dObjekat = (IDomenskiObjekat)parametri[0];
            try
            {
               
                // Id -1 marks an object that is not yet stored: it gets a new code from the broker
                // and is inserted. Any other Id is treated as an existing object and updated.
                if (((IVrednosniObjekat)dObjekat).Id == -1)
                {
                    dObjekat.Sifra = br.NovaSifra;
                    br.Insert(dObjekat);
                }
                else
                    br.Update(dObjekat);
            }
            catch (Exception)
            {
                throw;
            }
            // The method returns whatever LastError reports after the save, not the saved object.
            return LastError.GetLastError();
        }
        protected virtual object AzurirajPodatakEx(IBroker br, params object[] parametri)
        {
            Debug.Assert(parametri.Length != 0, PRM_SIFRA_NULL);

            IDomenskiObjekat dObjekat = (IDomenskiObjekat)parametri[0];
            try
            {
              
                if (((IVrednosniObjekat)dObjekat).Id == -1)
                {
                    // The save rule is the same as in AzurirajPodatak, but the new code depends on
                    // the document kind and the active user's organisational unit. The object must
                    // implement IDocument; otherwise the as-cast yields null and this line throws.
                    dObjekat.Sifra = br.GetNovaSifra((dObjekat as IDocument).VrstaDokumenta,
					AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica);
                    br.Insert(dObjekat);
                }
                else
                    br.Update(dObjekat);
            }
            catch (Exception)
            {
                throw;
            }
            return LastError.GetLastError();
        }

        protected virtual object ObrisiPoSifri(IBroker br, params object[] parametri)
        {
            Debug.Assert(parametri.Length != 0, PRM_SIFRA_NULL);

            IDomenskiObjekat dOBjekat = (IDomenskiObjekat)parametri[0];
            // Deletion is left entirely to the broker. The null return only fills the delegate's
            // object result.
            br.Obrisi(dOBjekat);
            return null;
        }

        protected virtual object NadjiPodatakPoPKID(IBroker broker, params object[] parametri)
        {
            Debug.Assert(parametri.Length != 0, PRM_SIFRA_NULL);
            return broker.NadjiPodatakPoID(parametri[0]);
        }
        protected virtual object NadjiPodatakPoSifri(IBroker broker, params object[] parametri)
        {
            Debug.Assert(parametri.Length != 0, PRM_SIFRA_NULL);
            return broker.NadjiPodatakPoSifri(parametri[0]);
        }

        protected virtual object IzvrsiStoredProceduru(IBroker br, params object[] parametri)
        {
            // At least two parameters are required, and the whole array is passed on to the broker
            // unchanged.
            if (parametri.Length < 2)
                throw new ArgumentException("Broj prosledjenih argumenata ne odgovara broju potrebnih argumenata. Potrebno je proslediti 2 argumenta");
            try
            {
                // The broker's result is cast to DataSet, so any other result type throws
                // InvalidCastException.
                DataSet dataSet = (DataSet)br.IzvrsiStoredProceduru(parametri);
                return dataSet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        protected virtual object IzvrsiProceduruSingleValue(IBroker br, params object[] parametri)
        {
            if (parametri.Length < 2)
                throw new ArgumentException("Broj prosledjenih argumenata ne odgovara broju potrebnih argumenata. Potrebno je proslediti 2 argumenta");
            try
            {
                return br.IzvrsiStoredProceduruSingleValue(parametri);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

         public object NovaSifra(IBroker br, params object[] parametri)
		 {
			 // A value of -1 from the broker means no new code could be produced, and it becomes a
			 // NovaSifraException. Any other value is returned boxed as a long.
			 long novaSifra = br.NovaSifra;
			 if(novaSifra == -1)
				 throw new NovaSifraException();

			 return novaSifra;
		 }

        
        #endregion 
    }
}
