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
    /// A static (code list) table.
    /// </summary>
    public class StaticnaTabela : DomenskiObjekatNaziv, IStaticnaTabela
    {
    }
}
