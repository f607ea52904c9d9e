using System.Data;
using System.Data.SqlClient;
using Albeno.Brokeri.Helper;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// The procedure parameter cache hands every caller its own copies, since the brokers fill the
    /// values in place.
    /// </summary>
    public class ParametriTests
    {
        [Fact]
        public void KesVracaKopijeParametara()
        {
            SqlParameter[] skup = {
                new SqlParameter("@RETURN_VALUE", SqlDbType.Int) { Direction = ParameterDirection.ReturnValue },
                new SqlParameter("@preduzece", SqlDbType.BigInt) };
            // The cache key is the connection string together with the procedure name.
            SqlHelperParameterCache.CacheParameterSet("Data Source=x", "Galromex.dbo.sp_Test", skup);

            SqlParameter[] prvi = SqlHelperParameterCache.GetCachedParameterSet("Data Source=x", "Galromex.dbo.sp_Test");
            // Brokers set values on the copies they get. This value must not reach the next
            // caller.
            prvi[1].Value = 5L;
            SqlParameter[] drugi = SqlHelperParameterCache.GetCachedParameterSet("Data Source=x", "Galromex.dbo.sp_Test");

            Assert.Equal(2, drugi.Length);
            Assert.Equal("@RETURN_VALUE", drugi[0].ParameterName);
            Assert.Equal(ParameterDirection.ReturnValue, drugi[0].Direction);
            // Every call hands out new parameter objects, while name and direction are kept.
            Assert.NotSame(prvi[1], drugi[1]);
            Assert.Null(drugi[1].Value);
            // A procedure never cached gives null, not an empty array.
            Assert.Null(SqlHelperParameterCache.GetCachedParameterSet("Data Source=x", "Galromex.dbo.sp_Nema"));
        }
    }
}
