/*
 * A static front over BrokerOpsta's shared connection. It adds and removes observers of connection
 * creation, closes the connection, and exposes the active SqlConnection.
 */
using System;
using System.Data.SqlClient;
using Albeno.Brokeri;


namespace Albeno.Kontroleri
{
    public sealed class KonekcijaKontroler
    {
        private KonekcijaKontroler()
        {

        }

        public static void UbaciKonekcijaObservera(Albeno.Systems.IKonekcijaKreiranaObserver obs)
        {
            BrokerOpsta.UbaciObservera(obs);
        }

        public static void IzbaciKonekcijaObservera(Albeno.Systems.IKonekcijaKreiranaObserver obs)
        {
            BrokerOpsta.IzbaciObservera(obs);
        }


        public static void PrekiniKonekciju()
        {
            BrokerOpsta.ZatvoriKonekciju();
        }

        public static SqlConnection AktivnaKonekcija 
        {
            get 
            {
                try
                {
                    return BrokerOpsta.AktivnaKonekcija;
                }
                catch (Exception)
                {
                    
                    // Rethrows unchanged and keeps the original stack trace; the getter adds no
                    // handling of its own.
                    throw;
                }
            }
        }

        
    }
}
