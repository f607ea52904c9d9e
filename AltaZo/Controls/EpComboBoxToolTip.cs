/*
 * Drop-down-only combo box filled from a DataTable that shows per-item tooltips taken from other
 * columns of the same rows. Setting KolonaPrikaz and then TabelaCombo fills Items one-to-one with
 * the table's rows, so each item index is also a row index for drawing, tooltips, VratiID, SetID
 * and VratiParametar. Items are owner-drawn; after a click opens the list, the selected item's
 * tooltip appears under it, and closing the list, a mouse up or a selection change hides it. Enter
 * is turned into Tab to move focus to the next control.
 */
using AltaZo.Kalkulacija;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Controls
{
    public class EpComboBoxToolTip : ComboBox
    {
        ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Set by a click and cleared when the list closes; DrawItem shows the tooltip only while
        /// it is true.
        /// </summary>
        bool xDajToolTip = false;
        DataTable dt = null;
        string xKolonaPrikaz = string.Empty;
        string xKolonaToolTip = string.Empty;
        /// <summary>
        /// When set, DrawItem uses these columns instead of KolonaToolTip and builds a multi-line
        /// tooltip; the hover tooltip still uses KolonaToolTip.
        /// </summary>
        string[] xKolonaToolTipNiz = null;

        public EpComboBoxToolTip()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(comboBox1_DrawItem);

            this.MouseUp += new MouseEventHandler(comboBox1_MouseUp);
            this.MouseHover += new EventHandler(comboBox1_MouseHover);
            this.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            this.DropDownClosed += new EventHandler(comboBox1_DropDownClosed);

            this.Click += new EventHandler(comboBox2_Click);


            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only plain Enter matches: with a modifier, keyData carries extra flags and neither
            // test is true.
            if (keyData.ToString().ToLower() == "enter" || keyData == Keys.Return)
            {
                if (this.Focused == true)
                {
                    // Ovde simuliram pritisak na taster TAB.
                    SendKeys.Send("{TAB}");
                }
            }

            // Base processing still runs, but its result is dropped and false is returned, so the
            // key is reported as not handled.
            base.ProcessDialogKey(keyData);

            return false;
        }


        private void comboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (DesignMode)
                return;
            
            try
            {
                Point currentMousePosition = Cursor.Position;

                currentMousePosition = PointToClient(currentMousePosition);

                string newline = System.Environment.NewLine;

                // e.Index is -1 when there is no item to draw; the indexer then throws and the
                // catch skips drawing.
                String itemText = GetItemText(this.Items[e.Index]);
                string toolTip = string.Empty;

                if (xKolonaToolTipNiz == null)
                {
                    // Assumes row e.Index is the row that produced item e.Index, which holds as
                    // long as Items are only filled by TabelaCombo.
                    toolTip = (dt != null && dt.Rows.Count != 0) ? dt.Rows[e.Index][xKolonaToolTip].ToString() : string.Empty;
                }
                else
                {
                    DataRow dr = dt.Rows[e.Index];
                    foreach (string kolone in xKolonaToolTipNiz)
                    {
                        // Each column adds a line of name, colon and value. For example, columns
                        // Sifra and Opis with values 12 and Gotovina give "Sifra: 12 " and "Opis:
                        // Gotovina " on separate lines, each followed by a newline.
                        toolTip += string.Format(kolone + ": {0} {1}", dr[kolone].ToString(), newline);
                    }
                }

                e.DrawBackground();
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(itemText, e.Font, brush, e.Bounds);

                // The tooltip is placed at the bottom-right corner of the selected item's bounds
                // and lasts 1500 ms; drawing any other item, or drawing with the flag cleared,
                // hides it.
                if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && xDajToolTip)
                {
                    this.toolTip1.Show(toolTip, this, e.Bounds.Right, e.Bounds.Bottom, 1500);
                }
                else
                {
                    this.toolTip1.Hide(this);
                }

                e.DrawFocusRectangle();
            }
            catch { }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            this.toolTip1.Hide(this);
        }

        private void comboBox1_MouseHover(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            try
            {
                // Shows the selected row's KolonaToolTip value for 2000 ms; with no selection or
                // no table the access throws and nothing is shown.
                this.toolTip1.Show(dt.Rows[this.SelectedIndex][xKolonaToolTip].ToString(), this, 2000);
            }
            catch { }
        }

        private void comboBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;

            this.toolTip1.Hide(this);
        }

        private void comboBox2_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            xDajToolTip = true;
        }

        private void comboBox1_DropDownClosed(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            xDajToolTip = false;

            this.toolTip1.Hide(this);
        }
        
        public DataTable TabelaCombo
        {
            get
            {
                return dt;
            }
            // Items are rebuilt from the table on every set;
            // KolonaPrikaz must be set before this.
            set
            {
                dt = value;
                this.Items.Clear();

                if (value != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        this.Items.Add(dr[xKolonaPrikaz].ToString());
                    }
                }
            }
        }

        public string KolonaPrikaz
        {
            set
            {
                xKolonaPrikaz = value;
            }
        }

        public string KolonaToolTip
        {
            set
            {
                xKolonaToolTip = value;
            }
        }

        public string[] KolonaToolTipNiz
        {
            set
            {
                xKolonaToolTipNiz = value;
            }
        }

        public long VratiID
        {
            get
            {
                long l = -1;
                try
                {
                    // Reads a column literally named ID; no selection, no table, a missing column
                    // or a DBNull value all end in -1.
                    l = Convert.ToInt64(dt.Rows[this.SelectedIndex]["ID"]);
                }
                catch
                {
                    l = -1;
                }
                return l;
            }
        }

        /// <summary>
        /// Selects the first row whose xID column equals Value. With no match the selection stays
        /// as it was, and a value that cannot be converted stops the search silently. A changed
        /// SelectedIndex also hides the tooltip through SelectedIndexChanged.
        /// </summary>
        public void SetID(string xID, long Value)
        {
            try
            {
                if(dt == null)
                    return;

                if (dt.Rows.Count == 0)
                    return;

               for(int i = 0; i < dt.Rows.Count; i++)
               {
                   if (Convert.ToInt64(dt.Rows[i][xID]) == Value)
                   {
                       this.SelectedIndex = i;
                       break;
                   }
               }
            }
            catch
            { }
        }


        public string VratiParametar
        {
            get
            {
                string s = string.Empty;
                try
                {
                    // Gives the Parametar column of the selected row, or an empty string if the
                    // column is missing, nothing is selected or the table is null.
                    if(dt.Columns.Contains("Parametar"))
                        s = dt.Rows[this.SelectedIndex]["Parametar"].ToString();
                    else
                        s = string.Empty;
                }
                catch
                {
                    s = string.Empty;
                }
                return s;
            }
        }


    }
}
