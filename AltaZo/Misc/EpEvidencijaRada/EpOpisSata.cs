/*
 * A Windows Forms control that shows one working hour as a fixed grid of labels: the day and its
 * date, the hour range with any recorded minute entries, the shift, and the coloured work type.
 * InitializeComponent builds the layout, and SetOpisSata fills the value labels from an
 * EpRadniSat. Culture must be set before SetOpisSata is called, because the day name is read from
 * it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;


namespace AltaZo.Misc.EpEvidencijaRada
{
	/// <summary>
    /// Predstavlja opis sata u Evidenciji rada
	/// </summary>
	public class EpOpisSata : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label labDan;
        private System.Windows.Forms.Label labSat;
        private System.Windows.Forms.Label labSmena;
        private System.Windows.Forms.Label labDanText;
        private System.Windows.Forms.Label labSatText;
        private System.Windows.Forms.Label labSmenaText;
        private System.Windows.Forms.Label labVrstaRadaText;
        private System.Windows.Forms.Label labOkvir;

        private System.Globalization.CultureInfo culture;

      /// <summary>
      /// A null value is ignored, so the culture set before stays in place.
      /// </summary>
      [Category("AlbeNo Propeties"), 
         Description("Koja kultura se koristi za kalendar"),
         RefreshProperties(RefreshProperties.All) ] 
      public System.Globalization.CultureInfo Culture
      {  set
         {  try
            {  if (value != null)
               {
               }
            }
            catch (Exception ex)
            {  MessageBox.Show("CultureInfo Set " + ex.Message);
            }
            finally
            {  if (value != null) culture=value;
            }
         }
         get
         {  return culture;
         }
      }



        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only the layout is built here; Culture stays unset until a caller assigns it.
        /// </summary>
        public EpOpisSata()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        public void SetOpisSata(EpRadniSat rs)
        {
            // The day name comes from Culture and is title-cased, while both dates use the short
            // date format of the current thread culture. The working day is shown in brackets
            // because it can differ from the calendar date.
            labDanText.Text = culture.TextInfo.ToTitleCase(culture.DateTimeFormat.GetDayName(rs.Datum.DayOfWeek).ToString()) + "," + rs.Datum.ToShortDateString() + " (Radni dan : " + rs.RadniDan.ToShortDateString() + ")";

            // This stays empty when there are no minute records, so the label shows only the hour
            // range.
            string sEvidencijaMinuta = "";
            // Errors while building the minute list are swallowed, so the other labels are still
            // filled.
            try
            {
                if (rs.EpKolekcijaMinuta.Count > 0)
                {
                    sEvidencijaMinuta = "  - ";
                    foreach (EpSatiUtil.EpInsUpdSlog epInsUpdSlog in rs.EpKolekcijaMinuta)
                    {
                        // Each record adds "(from-to XX),", where XX is the first two characters
                        // of the work type name. The "00:00" format turns a short value of 730
                        // into "07:30".
                        sEvidencijaMinuta += "(" + epInsUpdSlog.RadniSat2TimeOd.VremeAsShort.ToString("00:00") + "-" + epInsUpdSlog.RadniSat2TimeDo.VremeAsShort.ToString("00:00") + " " + epInsUpdSlog.Naziv_VrstaRada.Substring(0, 2) + "),";
                    }

                    // This drops the comma left after the last record.
                    sEvidencijaMinuta = sEvidencijaMinuta.Substring(0, sEvidencijaMinuta.Length - 1);
                }
            }
            catch
            {
            }
            labSatText.Text = rs.RadniSat2TimeOd.VremeAsString + " do " + rs.RadniSat2TimeDo.VremeAsString + sEvidencijaMinuta;
            labSmenaText.Text = rs.Smena.ToString();
            labVrstaRadaText.Text = "(" + rs.SkrNazVrsteRada.ToString() + ") " + rs.NazVrsteRada.Trim();
            // The colour comes from the hour record, so each work type keeps its own colour.
            labVrstaRadaText.ForeColor = rs.VrstaRadaColor;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labDan = new System.Windows.Forms.Label();
            this.labSat = new System.Windows.Forms.Label();
            this.labSmena = new System.Windows.Forms.Label();
            this.labDanText = new System.Windows.Forms.Label();
            this.labSatText = new System.Windows.Forms.Label();
            this.labSmenaText = new System.Windows.Forms.Label();
            this.labVrstaRadaText = new System.Windows.Forms.Label();
            this.labOkvir = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labDan
            // 
            this.labDan.BackColor = System.Drawing.SystemColors.Info;
            this.labDan.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labDan.Location = new System.Drawing.Point(2, 4);
            this.labDan.Name = "labDan";
            this.labDan.Size = new System.Drawing.Size(100, 16);
            this.labDan.TabIndex = 0;
            this.labDan.Text = "Dan";
            this.labDan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSat
            // 
            this.labSat.BackColor = System.Drawing.SystemColors.Info;
            this.labSat.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labSat.Location = new System.Drawing.Point(2, 20);
            this.labSat.Name = "labSat";
            this.labSat.Size = new System.Drawing.Size(100, 16);
            this.labSat.TabIndex = 1;
            this.labSat.Text = "Sat od";
            this.labSat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSmena
            // 
            this.labSmena.BackColor = System.Drawing.SystemColors.Info;
            this.labSmena.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labSmena.Location = new System.Drawing.Point(2, 36);
            this.labSmena.Name = "labSmena";
            this.labSmena.Size = new System.Drawing.Size(100, 16);
            this.labSmena.TabIndex = 2;
            this.labSmena.Text = "Smena";
            this.labSmena.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDanText
            // 
            this.labDanText.BackColor = System.Drawing.SystemColors.Info;
            this.labDanText.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labDanText.Location = new System.Drawing.Point(103, 4);
            this.labDanText.Name = "labDanText";
            this.labDanText.Size = new System.Drawing.Size(634, 16);
            this.labDanText.TabIndex = 4;
            this.labDanText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSatText
            // 
            this.labSatText.BackColor = System.Drawing.SystemColors.Info;
            this.labSatText.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labSatText.Location = new System.Drawing.Point(103, 20);
            this.labSatText.Name = "labSatText";
            this.labSatText.Size = new System.Drawing.Size(634, 16);
            this.labSatText.TabIndex = 5;
            this.labSatText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSmenaText
            // 
            this.labSmenaText.BackColor = System.Drawing.SystemColors.Info;
            this.labSmenaText.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labSmenaText.Location = new System.Drawing.Point(103, 36);
            this.labSmenaText.Name = "labSmenaText";
            this.labSmenaText.Size = new System.Drawing.Size(42, 16);
            this.labSmenaText.TabIndex = 6;
            this.labSmenaText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labVrstaRadaText
            // 
            this.labVrstaRadaText.BackColor = System.Drawing.SystemColors.Info;
            this.labVrstaRadaText.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labVrstaRadaText.Location = new System.Drawing.Point(145, 36);
            this.labVrstaRadaText.Name = "labVrstaRadaText";
            this.labVrstaRadaText.Size = new System.Drawing.Size(592, 16);
            this.labVrstaRadaText.TabIndex = 7;
            this.labVrstaRadaText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labOkvir
            // 
            this.labOkvir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labOkvir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labOkvir.Location = new System.Drawing.Point(0, 2);
            this.labOkvir.Name = "labOkvir";
            this.labOkvir.Size = new System.Drawing.Size(739, 53);
            this.labOkvir.TabIndex = 8;
            // 
            // EpOpisSata
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.labVrstaRadaText,
                                                                          this.labSmenaText,
                                                                          this.labSatText,
                                                                          this.labDanText,
                                                                          this.labSmena,
                                                                          this.labSat,
                                                                          this.labDan,
                                                                          this.labOkvir});
            this.Name = "EpOpisSata";
            this.Size = new System.Drawing.Size(741, 56);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
