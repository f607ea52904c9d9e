using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Raspored kolona grida forme: izbor vidljivih kolona i njihovog redosleda.
    /// </summary>
    public class ZenlaRix_LayoutHelper : Component
    {
        public ZenlaRix_LayoutHelper()
        {
        }

        /// <summary>
        /// Registering with the container lets it dispose this component along with the form.
        /// </summary>
        public ZenlaRix_LayoutHelper(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Redni broj grida forme ciji se raspored cuva.
        /// </summary>
        public int DGV_INDEX { get; set; }

        /// <summary>
        /// Lista kolona (redosledom prikaza) sa oznakom vidljivosti; strelicama se menja redosled.
        /// </summary>
        public void ZenlaRix_ShowPickerList(DataGridView dgv, int dgvIndex)
        {
            using (Form frm = new Form())
            {
                frm.Text = BazneKlase.BazneFunkcije.bfMojCaption("16937");
                frm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Size = new Size(260, 360);
                CheckedListBox lista = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                // None filters nothing, so every column is listed in display order, hidden ones
                // included.
                DataGridViewColumn kolona = dgv.Columns.GetFirstColumn(DataGridViewElementStates.None);
                for (; kolona != null; kolona = dgv.Columns.GetNextColumn(kolona, DataGridViewElementStates.None, DataGridViewElementStates.None))
                    lista.Items.Add(new KolonaStavka(kolona), kolona.Visible);
                lista.KeyDown += (s, e) =>
                {
                    // Only Ctrl+Up and Ctrl+Down set a target; any other key leaves j at -1 and
                    // the handler returns.
                    int i = lista.SelectedIndex, j = e.KeyCode == Keys.Up && e.Control ? i - 1 : e.KeyCode == Keys.Down && e.Control ? i + 1 : -1;
                    if (i < 0 || j < 0 || j >= lista.Items.Count) return;
                    // RemoveAt loses the check state, so it is saved here and restored after
                    // Insert.
                    object o = lista.Items[i]; bool c = lista.GetItemChecked(i);
                    lista.Items.RemoveAt(i); lista.Items.Insert(j, o); lista.SetItemChecked(j, c); lista.SelectedIndex = j;
                    // Marking the key handled stops the list from also moving the selection by
                    // one.
                    e.Handled = true;
                };
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                // The Fill list is added before the Bottom button so the button docks first and
                // the list takes the rest.
                frm.Controls.Add(lista);
                frm.Controls.Add(ok);
                frm.AcceptButton = ok;
                if (frm.ShowDialog(dgv.FindForm()) == DialogResult.OK)
                {
                    // Closing without OK leaves the grid unchanged; list position becomes
                    // DisplayIndex, so 0 is leftmost.
                    for (int i = 0; i < lista.Items.Count; i++)
                    {
                        DataGridViewColumn c = ((KolonaStavka)lista.Items[i]).Kolona;
                        c.DisplayIndex = i;
                        c.Visible = lista.GetItemChecked(i);
                    }
                }
            }
        }

        private class KolonaStavka
        {
            public readonly DataGridViewColumn Kolona;
            public KolonaStavka(DataGridViewColumn kolona) { Kolona = kolona; }
            /// <summary>
            /// Columns without header text are listed by Name.
            /// </summary>
            public override string ToString() { return string.IsNullOrEmpty(Kolona.HeaderText) ? Kolona.Name : Kolona.HeaderText; }
        }
    }
}
