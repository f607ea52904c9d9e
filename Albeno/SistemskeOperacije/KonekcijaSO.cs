/*
 * A lazily created singleton: Instance() creates the object on the first call and returns that
 * same object afterwards. It has no other members besides the private constructor.
 */
using System.Data.SqlClient;
using System.Security.Cryptography;
using Albeno.Init;
using Albeno.Brokeri;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.Exceptions;

namespace Albeno.SistemskeOperacije
{    
    public sealed class KonekcijaSO
    {
        private static KonekcijaSO instance;

        private KonekcijaSO()
        {
        }

        public static KonekcijaSO Instance()
        {
            if (instance==null) 
              instance = new KonekcijaSO();
            return instance;
        }
    }
}
