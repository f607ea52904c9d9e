using System.ComponentModel;
using Albeno.Forme;

namespace BibliotekaKlasa
{
    partial class ZenlaRix_LogHelperComponent : Component
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public event System.Windows.Forms.DataGridViewCellEventHandler ZenlaRix_LogFilePreview_CustomCellDoubleClick;
        [Category("AlbeNo log form events")]
        [Description("Event se proziva u CHILD formi gde se radi custom doubleclick celije")]
        public virtual void OnZenlaRix_LogFilePreview_CustomCellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (ZenlaRix_LogFilePreview_CustomCellDoubleClick != null)
                ZenlaRix_LogFilePreview_CustomCellDoubleClick(sender, e);
        }

        public event ZenlaRix_LayoutAlternateColumnsListEventHandler ZenlaRix_LogFilePreview_EpAlternateLayoutColumnsList;
        [Category("AlbeNo log form events")]
        [Description("Event se proziva u CHILD formi gde se radi custom podesavanje alternativnih kolona")]
        public virtual void OnZenlaRix_LogFilePreview_EpAlternateLayoutColumnsList(object sender, ZenlaRix_LayoutAlternateColumnsListEventArgs e)
        {
            if (ZenlaRix_LogFilePreview_EpAlternateLayoutColumnsList != null)
                ZenlaRix_LogFilePreview_EpAlternateLayoutColumnsList(sender, e);
        }

        public event System.Windows.Forms.DataGridViewCellPaintingEventHandler ZenlaRix_LogFilePreview_CustomCellPainting;
        [Category("AlbeNo log form events")]
        [Description("Event se proziva u CHILD formi gde se radi custom paint za custom dodate kolone ukoliko je potrebno")]
        public virtual void OnZenlaRix_LogFilePreview_CustomCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            if (ZenlaRix_LogFilePreview_CustomCellPainting != null)
                ZenlaRix_LogFilePreview_CustomCellPainting(sender, e);
        }

        public event ZenlaRix_LogFilePreview_FormatDgvEventHandler ZenlaRix_LogFilePreview_FormatDgv;
        [Category("AlbeNo log form events")]
        [Description("Event se proziva u CHILD formi gde se vrsi podesavanje kolona prosledjenog DGV-a")]
        public virtual void OnZenlaRix_LogFilePreview_FormatDgv(object sender, ZenlaRix_LogFilePreview_FormatDgvEventArgs e)
        {
            if (ZenlaRix_LogFilePreview_FormatDgv != null)
                ZenlaRix_LogFilePreview_FormatDgv(sender, e);
        }

        public event ZenlaRix_LogFilePreview_SetFormObjectsEventHandler ZenlaRix_LogFilePreview_SetFormObjects;
        [Category("AlbeNo log form events")]
        [Description("Event se proziva prilikom starovanja forme i podesava odredjene kontrole na izabrane vrednosti")]
        public virtual void OnZenlaRix_LogFilePreview_SetFormObjects(object sender, ZenlaRix_LogFilePreview_SetFormObjectsEventArgs e)
        {
            if (ZenlaRix_LogFilePreview_SetFormObjects != null)
                ZenlaRix_LogFilePreview_SetFormObjects(sender, e);
        }

        public event ZenlaRix_LogFilePreview_CustomProcedureEventHandler ZenlaRix_LogFilePreview_CustomProcedure;
        [Category("AlbeNo log form events")]
        [Description("ProceduraZaLog - naziv procedure za prikaz podataka\nParametriProcedureZaLog - parametri procedure za prikaz podataka")]
        public void OnZenlaRix_LogFilePreview_CustomProcedure(object sender, ZenlaRix_LogFilePreview_CustomProcedureEventArgs e)
        {
            if (ZenlaRix_LogFilePreview_CustomProcedure != null)
                ZenlaRix_LogFilePreview_CustomProcedure(sender, e);
        }
    }
}
