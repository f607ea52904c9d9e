using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// The sales price of an article with excise and tax.
    /// </summary>
    public class ProdajnaCena : DomenskiObjekat, IProdajnaCena
    {
        public decimal VaziZaKolicinu { get; set; }
        public decimal AkcizaProcenat { get; set; }
        public decimal MPCena { get; set; }
        public decimal VPCena { get; set; }
        public IPoreskaStopa PoreskaStopa { get; set; }

        private decimal StopaPoreza
        {
            // Without a tax rate the rate counts as 0%, so prices with tax equal those without.
            get { return PoreskaStopa == null ? 0 : PoreskaStopa.Procenat; }
        }
        public decimal NetoProdajna
        {
            get { return VPCena; }
        }
        public decimal AkcizaIznos
        {
            get { return VPCena * AkcizaProcenat / 100; }
        }
        public decimal MPCenaSaPorezom
        {
            get { return MPCena + MPIznosPoreza; }
        }
        public decimal MPIznosPoreza
        {
            // Retail tax carries no excise. MPCena 100 at 20% gives 20 tax and 120 in total.
            get { return MPCena * StopaPoreza / 100; }
        }
        public decimal VPIznosAkcize
        {
            get { return AkcizaIznos; }
        }
        public decimal VPCenaSaAkcizom
        {
            get { return VPCena + VPIznosAkcize; }
        }
        public decimal VPIznosPoreza
        {
            // Tax is charged on the price including excise. Example: VPCena 100, excise 10% and
            // tax 20% give 110 + 22 = 132.
            get { return VPCenaSaAkcizom * StopaPoreza / 100; }
        }
        public decimal VPCenaSaPorezomIAkcizom
        {
            get { return VPCenaSaAkcizom + VPIznosPoreza; }
        }
        public decimal JedinicnaCena(Albeno.Systems.Enums.TipCene tipCene)
        {
            // Any price type other than Maloprodajna gets the wholesale price with excise and tax.
            return tipCene == Albeno.Systems.Enums.TipCene.Maloprodajna ? MPCenaSaPorezom : VPCenaSaPorezomIAkcizom;
        }
    }
}
