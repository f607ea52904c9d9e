using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AltaZo.Misc.EpBrziMeni.Util
{
    public delegate void EpBMItemClickEventHandler(object sender, EpBMItemClickEventArgs e);
    public delegate void EpBMItemMouseEventHandler(object sender, EpBMItemMouseEventArgs e);
    public delegate void EpPropertyGridActionEventHandler(object sender, EpPropertyGridActionEventArgs e);

    public enum EpPropertyGridAction
    {
        Nista,
        Izmena,
        Brisanje
    }

    /// <summary>Brzi meni korisnika: zaglavlje (s_KorisnikAplBrziMeniDefault) i ikone.</summary>
    [Serializable]
    public class EpBrziMeniUseraXML
    {
        public EpBMItemXMLObjectCollection ObjektiBrzogMenia = new EpBMItemXMLObjectCollection();
        public bool DaLIDefault;
        public DateTime DatumPoslednjePostavke = DateTime.Now;
        public int Fk_KorisnikApl;
        /// <summary>Meni je ucitan iz baze, pa se i cuva u bazu (ne u XML datoteku).</summary>
        [XmlIgnore]
        public bool IZ_BAZE;
    }

    /// <summary>Jedna ikona brzog menija (red s_KorisnikAplBrziMeniStavka).</summary>
    [Serializable]
    public class EpBMItemXMLObject
    {
        public int Fk_KorisnikApl;
        public string ObjectName = string.Empty;
        public int Forma_ID;
        public string Forma_Namespace = string.Empty;
        public string Forma_Naziv = string.Empty;
        public string Icon_Text = string.Empty;
        public int Icon_location_X;
        public int Icon_location_Y;

        [XmlIgnore]
        public Bitmap Icon_Image;

        /// <summary>Slika ikone u XML datoteci, kao PNG (base64).</summary>
        [XmlElement("Icon_Image")]
        public byte[] Icon_ImageBytes
        {
            get
            {
                if (Icon_Image == null)
                {
                    return null;
                }
                // The image is encoded again on every read, so each get returns a new PNG array
                // and the format of the source picture is not kept.
                using (MemoryStream ms = new MemoryStream())
                {
                    Icon_Image.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
            set
            {
                // The stream is left open because a Bitmap built from a stream reads from it for
                // as long as the bitmap lives. A null or empty array clears the image.
                Icon_Image = (value == null || value.Length == 0) ? null : new Bitmap(new MemoryStream(value));
            }
        }
    }

    /// <summary>Ikone brzog menija; CollectionName je ime XML datoteke menija.</summary>
    [Serializable]
    public class EpBMItemXMLObjectCollection : CollectionBase
    {
        [XmlIgnore]
        public string CollectionName
        {
            // The name is constant and marked XmlIgnore, so every collection names the same file
            // and the name is never written into it.
            get { return "BrziMeni.xml"; }
        }

        /// <summary>
        /// XmlSerializer fills a CollectionBase through this typed indexer and Add, and takes the
        /// item type from them. Removing either stops the menu XML from loading.
        /// </summary>
        public EpBMItemXMLObject this[int index]
        {
            get { return (EpBMItemXMLObject)List[index]; }
        }

        public int Add(EpBMItemXMLObject value)
        {
            return List.Add(value);
        }

        /// <summary>
        /// EpBMItemXMLObject does not override Equals, so Remove and Contains match only the same
        /// instance, not an icon with equal fields.
        /// </summary>
        public void Remove(EpBMItemXMLObject value)
        {
            List.Remove(value);
        }

        public bool Contains(EpBMItemXMLObject value)
        {
            return List.Contains(value);
        }
    }

    /// <summary>Izmena slike i teksta ikone brzog menija; potvrda vraca DialogResult.Yes.</summary>
    public class EpUpdateBMItem : Form
    {
        private PictureBox pbSlika = new PictureBox();
        private TextBox tbTekst = new TextBox();
        private Button butSlika = new Button();
        private Button butOk = new Button();
        private Button butIzlaz = new Button();
        private Image xNovaSlika;

        public EpUpdateBMItem(EpBMItem it)
        {
            // This starts as the item's own image, so NovaSlika returns it unchanged when no new
            // picture is chosen.
            xNovaSlika = it.EpBMItemImage;
            this.Text = it.EpLabelText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(260, 110);
            pbSlika.Location = new Point(8, 8);
            pbSlika.Size = new Size(48, 48);
            pbSlika.SizeMode = PictureBoxSizeMode.Zoom;
            pbSlika.Image = xNovaSlika;
            tbTekst.Location = new Point(64, 8);
            tbTekst.Size = new Size(188, 20);
            tbTekst.Text = it.EpLabelText;
            butSlika.Location = new Point(64, 34);
            butSlika.Size = new Size(188, 22);
            butSlika.Text = "...";
            butSlika.Click += new EventHandler(butSlika_Click);
            butOk.Location = new Point(96, 76);
            butOk.Text = "Ok";
            butOk.DialogResult = DialogResult.Yes;
            butIzlaz.Location = new Point(178, 76);
            butIzlaz.Text = "Izlaz";
            butIzlaz.DialogResult = DialogResult.Cancel;
            this.AcceptButton = butOk;
            this.CancelButton = butIzlaz;
            this.Controls.AddRange(new Control[] { pbSlika, tbTekst, butSlika, butOk, butIzlaz });
        }

        public Image NovaSlika
        {
            get { return xNovaSlika; }
        }

        public string NoviTextIkone
        {
            get { return tbTekst.Text; }
        }

        private void butSlika_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Slike|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.ico";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    // Image.FromFile keeps the file locked while the image exists. Cancelling the
                    // dialog keeps the current picture.
                    xNovaSlika = Image.FromFile(ofd.FileName);
                    pbSlika.Image = xNovaSlika;
                }
            }
        }
    }
}
