using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Podrazumevani parametri procedure loga: period i forma ciji se log prikazuje.
    /// </summary>
    public class ZenlaRix_LogFileProcedureDefaulteParameters
    {
        /// <summary>
        /// Both defaults are taken when the object is created: from one month back up to tomorrow's
        /// midnight, so the whole current day falls inside.
        /// </summary>
        public DateTime DatumOd { get; set; } = DateTime.Today.AddMonths(-1);
        public DateTime DatumDo { get; set; } = DateTime.Today.AddDays(1);
        /// <summary>
        /// Empty rather than null by default.
        /// </summary>
        public string NazivForme { get; set; } = string.Empty;
    }

    /// <summary>
    /// The list starts empty, never null, so handlers can add names directly.
    /// </summary>
    public class ZenlaRix_LayoutAlternateColumnsListEventArgs : EventArgs
    {
        /// <summary>
        /// Kolone (DataPropertyName) koje se prikazuju umesto podrazumevanih.
        /// </summary>
        public List<string> XAlternateColumns { get; set; } = new List<string>();
    }
    public delegate void ZenlaRix_LayoutAlternateColumnsListEventHandler(object sender, ZenlaRix_LayoutAlternateColumnsListEventArgs e);

    public class ZenlaRix_LogFilePreview_FormatDgvEventArgs : EventArgs
    {
        public DataGridView XDGV { get; set; }
    }
    public delegate void ZenlaRix_LogFilePreview_FormatDgvEventHandler(object sender, ZenlaRix_LogFilePreview_FormatDgvEventArgs e);

    public class ZenlaRix_LogFilePreview_SetFormObjectsEventArgs : EventArgs
    {
        public Form XForma { get; set; }
        public string XNaslov { get; set; }
    }
    public delegate void ZenlaRix_LogFilePreview_SetFormObjectsEventHandler(object sender, ZenlaRix_LogFilePreview_SetFormObjectsEventArgs e);

    public class ZenlaRix_LogFilePreview_CustomProcedureEventArgs : EventArgs
    {
        public string ProceduraZaLog { get; set; }
        public object[] ParametriProcedureZaLog { get; set; }
    }
    public delegate void ZenlaRix_LogFilePreview_CustomProcedureEventHandler(object sender, ZenlaRix_LogFilePreview_CustomProcedureEventArgs e);
}
