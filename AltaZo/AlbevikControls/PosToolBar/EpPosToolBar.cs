using System.Drawing;
using System.Windows.Forms;
using BibliotekaKlasa;

namespace AltaZo.AlbevikControls.PosToolBar
{
    /// <summary>
    /// POS tool bar na kome se dugmad preraspodeljuju prevlacenjem: spusteno dugme dobija kolonu i
    /// red celije ispod misa i tekuci sloj (dugme koje je tu stajalo prelazi na njegovo staro mesto),
    /// a EpToolBarDragDrop javlja koje je dugme spusteno (npr. da ga lista za preraspodelu izbaci).
    /// </summary>
    public class EpPosToolBar : EpBasePosToolBar
    {
        public event EpDragDropEvenHandler EpToolBarDragDrop;

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (e.Data.GetData(e.Data.GetFormats()[0]) is IEpPosToolBarItem) e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            IEpPosToolBarItem stavka = e.Data.GetData(e.Data.GetFormats()[0]) as IEpPosToolBarItem;
            if (stavka == null) return;
            Point tacka = PointToClient(new Point(e.X, e.Y));
            int kolona = Celija(GetColumnWidths(), tacka.X), red = Celija(GetRowHeights(), tacka.Y);
            Control kontrola = (Control)stavka;
            Control zauzeta = GetControlFromPosition(kolona, red);
            if (zauzeta != null && zauzeta != kontrola && zauzeta is IEpPosToolBarItem && stavka.TB_LayerIndex == EpLayerIndex && stavka.TB_Column >= 0)
            {
                ((IEpPosToolBarItem)zauzeta).TB_Column = stavka.TB_Column;
                ((IEpPosToolBarItem)zauzeta).TB_Row = stavka.TB_Row;
                SetCellPosition(zauzeta, new TableLayoutPanelCellPosition(stavka.TB_Column, stavka.TB_Row));
            }
            stavka.TB_Column = kolona;
            stavka.TB_Row = red;
            stavka.TB_LayerIndex = EpLayerIndex;
            stavka.TB_Unassigned = false;
            stavka.InLayer = true;
            if (kontrola.Parent != this) Controls.Add(kontrola, kolona, red);
            else SetCellPosition(kontrola, new TableLayoutPanelCellPosition(kolona, red));
            if (EpToolBarDragDrop != null) EpToolBarDragDrop(stavka, new EpDragDropEventArgs(e));
        }

        private static int Celija(int[] velicine, int polozaj)
        {
            int kraj = 0;
            for (int i = 0; i < velicine.Length; i++)
            {
                kraj += velicine[i];
                if (polozaj < kraj) return i;
            }
            return velicine.Length - 1;
        }
    }
}
