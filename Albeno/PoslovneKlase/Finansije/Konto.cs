using Albeno.DomenskiModel;
using Albeno.Systems.Constants;

namespace Albeno.PoslovneKlase.Finansije
{
    /// <summary>
    /// An account with its analytics, in home and foreign currency.
    /// </summary>
    public class Konto : DomenskiObjekat
    {
        /// <summary>
        /// Home-currency and foreign-currency turnovers are held in separate TKonto objects.
        /// </summary>
        public TKonto KontoDomaci { get; set; }
        public TKonto KontoStrani { get; set; }
        public VrsteAnalitikeStaticnaStavka VrstaAnalitike { get; set; }
        /// <summary>
        /// The name of the analytics kind is kept as text next to VrstaAnalitike.
        /// </summary>
        public string VrstaAnalitike_Naziv { get; set; }
        /// <summary>
        /// Five analytics and five sub-analytics parameters follow, all held as strings.
        /// </summary>
        public string ParametarAnalitike1 { get; set; }
        public string ParametarAnalitike2 { get; set; }
        public string ParametarAnalitike3 { get; set; }
        public string ParametarAnalitike4 { get; set; }
        public string ParametarAnalitike5 { get; set; }
        public string ParametarSubAnalitike1 { get; set; }
        public string ParametarSubAnalitike2 { get; set; }
        public string ParametarSubAnalitike3 { get; set; }
        public string ParametarSubAnalitike4 { get; set; }
        public string ParametarSubAnalitike5 { get; set; }
    }
}
