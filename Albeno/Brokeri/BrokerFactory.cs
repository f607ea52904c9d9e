/*
 * Maps a numeric kind key to the shared broker for it: 141 yields PoslovniPartnerBroker, 139
 * OrganizacionaJedinicaBroker, and any other value throws ArgumentException that carries the key.
 */
using System;
using Albeno.Systems.Brokeri.Interfejsi;

namespace Albeno.Brokeri
{
    public class BrokerFactory
    {
        private BrokerFactory() { }

        public static IBroker GetBroker(long idFKSt28)
        {
            switch (idFKSt28)
            {
                case 141: return PoslovniPartnerBroker.Instance();

                case 139: return OrganizacionaJedinicaBroker.Instance();

                default:
                    throw new ArgumentException("Nepoznat pk_id staticne stavke. Nije moguce kreirati broker. Prosledjeni pk_id :" + idFKSt28);
            }

        }        
    }
}
