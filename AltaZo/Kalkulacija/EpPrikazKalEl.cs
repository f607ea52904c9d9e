using System.Drawing;
using System.Windows.Forms;
using AltaZo.Base;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Prikaz (samo citanje) jednog kalkulativnog elementa tekuce ili predlozene kalkulacije:
    /// naziv levo, iznos (LabIznos) desno, sa decimalama elementa.
    /// </summary>
    public class EpPrikazKalEl : UserControl
    {
        private EpLabelaBase labNaziv;
        public EpLabelaBase LabIznos;

        public EpPrikazKalEl(KalElement kalEl)
        {
            labNaziv = new EpLabelaBase();
            LabIznos = new EpLabelaBase();
            SuspendLayout();
            labNaziv.Dock = DockStyle.Left;
            labNaziv.Width = 140;
            labNaziv.Font = Util.LabelFont;
            labNaziv.TextAlign = ContentAlignment.MiddleLeft;
            labNaziv.Text = kalEl.NazivFk_St_43.Trim();
            LabIznos.Dock = DockStyle.Fill;
            LabIznos.Font = Util.TextBoxFont;
            LabIznos.BorderStyle = BorderStyle.FixedSingle;
            LabIznos.BackColor = Util.EpReadOnlyBackColorTextBox;
            LabIznos.ForeColor = Util.EpDef1ForeColorTextBox;
            LabIznos.TextAlign = ContentAlignment.MiddleRight;
            // For PROCENAT "T" the int cast drops the fraction. Other elements use their own
            // decimals with group separators of the current culture, so 1234.5 with 2 decimals
            // shows 1,234.50 in an English culture.
            LabIznos.Text = kalEl.PROCENAT == "T" ? ((int)kalEl.Vrednost).ToString() : kalEl.Vrednost.ToString("N" + kalEl.Duzina_Decimala);
            // The fill label is added before the left-docked name so docking gives the name its
            // 140 pixels first.
            Controls.Add(LabIznos);
            Controls.Add(labNaziv);
            // The control takes the element's short name, so it can be found by that name.
            Name = kalEl.SkrNazivFk_St_43;
            Size = new Size(270, 20);
            ResumeLayout(false);
        }
    }
}
