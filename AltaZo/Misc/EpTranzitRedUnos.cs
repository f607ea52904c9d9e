/*
 * Shows one item of a transit document in a fixed panel: article code and name, quantities in the
 * supplier's unit and in the stock unit, normativ, surplus, shortage and damaged quantities, tax
 * percent and sale price with PDV. A caller assigns ValuesStavka and then passes a DataRow to
 * SetSlogKalkulacija. That method has the TranzitStavkaValues object reset itself and parse the
 * row's columns into typed fields, and SetValues then copies those fields into labels and numeric
 * text boxes. The TranzitStavkaValues instance is the only state shared between these steps, and
 * the control reads it only through get-only properties.
 */
using System;
using AltaZo.Base;
using AltaZo.Util;
using System.Data;

namespace AltaZo.Misc
{
  public class EpTranzitRedUnos : System.Windows.Forms.UserControl
  {
    public EpTranzitRedUnos()
    {
      InitializeComponent();
      this.SetTipDokumenta(true /*Otpremnica*/);
    }
    /// <summary>
    /// InitializeComponent never creates this container, so it stays null unless other code assigns
    /// it.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Holds the row most recently passed to SetSlogKalkulacija, or null if that call got null.
    /// </summary>
    private System.Data.DataRow CurrRow = null;

	  #region << Dispose >>
	
	  // Override dispose to clean up the component list.
	  protected override void Dispose( bool disposing )
	    {
	      // Managed cleanup runs only when disposing is true, which is the case for an explicit
	      // Dispose call and not for finalization.
	      if( disposing )
	        {
	          if( components != null )
	            {
	              components.Dispose();
	            }
	        }
	      // Always runs, so the base control still disposes its child controls, including panel1
	      // and everything inside it.
	      base.Dispose( disposing );
	    }

	  #endregion

    #region << Component Designer generated code >>
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
        this.tbPorucenoDob = new AltaZo.Base.EpTextBoxBase();
        this.tbArtikalNazivRO = new System.Windows.Forms.Label();
        this.tbPorucenoZal = new AltaZo.Base.EpTextBoxBase();
        this.tbNormativ = new AltaZo.Base.EpTextBoxBase();
        this.tbIsporucenoZal = new AltaZo.Base.EpTextBoxBase();
        this.tbIsporucenoZalRO = new System.Windows.Forms.Label();
        this.tbVisakDob = new AltaZo.Base.EpTextBoxBase();
        this.butSacuvajUpis = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.labProcenatCaption = new System.Windows.Forms.Label();
        this.tbProdajnaCenaRO = new AltaZo.Base.EpLabelaBase();
        this.labProdajnaCenaCaption = new AltaZo.Base.EpLabelaBase();
        this.tbProcenatPorezaRO = new System.Windows.Forms.Label();
        this.labProcenatPorezaCaption = new System.Windows.Forms.Label();
        this.tbManjakDob = new AltaZo.Base.EpTextBoxBase();
        this.tbOstecenoDob = new AltaZo.Base.EpTextBoxBase();
        this.tbTncUpis = new AltaZo.Base.EpTextBoxBase();
        this.epLabelaBase9 = new AltaZo.Base.EpLabelaBase();
        this.tbPcUpis = new AltaZo.Base.EpTextBoxBase();
        this.epLabelaBase6 = new AltaZo.Base.EpLabelaBase();
        this.epLabelaBase4 = new AltaZo.Base.EpLabelaBase();
        this.epLabelaBase2 = new AltaZo.Base.EpLabelaBase();
        this.tbPcPdvUpis = new AltaZo.Base.EpTextBoxBase();
        this.epLabelaBase1 = new AltaZo.Base.EpLabelaBase();
        this.tbPrcMarUpis = new AltaZo.Base.EpTextBoxBase();
        this.tbPredMMTr = new AltaZo.Base.EpTextBoxBase();
        this.tbPcPdvUpisRO = new AltaZo.Base.EpLabelaBase();
        this.tbPrcMarUpisRO = new AltaZo.Base.EpLabelaBase();
        this.tbPcUpisRO = new AltaZo.Base.EpLabelaBase();
        this.tbTncUpisRO = new AltaZo.Base.EpLabelaBase();
        this.tbMMTrUpis = new AltaZo.Base.EpLabelaBase();
        this.labArtikalCaption = new System.Windows.Forms.Label();
        this.tbArtikalSifraRO = new System.Windows.Forms.Label();
        this.labPorucenoDobCaption = new System.Windows.Forms.Label();
        this.tbPorucenoDobRO = new System.Windows.Forms.Label();
        this.labtbPorucenoDobJME = new System.Windows.Forms.Label();
        this.labPorucenoZalCaption = new System.Windows.Forms.Label();
        this.tbPorucenoZalRO = new System.Windows.Forms.Label();
        this.labtbPorucenoZalJME = new System.Windows.Forms.Label();
        this.labtbVisakDobJME = new System.Windows.Forms.Label();
        this.labtbManjakDobJME = new System.Windows.Forms.Label();
        this.tbOstecenoDobRO = new System.Windows.Forms.Label();
        this.tbManjakDobRO = new System.Windows.Forms.Label();
        this.tbVisakDobRO = new System.Windows.Forms.Label();
        this.labtbOstecenoDobJME = new System.Windows.Forms.Label();
        this.labIsporucenoZalROCaption = new System.Windows.Forms.Label();
        this.labNormativCaption = new System.Windows.Forms.Label();
        this.tbNormativRO = new System.Windows.Forms.Label();
        this.labtbIsporucenoZalJME = new System.Windows.Forms.Label();
        this.labVisakDobCaption = new System.Windows.Forms.Label();
        this.labManjakDobCaption = new System.Windows.Forms.Label();
        this.labOstecenoDobCaption = new System.Windows.Forms.Label();
        this.label20 = new System.Windows.Forms.Label();
        this.panel2 = new System.Windows.Forms.Panel();
        this.panel3 = new System.Windows.Forms.Panel();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tbPorucenoDob
        // 
        this.tbPorucenoDob.BackColor = System.Drawing.Color.White;
        this.tbPorucenoDob.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbPorucenoDob.DecimalPlaces = 8;
        this.tbPorucenoDob.DecimZaokruzenjeNa = 8;
        this.tbPorucenoDob.DelBriseCeoText = true;
        this.tbPorucenoDob.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbPorucenoDob.InputOk = false;
        this.tbPorucenoDob.Location = new System.Drawing.Point(104, 42);
        this.tbPorucenoDob.Name = "tbPorucenoDob";
        this.tbPorucenoDob.pKojaDelKomanda = null;
        this.tbPorucenoDob.pKojaInsKomanda = null;
        this.tbPorucenoDob.pKojaMiJeSelect = null;
        this.tbPorucenoDob.pKojaUpdKomanda = null;
        this.tbPorucenoDob.pKojiSamRedniBrojIUParametra = 0;
        this.tbPorucenoDob.pKoristimProveruPerioda = false;
        this.tbPorucenoDob.pTabelaSpSifraNext = "";
        this.tbPorucenoDob.pUnosObavezan = false;
        this.tbPorucenoDob.pZabraniPristup = false;
        this.tbPorucenoDob.pZakObrPer = true;
        this.tbPorucenoDob.SelektujemCeoText = true;
        this.tbPorucenoDob.Size = new System.Drawing.Size(111, 14);
        this.tbPorucenoDob.TabIndex = 0;
        this.tbPorucenoDob.Text = "0.00000000";
        this.tbPorucenoDob.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbPorucenoDob.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // tbArtikalNazivRO
        // 
        this.tbArtikalNazivRO.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.tbArtikalNazivRO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbArtikalNazivRO.Location = new System.Drawing.Point(217, 1);
        this.tbArtikalNazivRO.Name = "tbArtikalNazivRO";
        this.tbArtikalNazivRO.Size = new System.Drawing.Size(653, 27);
        this.tbArtikalNazivRO.TabIndex = 11;
        this.tbArtikalNazivRO.Text = "sifra  naziv artikla";
        this.tbArtikalNazivRO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tbPorucenoZal
        // 
        this.tbPorucenoZal.BackColor = System.Drawing.Color.White;
        this.tbPorucenoZal.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbPorucenoZal.DecimalPlaces = 8;
        this.tbPorucenoZal.DecimZaokruzenjeNa = 8;
        this.tbPorucenoZal.DelBriseCeoText = true;
        this.tbPorucenoZal.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbPorucenoZal.InputOk = false;
        this.tbPorucenoZal.Location = new System.Drawing.Point(104, 98);
        this.tbPorucenoZal.Name = "tbPorucenoZal";
        this.tbPorucenoZal.pKojaDelKomanda = null;
        this.tbPorucenoZal.pKojaInsKomanda = null;
        this.tbPorucenoZal.pKojaMiJeSelect = null;
        this.tbPorucenoZal.pKojaUpdKomanda = null;
        this.tbPorucenoZal.pKojiSamRedniBrojIUParametra = 0;
        this.tbPorucenoZal.pKoristimProveruPerioda = false;
        this.tbPorucenoZal.pTabelaSpSifraNext = "";
        this.tbPorucenoZal.pUnosObavezan = false;
        this.tbPorucenoZal.pZabraniPristup = false;
        this.tbPorucenoZal.pZakObrPer = true;
        this.tbPorucenoZal.SelektujemCeoText = true;
        this.tbPorucenoZal.Size = new System.Drawing.Size(111, 14);
        this.tbPorucenoZal.TabIndex = 2;
        this.tbPorucenoZal.Text = "0.00000000";
        this.tbPorucenoZal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbPorucenoZal.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // tbNormativ
        // 
        this.tbNormativ.BackColor = System.Drawing.Color.White;
        this.tbNormativ.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbNormativ.DecimalPlaces = 8;
        this.tbNormativ.DecimZaokruzenjeNa = 8;
        this.tbNormativ.DelBriseCeoText = true;
        this.tbNormativ.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbNormativ.InputOk = false;
        this.tbNormativ.Location = new System.Drawing.Point(104, 70);
        this.tbNormativ.Name = "tbNormativ";
        this.tbNormativ.pKojaDelKomanda = null;
        this.tbNormativ.pKojaInsKomanda = null;
        this.tbNormativ.pKojaMiJeSelect = null;
        this.tbNormativ.pKojaUpdKomanda = null;
        this.tbNormativ.pKojiSamRedniBrojIUParametra = 0;
        this.tbNormativ.pKoristimProveruPerioda = false;
        this.tbNormativ.pTabelaSpSifraNext = "";
        this.tbNormativ.pUnosObavezan = false;
        this.tbNormativ.pZabraniPristup = false;
        this.tbNormativ.pZakObrPer = true;
        this.tbNormativ.SelektujemCeoText = true;
        this.tbNormativ.Size = new System.Drawing.Size(170, 14);
        this.tbNormativ.TabIndex = 1;
        this.tbNormativ.Text = "0.00000000";
        this.tbNormativ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbNormativ.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // tbIsporucenoZal
        // 
        this.tbIsporucenoZal.BackColor = System.Drawing.Color.White;
        this.tbIsporucenoZal.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbIsporucenoZal.DecimalPlaces = 8;
        this.tbIsporucenoZal.DecimZaokruzenjeNa = 8;
        this.tbIsporucenoZal.DelBriseCeoText = true;
        this.tbIsporucenoZal.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbIsporucenoZal.InputOk = false;
        this.tbIsporucenoZal.Location = new System.Drawing.Point(277, 98);
        this.tbIsporucenoZal.Name = "tbIsporucenoZal";
        this.tbIsporucenoZal.pKojaDelKomanda = null;
        this.tbIsporucenoZal.pKojaInsKomanda = null;
        this.tbIsporucenoZal.pKojaMiJeSelect = null;
        this.tbIsporucenoZal.pKojaUpdKomanda = null;
        this.tbIsporucenoZal.pKojiSamRedniBrojIUParametra = 0;
        this.tbIsporucenoZal.pKoristimProveruPerioda = false;
        this.tbIsporucenoZal.pTabelaSpSifraNext = "";
        this.tbIsporucenoZal.pUnosObavezan = false;
        this.tbIsporucenoZal.pZabraniPristup = false;
        this.tbIsporucenoZal.pZakObrPer = true;
        this.tbIsporucenoZal.SelektujemCeoText = true;
        this.tbIsporucenoZal.Size = new System.Drawing.Size(111, 14);
        this.tbIsporucenoZal.TabIndex = 3;
        this.tbIsporucenoZal.Text = "0.00000000";
        this.tbIsporucenoZal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbIsporucenoZal.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // tbIsporucenoZalRO
        // 
        this.tbIsporucenoZalRO.BackColor = System.Drawing.Color.White;
        this.tbIsporucenoZalRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbIsporucenoZalRO.Location = new System.Drawing.Point(276, 91);
        this.tbIsporucenoZalRO.Name = "tbIsporucenoZalRO";
        this.tbIsporucenoZalRO.Size = new System.Drawing.Size(113, 27);
        this.tbIsporucenoZalRO.TabIndex = 21;
        this.tbIsporucenoZalRO.Text = "0.000";
        this.tbIsporucenoZalRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbVisakDob
        // 
        this.tbVisakDob.BackColor = System.Drawing.Color.White;
        this.tbVisakDob.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbVisakDob.DecimalPlaces = 8;
        this.tbVisakDob.DecimZaokruzenjeNa = 8;
        this.tbVisakDob.DelBriseCeoText = true;
        this.tbVisakDob.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbVisakDob.InputOk = false;
        this.tbVisakDob.Location = new System.Drawing.Point(552, 42);
        this.tbVisakDob.Name = "tbVisakDob";
        this.tbVisakDob.pKojaDelKomanda = null;
        this.tbVisakDob.pKojaInsKomanda = null;
        this.tbVisakDob.pKojaMiJeSelect = null;
        this.tbVisakDob.pKojaUpdKomanda = null;
        this.tbVisakDob.pKojiSamRedniBrojIUParametra = 0;
        this.tbVisakDob.pKoristimProveruPerioda = false;
        this.tbVisakDob.pTabelaSpSifraNext = "";
        this.tbVisakDob.pUnosObavezan = false;
        this.tbVisakDob.pZabraniPristup = false;
        this.tbVisakDob.pZakObrPer = true;
        this.tbVisakDob.SelektujemCeoText = true;
        this.tbVisakDob.Size = new System.Drawing.Size(111, 14);
        this.tbVisakDob.TabIndex = 4;
        this.tbVisakDob.Text = "0.00000000";
        this.tbVisakDob.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbVisakDob.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // butSacuvajUpis
        // 
        this.butSacuvajUpis.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(192)));
        this.butSacuvajUpis.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.butSacuvajUpis.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
        this.butSacuvajUpis.Location = new System.Drawing.Point(871, 1);
        this.butSacuvajUpis.Name = "butSacuvajUpis";
        this.butSacuvajUpis.Size = new System.Drawing.Size(20, 123);
        this.butSacuvajUpis.TabIndex = 8;
        this.butSacuvajUpis.Text = "U P I Š I";
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.Gray;
        this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                             this.labProcenatCaption,
                                             this.tbProdajnaCenaRO,
                                             this.labProdajnaCenaCaption,
                                             this.tbProcenatPorezaRO,
                                             this.labProcenatPorezaCaption,
                                             this.tbVisakDob,
                                             this.tbManjakDob,
                                             this.tbOstecenoDob,
                                             this.tbPorucenoZal,
                                             this.tbIsporucenoZal,
                                             this.tbNormativ,
                                             this.tbPorucenoDob,
                                             this.tbTncUpis,
                                             this.epLabelaBase9,
                                             this.tbPcUpis,
                                             this.epLabelaBase6,
                                             this.epLabelaBase4,
                                             this.epLabelaBase2,
                                             this.tbPcPdvUpis,
                                             this.epLabelaBase1,
                                             this.tbPrcMarUpis,
                                             this.tbPredMMTr,
                                             this.tbPcPdvUpisRO,
                                             this.tbPrcMarUpisRO,
                                             this.tbPcUpisRO,
                                             this.tbTncUpisRO,
                                             this.tbMMTrUpis,
                                             this.labArtikalCaption,
                                             this.tbArtikalSifraRO,
                                             this.labPorucenoDobCaption,
                                             this.tbPorucenoDobRO,
                                             this.labtbPorucenoDobJME,
                                             this.labPorucenoZalCaption,
                                             this.tbPorucenoZalRO,
                                             this.labtbPorucenoZalJME,
                                             this.labtbVisakDobJME,
                                             this.labtbManjakDobJME,
                                             this.tbOstecenoDobRO,
                                             this.tbManjakDobRO,
                                             this.tbVisakDobRO,
                                             this.labtbOstecenoDobJME,
                                             this.labIsporucenoZalROCaption,
                                             this.labNormativCaption,
                                             this.tbNormativRO,
                                             this.tbIsporucenoZalRO,
                                             this.labtbIsporucenoZalJME,
                                             this.labVisakDobCaption,
                                             this.labManjakDobCaption,
                                             this.labOstecenoDobCaption,
                                             this.label20,
                                             this.tbArtikalNazivRO,
                                             this.butSacuvajUpis,
                                             this.panel2,
                                             this.panel3});
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(892, 124);
        this.panel1.TabIndex = 0;
        // 
        // labProcenatCaption
        // 
        this.labProcenatCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labProcenatCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labProcenatCaption.Location = new System.Drawing.Point(854, 35);
        this.labProcenatCaption.Name = "labProcenatCaption";
        this.labProcenatCaption.Size = new System.Drawing.Size(16, 27);
        this.labProcenatCaption.TabIndex = 34;
        this.labProcenatCaption.Text = "%";
        this.labProcenatCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tbProdajnaCenaRO
        // 
        this.tbProdajnaCenaRO.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.tbProdajnaCenaRO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbProdajnaCenaRO.ForeColor = System.Drawing.Color.Black;
        this.tbProdajnaCenaRO.Location = new System.Drawing.Point(724, 91);
        this.tbProdajnaCenaRO.Name = "tbProdajnaCenaRO";
        this.tbProdajnaCenaRO.pIdLexeme = 0;
        this.tbProdajnaCenaRO.Size = new System.Drawing.Size(146, 27);
        this.tbProdajnaCenaRO.TabIndex = 36;
        this.tbProdajnaCenaRO.Text = "9,999,999.99";
        this.tbProdajnaCenaRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labProdajnaCenaCaption
        // 
        this.labProdajnaCenaCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labProdajnaCenaCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.labProdajnaCenaCaption.ForeColor = System.Drawing.Color.Black;
        this.labProdajnaCenaCaption.Location = new System.Drawing.Point(724, 63);
        this.labProdajnaCenaCaption.Name = "labProdajnaCenaCaption";
        this.labProdajnaCenaCaption.pIdLexeme = 0;
        this.labProdajnaCenaCaption.Size = new System.Drawing.Size(146, 27);
        this.labProdajnaCenaCaption.TabIndex = 35;
        this.labProdajnaCenaCaption.Text = "PRODAJNA CENA sa PDV";
        this.labProdajnaCenaCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tbProcenatPorezaRO
        // 
        this.tbProcenatPorezaRO.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.tbProcenatPorezaRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbProcenatPorezaRO.Location = new System.Drawing.Point(781, 35);
        this.tbProcenatPorezaRO.Name = "tbProcenatPorezaRO";
        this.tbProcenatPorezaRO.Size = new System.Drawing.Size(72, 27);
        this.tbProcenatPorezaRO.TabIndex = 33;
        this.tbProcenatPorezaRO.Text = "000.00";
        this.tbProcenatPorezaRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labProcenatPorezaCaption
        // 
        this.labProcenatPorezaCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labProcenatPorezaCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labProcenatPorezaCaption.Location = new System.Drawing.Point(724, 35);
        this.labProcenatPorezaCaption.Name = "labProcenatPorezaCaption";
        this.labProcenatPorezaCaption.Size = new System.Drawing.Size(56, 27);
        this.labProcenatPorezaCaption.TabIndex = 32;
        this.labProcenatPorezaCaption.Text = "% Poreza";
        this.labProcenatPorezaCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tbManjakDob
        // 
        this.tbManjakDob.BackColor = System.Drawing.Color.White;
        this.tbManjakDob.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbManjakDob.DecimalPlaces = 8;
        this.tbManjakDob.DecimZaokruzenjeNa = 8;
        this.tbManjakDob.DelBriseCeoText = true;
        this.tbManjakDob.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbManjakDob.InputOk = false;
        this.tbManjakDob.Location = new System.Drawing.Point(552, 70);
        this.tbManjakDob.Name = "tbManjakDob";
        this.tbManjakDob.pKojaDelKomanda = null;
        this.tbManjakDob.pKojaInsKomanda = null;
        this.tbManjakDob.pKojaMiJeSelect = null;
        this.tbManjakDob.pKojaUpdKomanda = null;
        this.tbManjakDob.pKojiSamRedniBrojIUParametra = 0;
        this.tbManjakDob.pKoristimProveruPerioda = false;
        this.tbManjakDob.pTabelaSpSifraNext = "";
        this.tbManjakDob.pUnosObavezan = false;
        this.tbManjakDob.pZabraniPristup = false;
        this.tbManjakDob.pZakObrPer = true;
        this.tbManjakDob.SelektujemCeoText = true;
        this.tbManjakDob.Size = new System.Drawing.Size(111, 14);
        this.tbManjakDob.TabIndex = 5;
        this.tbManjakDob.Text = "0.00000000";
        this.tbManjakDob.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbManjakDob.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // tbOstecenoDob
        // 
        this.tbOstecenoDob.BackColor = System.Drawing.Color.White;
        this.tbOstecenoDob.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbOstecenoDob.DecimalPlaces = 8;
        this.tbOstecenoDob.DecimZaokruzenjeNa = 8;
        this.tbOstecenoDob.DelBriseCeoText = true;
        this.tbOstecenoDob.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbOstecenoDob.InputOk = false;
        this.tbOstecenoDob.Location = new System.Drawing.Point(552, 98);
        this.tbOstecenoDob.Name = "tbOstecenoDob";
        this.tbOstecenoDob.pKojaDelKomanda = null;
        this.tbOstecenoDob.pKojaInsKomanda = null;
        this.tbOstecenoDob.pKojaMiJeSelect = null;
        this.tbOstecenoDob.pKojaUpdKomanda = null;
        this.tbOstecenoDob.pKojiSamRedniBrojIUParametra = 0;
        this.tbOstecenoDob.pKoristimProveruPerioda = false;
        this.tbOstecenoDob.pTabelaSpSifraNext = "";
        this.tbOstecenoDob.pUnosObavezan = false;
        this.tbOstecenoDob.pZabraniPristup = false;
        this.tbOstecenoDob.pZakObrPer = true;
        this.tbOstecenoDob.SelektujemCeoText = true;
        this.tbOstecenoDob.Size = new System.Drawing.Size(111, 14);
        this.tbOstecenoDob.TabIndex = 6;
        this.tbOstecenoDob.Text = "0.00000000";
        this.tbOstecenoDob.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbOstecenoDob.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // tbTncUpis
        // 
        this.tbTncUpis.BackColor = System.Drawing.Color.White;
        this.tbTncUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbTncUpis.DecimalPlaces = 5;
        this.tbTncUpis.DecimZaokruzenjeNa = 8;
        this.tbTncUpis.DelBriseCeoText = true;
        this.tbTncUpis.Enabled = false;
        this.tbTncUpis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbTncUpis.ForeColor = System.Drawing.Color.Black;
        this.tbTncUpis.InputOk = false;
        this.tbTncUpis.Location = new System.Drawing.Point(336, 328);
        this.tbTncUpis.Name = "tbTncUpis";
        this.tbTncUpis.pKojaDelKomanda = null;
        this.tbTncUpis.pKojaInsKomanda = null;
        this.tbTncUpis.pKojaMiJeSelect = null;
        this.tbTncUpis.pKojaUpdKomanda = null;
        this.tbTncUpis.pKojiSamRedniBrojIUParametra = 0;
        this.tbTncUpis.pKoristimProveruPerioda = false;
        this.tbTncUpis.pTabelaSpSifraNext = "";
        this.tbTncUpis.pUnosObavezan = false;
        this.tbTncUpis.pZabraniPristup = false;
        this.tbTncUpis.pZakObrPer = true;
        this.tbTncUpis.ReadOnly = true;
        this.tbTncUpis.SelektujemCeoText = true;
        this.tbTncUpis.Size = new System.Drawing.Size(79, 14);
        this.tbTncUpis.TabIndex = 49;
        this.tbTncUpis.TabStop = false;
        this.tbTncUpis.Text = "0.00000";
        this.tbTncUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbTncUpis.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // epLabelaBase9
        // 
        this.epLabelaBase9.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.epLabelaBase9.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.epLabelaBase9.ForeColor = System.Drawing.Color.Black;
        this.epLabelaBase9.Location = new System.Drawing.Point(459, 125);
        this.epLabelaBase9.Name = "epLabelaBase9";
        this.epLabelaBase9.pIdLexeme = 0;
        this.epLabelaBase9.Size = new System.Drawing.Size(134, 29);
        this.epLabelaBase9.TabIndex = 45;
        this.epLabelaBase9.Text = "PRODAJNA CENA sa PDV";
        this.epLabelaBase9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tbPcUpis
        // 
        this.tbPcUpis.BackColor = System.Drawing.Color.White;
        this.tbPcUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbPcUpis.DecimalPlaces = 8;
        this.tbPcUpis.DecimZaokruzenjeNa = 8;
        this.tbPcUpis.DelBriseCeoText = true;
        this.tbPcUpis.Enabled = false;
        this.tbPcUpis.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbPcUpis.ForeColor = System.Drawing.Color.Black;
        this.tbPcUpis.InputOk = false;
        this.tbPcUpis.Location = new System.Drawing.Point(252, 161);
        this.tbPcUpis.Name = "tbPcUpis";
        this.tbPcUpis.pKojaDelKomanda = null;
        this.tbPcUpis.pKojaInsKomanda = null;
        this.tbPcUpis.pKojaMiJeSelect = null;
        this.tbPcUpis.pKojaUpdKomanda = null;
        this.tbPcUpis.pKojiSamRedniBrojIUParametra = 0;
        this.tbPcUpis.pKoristimProveruPerioda = false;
        this.tbPcUpis.pTabelaSpSifraNext = "";
        this.tbPcUpis.pUnosObavezan = false;
        this.tbPcUpis.pZabraniPristup = false;
        this.tbPcUpis.pZakObrPer = true;
        this.tbPcUpis.ReadOnly = true;
        this.tbPcUpis.SelektujemCeoText = true;
        this.tbPcUpis.Size = new System.Drawing.Size(132, 14);
        this.tbPcUpis.TabIndex = 7;
        this.tbPcUpis.TabStop = false;
        this.tbPcUpis.Text = "0.00000000";
        this.tbPcUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbPcUpis.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // epLabelaBase6
        // 
        this.epLabelaBase6.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.epLabelaBase6.Font = new System.Drawing.Font("Tahoma", 8F);
        this.epLabelaBase6.ForeColor = System.Drawing.Color.Black;
        this.epLabelaBase6.Location = new System.Drawing.Point(594, 125);
        this.epLabelaBase6.Name = "epLabelaBase6";
        this.epLabelaBase6.pIdLexeme = 0;
        this.epLabelaBase6.Size = new System.Drawing.Size(129, 29);
        this.epLabelaBase6.TabIndex = 47;
        this.epLabelaBase6.Text = "Min. marža TR.";
        this.epLabelaBase6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // epLabelaBase4
        // 
        this.epLabelaBase4.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.epLabelaBase4.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.epLabelaBase4.ForeColor = System.Drawing.Color.Black;
        this.epLabelaBase4.Location = new System.Drawing.Point(251, 125);
        this.epLabelaBase4.Name = "epLabelaBase4";
        this.epLabelaBase4.pIdLexeme = 0;
        this.epLabelaBase4.Size = new System.Drawing.Size(134, 29);
        this.epLabelaBase4.TabIndex = 41;
        this.epLabelaBase4.Text = "PRODAJNA CENA";
        this.epLabelaBase4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // epLabelaBase2
        // 
        this.epLabelaBase2.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.epLabelaBase2.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.epLabelaBase2.ForeColor = System.Drawing.Color.Black;
        this.epLabelaBase2.Location = new System.Drawing.Point(131, 125);
        this.epLabelaBase2.Name = "epLabelaBase2";
        this.epLabelaBase2.pIdLexeme = 0;
        this.epLabelaBase2.Size = new System.Drawing.Size(119, 29);
        this.epLabelaBase2.TabIndex = 39;
        this.epLabelaBase2.Text = "Marža %";
        this.epLabelaBase2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tbPcPdvUpis
        // 
        this.tbPcPdvUpis.BackColor = System.Drawing.Color.White;
        this.tbPcPdvUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbPcPdvUpis.DecimalPlaces = 2;
        this.tbPcPdvUpis.DecimZaokruzenjeNa = 8;
        this.tbPcPdvUpis.DelBriseCeoText = true;
        this.tbPcPdvUpis.Enabled = false;
        this.tbPcPdvUpis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbPcPdvUpis.ForeColor = System.Drawing.Color.Black;
        this.tbPcPdvUpis.InputOk = false;
        this.tbPcPdvUpis.Location = new System.Drawing.Point(600, 328);
        this.tbPcPdvUpis.Name = "tbPcPdvUpis";
        this.tbPcPdvUpis.pKojaDelKomanda = null;
        this.tbPcPdvUpis.pKojaInsKomanda = null;
        this.tbPcPdvUpis.pKojaMiJeSelect = null;
        this.tbPcPdvUpis.pKojaUpdKomanda = null;
        this.tbPcPdvUpis.pKojiSamRedniBrojIUParametra = 0;
        this.tbPcPdvUpis.pKoristimProveruPerioda = false;
        this.tbPcPdvUpis.pTabelaSpSifraNext = "";
        this.tbPcPdvUpis.pUnosObavezan = false;
        this.tbPcPdvUpis.pZabraniPristup = false;
        this.tbPcPdvUpis.pZakObrPer = true;
        this.tbPcPdvUpis.ReadOnly = true;
        this.tbPcPdvUpis.SelektujemCeoText = true;
        this.tbPcPdvUpis.Size = new System.Drawing.Size(79, 14);
        this.tbPcPdvUpis.TabIndex = 51;
        this.tbPcPdvUpis.TabStop = false;
        this.tbPcPdvUpis.Text = "0.00";
        this.tbPcPdvUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbPcPdvUpis.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // epLabelaBase1
        // 
        this.epLabelaBase1.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.epLabelaBase1.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.epLabelaBase1.ForeColor = System.Drawing.Color.Black;
        this.epLabelaBase1.Location = new System.Drawing.Point(1, 125);
        this.epLabelaBase1.Name = "epLabelaBase1";
        this.epLabelaBase1.pIdLexeme = 0;
        this.epLabelaBase1.Size = new System.Drawing.Size(129, 29);
        this.epLabelaBase1.TabIndex = 37;
        this.epLabelaBase1.Text = "TNC";
        this.epLabelaBase1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tbPrcMarUpis
        // 
        this.tbPrcMarUpis.BackColor = System.Drawing.Color.White;
        this.tbPrcMarUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbPrcMarUpis.DecimalPlaces = 5;
        this.tbPrcMarUpis.DecimZaokruzenjeNa = 8;
        this.tbPrcMarUpis.DelBriseCeoText = true;
        this.tbPrcMarUpis.Enabled = false;
        this.tbPrcMarUpis.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbPrcMarUpis.ForeColor = System.Drawing.Color.Black;
        this.tbPrcMarUpis.InputOk = false;
        this.tbPrcMarUpis.Location = new System.Drawing.Point(448, 328);
        this.tbPrcMarUpis.Name = "tbPrcMarUpis";
        this.tbPrcMarUpis.pKojaDelKomanda = null;
        this.tbPrcMarUpis.pKojaInsKomanda = null;
        this.tbPrcMarUpis.pKojaMiJeSelect = null;
        this.tbPrcMarUpis.pKojaUpdKomanda = null;
        this.tbPrcMarUpis.pKojiSamRedniBrojIUParametra = 0;
        this.tbPrcMarUpis.pKoristimProveruPerioda = false;
        this.tbPrcMarUpis.pTabelaSpSifraNext = "";
        this.tbPrcMarUpis.pUnosObavezan = false;
        this.tbPrcMarUpis.pZabraniPristup = false;
        this.tbPrcMarUpis.pZakObrPer = true;
        this.tbPrcMarUpis.ReadOnly = true;
        this.tbPrcMarUpis.SelektujemCeoText = true;
        this.tbPrcMarUpis.Size = new System.Drawing.Size(44, 14);
        this.tbPrcMarUpis.TabIndex = 50;
        this.tbPrcMarUpis.TabStop = false;
        this.tbPrcMarUpis.Text = "0.00000";
        this.tbPrcMarUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbPrcMarUpis.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // tbPredMMTr
        // 
        this.tbPredMMTr.BackColor = System.Drawing.Color.White;
        this.tbPredMMTr.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbPredMMTr.DecimalPlaces = 2;
        this.tbPredMMTr.DecimZaokruzenjeNa = 3;
        this.tbPredMMTr.DelBriseCeoText = true;
        this.tbPredMMTr.Enabled = false;
        this.tbPredMMTr.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbPredMMTr.ForeColor = System.Drawing.Color.Black;
        this.tbPredMMTr.InputOk = false;
        this.tbPredMMTr.Location = new System.Drawing.Point(696, 328);
        this.tbPredMMTr.Name = "tbPredMMTr";
        this.tbPredMMTr.pKojaDelKomanda = null;
        this.tbPredMMTr.pKojaInsKomanda = null;
        this.tbPredMMTr.pKojaMiJeSelect = null;
        this.tbPredMMTr.pKojaUpdKomanda = null;
        this.tbPredMMTr.pKojiSamRedniBrojIUParametra = 0;
        this.tbPredMMTr.pKoristimProveruPerioda = false;
        this.tbPredMMTr.pTabelaSpSifraNext = "";
        this.tbPredMMTr.pUnosObavezan = false;
        this.tbPredMMTr.pZabraniPristup = false;
        this.tbPredMMTr.pZakObrPer = true;
        this.tbPredMMTr.ReadOnly = true;
        this.tbPredMMTr.SelektujemCeoText = true;
        this.tbPredMMTr.Size = new System.Drawing.Size(37, 14);
        this.tbPredMMTr.TabIndex = 52;
        this.tbPredMMTr.TabStop = false;
        this.tbPredMMTr.Text = "0.00";
        this.tbPredMMTr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbPredMMTr.Visible = false;
        this.tbPredMMTr.zMask = AltaZo.Util.TbMask.Decimal;
        // 
        // tbPcPdvUpisRO
        // 
        this.tbPcPdvUpisRO.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.tbPcPdvUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbPcPdvUpisRO.ForeColor = System.Drawing.Color.Black;
        this.tbPcPdvUpisRO.Location = new System.Drawing.Point(459, 155);
        this.tbPcPdvUpisRO.Name = "tbPcPdvUpisRO";
        this.tbPcPdvUpisRO.pIdLexeme = 0;
        this.tbPcPdvUpisRO.Size = new System.Drawing.Size(134, 27);
        this.tbPcPdvUpisRO.TabIndex = 46;
        this.tbPcPdvUpisRO.Text = "9,999,999.99999999";
        this.tbPcPdvUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbPrcMarUpisRO
        // 
        this.tbPrcMarUpisRO.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.tbPrcMarUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbPrcMarUpisRO.ForeColor = System.Drawing.Color.Black;
        this.tbPrcMarUpisRO.Location = new System.Drawing.Point(131, 155);
        this.tbPrcMarUpisRO.Name = "tbPrcMarUpisRO";
        this.tbPrcMarUpisRO.pIdLexeme = 0;
        this.tbPrcMarUpisRO.Size = new System.Drawing.Size(119, 27);
        this.tbPrcMarUpisRO.TabIndex = 40;
        this.tbPrcMarUpisRO.Text = "9,999,999.99999999";
        this.tbPrcMarUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbPcUpisRO
        // 
        this.tbPcUpisRO.BackColor = System.Drawing.Color.White;
        this.tbPcUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbPcUpisRO.ForeColor = System.Drawing.Color.Black;
        this.tbPcUpisRO.Location = new System.Drawing.Point(251, 155);
        this.tbPcUpisRO.Name = "tbPcUpisRO";
        this.tbPcUpisRO.pIdLexeme = 0;
        this.tbPcUpisRO.Size = new System.Drawing.Size(134, 27);
        this.tbPcUpisRO.TabIndex = 42;
        this.tbPcUpisRO.Text = "9,999,999.99999999";
        this.tbPcUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbTncUpisRO
        // 
        this.tbTncUpisRO.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.tbTncUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbTncUpisRO.ForeColor = System.Drawing.Color.Black;
        this.tbTncUpisRO.Location = new System.Drawing.Point(1, 155);
        this.tbTncUpisRO.Name = "tbTncUpisRO";
        this.tbTncUpisRO.pIdLexeme = 0;
        this.tbTncUpisRO.Size = new System.Drawing.Size(129, 27);
        this.tbTncUpisRO.TabIndex = 38;
        this.tbTncUpisRO.Text = "9,999,999.99999999";
        this.tbTncUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbMMTrUpis
        // 
        this.tbMMTrUpis.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.tbMMTrUpis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbMMTrUpis.ForeColor = System.Drawing.Color.Black;
        this.tbMMTrUpis.Location = new System.Drawing.Point(594, 155);
        this.tbMMTrUpis.Name = "tbMMTrUpis";
        this.tbMMTrUpis.pIdLexeme = 0;
        this.tbMMTrUpis.Size = new System.Drawing.Size(129, 27);
        this.tbMMTrUpis.TabIndex = 48;
        this.tbMMTrUpis.Text = "9,999,999.99999999";
        this.tbMMTrUpis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labArtikalCaption
        // 
        this.labArtikalCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labArtikalCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.labArtikalCaption.Location = new System.Drawing.Point(1, 1);
        this.labArtikalCaption.Name = "labArtikalCaption";
        this.labArtikalCaption.Size = new System.Drawing.Size(101, 27);
        this.labArtikalCaption.TabIndex = 9;
        this.labArtikalCaption.Text = "artikal";
        this.labArtikalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tbArtikalSifraRO
        // 
        this.tbArtikalSifraRO.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.tbArtikalSifraRO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tbArtikalSifraRO.Location = new System.Drawing.Point(103, 1);
        this.tbArtikalSifraRO.Name = "tbArtikalSifraRO";
        this.tbArtikalSifraRO.Size = new System.Drawing.Size(113, 27);
        this.tbArtikalSifraRO.TabIndex = 10;
        this.tbArtikalSifraRO.Text = "1234567890";
        this.tbArtikalSifraRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labPorucenoDobCaption
        // 
        this.labPorucenoDobCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labPorucenoDobCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labPorucenoDobCaption.Location = new System.Drawing.Point(1, 35);
        this.labPorucenoDobCaption.Name = "labPorucenoDobCaption";
        this.labPorucenoDobCaption.Size = new System.Drawing.Size(101, 27);
        this.labPorucenoDobCaption.TabIndex = 12;
        this.labPorucenoDobCaption.Text = "poruceno u JM dobavljaca";
        this.labPorucenoDobCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tbPorucenoDobRO
        // 
        this.tbPorucenoDobRO.BackColor = System.Drawing.Color.White;
        this.tbPorucenoDobRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbPorucenoDobRO.Location = new System.Drawing.Point(103, 35);
        this.tbPorucenoDobRO.Name = "tbPorucenoDobRO";
        this.tbPorucenoDobRO.Size = new System.Drawing.Size(113, 27);
        this.tbPorucenoDobRO.TabIndex = 15;
        this.tbPorucenoDobRO.Text = "9,999,999.99999999";
        this.tbPorucenoDobRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labtbPorucenoDobJME
        // 
        this.labtbPorucenoDobJME.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labtbPorucenoDobJME.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.labtbPorucenoDobJME.Location = new System.Drawing.Point(217, 35);
        this.labtbPorucenoDobJME.Name = "labtbPorucenoDobJME";
        this.labtbPorucenoDobJME.Size = new System.Drawing.Size(58, 27);
        this.labtbPorucenoDobJME.TabIndex = 18;
        this.labtbPorucenoDobJME.Text = "KOM";
        this.labtbPorucenoDobJME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labPorucenoZalCaption
        // 
        this.labPorucenoZalCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labPorucenoZalCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labPorucenoZalCaption.Location = new System.Drawing.Point(1, 91);
        this.labPorucenoZalCaption.Name = "labPorucenoZalCaption";
        this.labPorucenoZalCaption.Size = new System.Drawing.Size(101, 27);
        this.labPorucenoZalCaption.TabIndex = 14;
        this.labPorucenoZalCaption.Text = "poruceno u JM vodjenja zaiha";
        this.labPorucenoZalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tbPorucenoZalRO
        // 
        this.tbPorucenoZalRO.BackColor = System.Drawing.Color.White;
        this.tbPorucenoZalRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbPorucenoZalRO.Location = new System.Drawing.Point(103, 91);
        this.tbPorucenoZalRO.Name = "tbPorucenoZalRO";
        this.tbPorucenoZalRO.Size = new System.Drawing.Size(113, 27);
        this.tbPorucenoZalRO.TabIndex = 17;
        this.tbPorucenoZalRO.Text = "999,999.99999999";
        this.tbPorucenoZalRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labtbPorucenoZalJME
        // 
        this.labtbPorucenoZalJME.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labtbPorucenoZalJME.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.labtbPorucenoZalJME.Location = new System.Drawing.Point(217, 91);
        this.labtbPorucenoZalJME.Name = "labtbPorucenoZalJME";
        this.labtbPorucenoZalJME.Size = new System.Drawing.Size(58, 27);
        this.labtbPorucenoZalJME.TabIndex = 19;
        this.labtbPorucenoZalJME.Text = "KOM";
        this.labtbPorucenoZalJME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labtbVisakDobJME
        // 
        this.labtbVisakDobJME.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labtbVisakDobJME.Font = new System.Drawing.Font("Tahoma", 8F);
        this.labtbVisakDobJME.Location = new System.Drawing.Point(665, 35);
        this.labtbVisakDobJME.Name = "labtbVisakDobJME";
        this.labtbVisakDobJME.Size = new System.Drawing.Size(58, 27);
        this.labtbVisakDobJME.TabIndex = 29;
        this.labtbVisakDobJME.Text = "DKG";
        this.labtbVisakDobJME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labtbManjakDobJME
        // 
        this.labtbManjakDobJME.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labtbManjakDobJME.Font = new System.Drawing.Font("Tahoma", 8F);
        this.labtbManjakDobJME.Location = new System.Drawing.Point(665, 63);
        this.labtbManjakDobJME.Name = "labtbManjakDobJME";
        this.labtbManjakDobJME.Size = new System.Drawing.Size(58, 27);
        this.labtbManjakDobJME.TabIndex = 30;
        this.labtbManjakDobJME.Text = "DKG";
        this.labtbManjakDobJME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tbOstecenoDobRO
        // 
        this.tbOstecenoDobRO.BackColor = System.Drawing.Color.White;
        this.tbOstecenoDobRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbOstecenoDobRO.Location = new System.Drawing.Point(551, 91);
        this.tbOstecenoDobRO.Name = "tbOstecenoDobRO";
        this.tbOstecenoDobRO.Size = new System.Drawing.Size(113, 27);
        this.tbOstecenoDobRO.TabIndex = 28;
        this.tbOstecenoDobRO.Text = "0.000";
        this.tbOstecenoDobRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbManjakDobRO
        // 
        this.tbManjakDobRO.BackColor = System.Drawing.Color.White;
        this.tbManjakDobRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbManjakDobRO.Location = new System.Drawing.Point(551, 63);
        this.tbManjakDobRO.Name = "tbManjakDobRO";
        this.tbManjakDobRO.Size = new System.Drawing.Size(113, 27);
        this.tbManjakDobRO.TabIndex = 27;
        this.tbManjakDobRO.Text = "0.000";
        this.tbManjakDobRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbVisakDobRO
        // 
        this.tbVisakDobRO.BackColor = System.Drawing.Color.White;
        this.tbVisakDobRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbVisakDobRO.Location = new System.Drawing.Point(551, 35);
        this.tbVisakDobRO.Name = "tbVisakDobRO";
        this.tbVisakDobRO.Size = new System.Drawing.Size(113, 27);
        this.tbVisakDobRO.TabIndex = 26;
        this.tbVisakDobRO.Text = "0.000";
        this.tbVisakDobRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labtbOstecenoDobJME
        // 
        this.labtbOstecenoDobJME.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labtbOstecenoDobJME.Font = new System.Drawing.Font("Tahoma", 8F);
        this.labtbOstecenoDobJME.Location = new System.Drawing.Point(665, 91);
        this.labtbOstecenoDobJME.Name = "labtbOstecenoDobJME";
        this.labtbOstecenoDobJME.Size = new System.Drawing.Size(58, 27);
        this.labtbOstecenoDobJME.TabIndex = 31;
        this.labtbOstecenoDobJME.Text = "DKG";
        this.labtbOstecenoDobJME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labIsporucenoZalROCaption
        // 
        this.labIsporucenoZalROCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labIsporucenoZalROCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labIsporucenoZalROCaption.Location = new System.Drawing.Point(276, 35);
        this.labIsporucenoZalROCaption.Name = "labIsporucenoZalROCaption";
        this.labIsporucenoZalROCaption.Size = new System.Drawing.Size(172, 55);
        this.labIsporucenoZalROCaption.TabIndex = 20;
        this.labIsporucenoZalROCaption.Text = "isporuceno u JM vodjenja zaiha";
        this.labIsporucenoZalROCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labNormativCaption
        // 
        this.labNormativCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labNormativCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labNormativCaption.Location = new System.Drawing.Point(1, 63);
        this.labNormativCaption.Name = "labNormativCaption";
        this.labNormativCaption.Size = new System.Drawing.Size(101, 27);
        this.labNormativCaption.TabIndex = 13;
        this.labNormativCaption.Text = "normativ";
        this.labNormativCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tbNormativRO
        // 
        this.tbNormativRO.BackColor = System.Drawing.Color.White;
        this.tbNormativRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.tbNormativRO.Location = new System.Drawing.Point(103, 63);
        this.tbNormativRO.Name = "tbNormativRO";
        this.tbNormativRO.Size = new System.Drawing.Size(172, 27);
        this.tbNormativRO.TabIndex = 16;
        this.tbNormativRO.Text = "0,000,0000.00000000";
        this.tbNormativRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // labtbIsporucenoZalJME
        // 
        this.labtbIsporucenoZalJME.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labtbIsporucenoZalJME.Font = new System.Drawing.Font("Tahoma", 8F);
        this.labtbIsporucenoZalJME.Location = new System.Drawing.Point(390, 91);
        this.labtbIsporucenoZalJME.Name = "labtbIsporucenoZalJME";
        this.labtbIsporucenoZalJME.Size = new System.Drawing.Size(58, 27);
        this.labtbIsporucenoZalJME.TabIndex = 22;
        this.labtbIsporucenoZalJME.Text = "DKG";
        this.labtbIsporucenoZalJME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labVisakDobCaption
        // 
        this.labVisakDobCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labVisakDobCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labVisakDobCaption.Location = new System.Drawing.Point(449, 35);
        this.labVisakDobCaption.Name = "labVisakDobCaption";
        this.labVisakDobCaption.Size = new System.Drawing.Size(101, 27);
        this.labVisakDobCaption.TabIndex = 23;
        this.labVisakDobCaption.Text = "visak u JM dobavljaca";
        this.labVisakDobCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labManjakDobCaption
        // 
        this.labManjakDobCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labManjakDobCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labManjakDobCaption.Location = new System.Drawing.Point(449, 63);
        this.labManjakDobCaption.Name = "labManjakDobCaption";
        this.labManjakDobCaption.Size = new System.Drawing.Size(101, 27);
        this.labManjakDobCaption.TabIndex = 24;
        this.labManjakDobCaption.Text = "manjak u JM dobavljaca";
        this.labManjakDobCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labOstecenoDobCaption
        // 
        this.labOstecenoDobCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.labOstecenoDobCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labOstecenoDobCaption.Location = new System.Drawing.Point(449, 91);
        this.labOstecenoDobCaption.Name = "labOstecenoDobCaption";
        this.labOstecenoDobCaption.Size = new System.Drawing.Size(101, 27);
        this.labOstecenoDobCaption.TabIndex = 25;
        this.labOstecenoDobCaption.Text = "osteceno u JM dobavljaca";
        this.labOstecenoDobCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label20
        // 
        this.label20.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(251)), ((byte)(233)));
        this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label20.Location = new System.Drawing.Point(386, 125);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(72, 29);
        this.label20.TabIndex = 43;
        this.label20.Text = "% Poreza";
        this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // panel2
        // 
        this.panel2.BackColor = System.Drawing.Color.LightSeaGreen;
        this.panel2.Location = new System.Drawing.Point(1, 120);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(867, 3);
        this.panel2.TabIndex = 54;
        // 
        // panel3
        // 
        this.panel3.BackColor = System.Drawing.Color.FromArgb(((byte)(220)), ((byte)(68)), ((byte)(91)));
        this.panel3.Location = new System.Drawing.Point(1, 30);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(867, 3);
        this.panel3.TabIndex = 53;
        // 
        // EpTranzitRedUnos
        // 
        this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                    this.panel1});
        this.Name = "EpTranzitRedUnos";
        this.Size = new System.Drawing.Size(892, 152);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);

      }
    #endregion

    /// <summary>
    /// Each ...RO label receives the formatted value that SetValues also writes into the matching
    /// EpTextBoxBase. Each ...JME label shows the unit name for that row.
    /// </summary>
    private System.Windows.Forms.Label tbIsporucenoZalRO;
    private System.Windows.Forms.Button butSacuvajUpis;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label tbNormativRO;
    private System.Windows.Forms.Label labIsporucenoZalROCaption;
    private System.Windows.Forms.Label tbOstecenoDobRO;
    private System.Windows.Forms.Label tbManjakDobRO;
    private System.Windows.Forms.Label tbVisakDobRO;
    private System.Windows.Forms.Label labPorucenoZalCaption;
    private System.Windows.Forms.Label tbPorucenoZalRO;
    private System.Windows.Forms.Label labPorucenoDobCaption;
    private System.Windows.Forms.Label tbPorucenoDobRO;
    private System.Windows.Forms.Panel panel2;
    private AltaZo.Base.EpLabelaBase tbPcPdvUpisRO;
    private AltaZo.Base.EpLabelaBase tbPrcMarUpisRO;
    private AltaZo.Base.EpLabelaBase tbPcUpisRO;
    private AltaZo.Base.EpLabelaBase tbTncUpisRO;
    private AltaZo.Base.EpLabelaBase tbMMTrUpis;
    private AltaZo.Base.EpTextBoxBase tbTncUpis;
    private AltaZo.Base.EpLabelaBase epLabelaBase9;
    private AltaZo.Base.EpTextBoxBase tbPcUpis;
    private AltaZo.Base.EpLabelaBase epLabelaBase6;
    private AltaZo.Base.EpLabelaBase epLabelaBase4;
    private AltaZo.Base.EpLabelaBase epLabelaBase2;
    private AltaZo.Base.EpTextBoxBase tbPcPdvUpis;
    private AltaZo.Base.EpLabelaBase epLabelaBase1;
    private AltaZo.Base.EpTextBoxBase tbPrcMarUpis;
    private AltaZo.Base.EpTextBoxBase tbPredMMTr;
    private AltaZo.Base.EpTextBoxBase tbPorucenoDob;
    private AltaZo.Base.EpTextBoxBase tbPorucenoZal;
    private AltaZo.Base.EpTextBoxBase tbNormativ;
    private AltaZo.Base.EpTextBoxBase tbIsporucenoZal;
    private AltaZo.Base.EpTextBoxBase tbVisakDob;
    private System.Windows.Forms.Panel panel3;
    private AltaZo.Base.EpTextBoxBase tbOstecenoDob;
    private AltaZo.Base.EpTextBoxBase tbManjakDob;
    private System.Windows.Forms.Label labtbPorucenoDobJME;
    private System.Windows.Forms.Label labtbPorucenoZalJME;
    private System.Windows.Forms.Label labtbIsporucenoZalJME;
    private System.Windows.Forms.Label labtbVisakDobJME;
    private System.Windows.Forms.Label labtbManjakDobJME;
    private System.Windows.Forms.Label labtbOstecenoDobJME;
    private AltaZo.Base.EpLabelaBase tbProdajnaCenaRO;
    private System.Windows.Forms.Label tbProcenatPorezaRO;
    private System.Windows.Forms.Label tbArtikalNazivRO;
    private System.Windows.Forms.Label tbArtikalSifraRO;
    private System.Windows.Forms.Label labProcenatCaption;
    private AltaZo.Base.EpLabelaBase labProdajnaCenaCaption;
    private System.Windows.Forms.Label labProcenatPorezaCaption;
    private System.Windows.Forms.Label labArtikalCaption;
    private System.Windows.Forms.Label labNormativCaption;
    private System.Windows.Forms.Label labVisakDobCaption;
    private System.Windows.Forms.Label labManjakDobCaption;
    private System.Windows.Forms.Label labOstecenoDobCaption;

    /// <summary>
    /// The constructor calls this with true.
    /// </summary>
    public void SetTipDokumenta(bool IsOtpremnica)
      {
      }

    /// <summary>
    /// Entry point for loading an item into the control; a null dr is allowed and shows a blank
    /// item with zero quantities and empty names.
    /// </summary>
    public void SetSlogKalkulacija(System.Data.DataRow dr)
      {
        // Keeps the designer from running data code while the control is hosted on a design
        // surface.
        if (!this.DesignMode)
          {
            // After these steps CurrRow is simply dr, null included.
            CurrRow = null;
            if (dr != null)
              {
                CurrRow = dr;
              }

            // This control never creates ValuesStavka, so the caller must assign it before the
            // first call; otherwise this line throws a NullReferenceException. The parse must
            // finish before SetValues, which reads only these parsed fields.
            ValuesStavka.SetTranzitStavkaValues(CurrRow);

            SetValues();
          }
      }

    /// <summary>
    /// Public and assignable, so one TranzitStavkaValues instance can be shared with the code that
    /// hosts the control.
    /// </summary>
    public TranzitStavkaValues ValuesStavka;

    /// <summary>
    /// Pure copy from ValuesStavka to the UI: it reads no row data and changes no state outside the
    /// controls.
    /// </summary>
    private void SetValues()
      {
        if (!this.DesignMode)
          {
            // "#0" prints the code with no decimals and no grouping, so 1234 becomes "1234" and 0
            // becomes "0".
            tbArtikalSifraRO.Text = ValuesStavka.Sifra_Artikal.ToString("#0");
            tbArtikalNazivRO.Text = ValuesStavka.Naziv_Artikal;

            // The label shows five decimals while the text box gets the full decimal; 2.123456
            // shows as "2.12346" because formatting rounds the sixth digit.
            tbPorucenoDobRO.Text = ValuesStavka.Kolicina_UlazDobavljacUJMD.ToString("#0.00000");
            tbPorucenoDob.SetValue = ValuesStavka.Kolicina_UlazDobavljacUJMD;
            // The supplier-unit quantities, which are ordered, surplus, shortage and damaged, take
            // Naziv_JME_Dob. The ordered and delivered stock quantities take Naziv_JME.
            labtbPorucenoDobJME.Text = ValuesStavka.Naziv_JME_Dob;

            // Normativ is the one value shown with eight decimals, so 0.5 becomes "0.50000000".
            tbNormativRO.Text = ValuesStavka.Normativ.ToString("#0.00000000");
            tbNormativ.SetValue = ValuesStavka.Normativ;

            tbPorucenoZalRO.Text = ValuesStavka.Kolicina_Poruceno.ToString("#0.00000");
            tbPorucenoZal.SetValue = ValuesStavka.Kolicina_Poruceno;
            labtbPorucenoZalJME.Text = ValuesStavka.Naziv_JME;

            tbIsporucenoZalRO.Text = ValuesStavka.Kolicina_Isporuceno.ToString("#0.00000");
            tbIsporucenoZal.SetValue = ValuesStavka.Kolicina_Isporuceno;
            labtbIsporucenoZalJME.Text = ValuesStavka.Naziv_JME;

            tbVisakDobRO.Text = ValuesStavka.Kolicina_VisakDobavljacUJMD.ToString("#0.00000");
            tbVisakDob.SetValue = ValuesStavka.Kolicina_VisakDobavljacUJMD;
            labtbVisakDobJME.Text = ValuesStavka.Naziv_JME_Dob;

            tbManjakDobRO.Text = ValuesStavka.Kolicina_ManjakDobavljacUJMD.ToString("#0.00000");
            tbManjakDob.SetValue = ValuesStavka.Kolicina_ManjakDobavljacUJMD;
            labtbManjakDobJME.Text = ValuesStavka.Naziv_JME_Dob;

            tbOstecenoDobRO.Text = ValuesStavka.Kolicina_Osteceno.ToString("#0.00000");
            tbOstecenoDob.SetValue = ValuesStavka.Kolicina_Osteceno;
            labtbOstecenoDobJME.Text = ValuesStavka.Naziv_JME_Dob;

            // Tax percent and sale price have only labels, with no editable box; "#0.00" turns 20
            // into "20.00" and 119.999 into "120.00".
            tbProcenatPorezaRO.Text = ValuesStavka.ProcenatPoreskaStopa.ToString("#0.00");
            tbProdajnaCenaRO.Text = ValuesStavka.ProdajnaCenaPDV.ToString("#0.00");
          }
      }

    /// <summary>
    /// Read-only snapshot of one item row; its fields change only through SetTranzitStavkaValues.
    /// </summary>
    public class TranzitStavkaValues
      {
        #region  Constructor

        public TranzitStavkaValues()
          {
          }
        #endregion Constructor

        #region  Set Values

        /// <summary>
        /// Restores the same defaults as the field initializers, so an instance reused for a new
        /// row keeps nothing from the previous one, even when the new row is null or fails to
        /// parse.
        /// </summary>
        private void AnulirajTranzitStavkaValues()
          {
            xPk_Id = 0;
            xFk_ZSD = 0;

            xFk_Artikal = 0;
            xSifra_Artikal = 0;
            xNaziv_Artikal = string.Empty;

            xFk_JME = 0;
            xSifra_JME = 0;
            xNaziv_JME = string.Empty;

            xFk_JME_Dob = 0;
            xSifra_JME_Dob = 0;
            xNaziv_JME_Dob = string.Empty;

            xNormativ = 0.00000000M;
            xKolicina_Poruceno = 0.00000000M;
            xKolicina_Isporuceno = 0.00000000M;
            xKolicina_UlazDobavljacUJMD = 0.00000000M;
            xKolicina_VisakDobavljacUJMD = 0.00000000M;
            xKolicina_ManjakDobavljacUJMD = 0.00000000M;
            xKolicina_Osteceno = 0.00000000M;

  			    xFk_PoreskaStopa = 0;
  			    xSifra_PoreskaStopa = 0;
  			    xNaziv_PoreskaStopa = string.Empty;
  			    xProcenatPoreskaStopa = 0.0000000000M;
            xProdajnaCenaPDV = 0.0000000000M;
          }

        /// <summary>
        /// Always resets first, so a null dr leaves every field at zero or empty.
        /// </summary>
        public void SetTranzitStavkaValues(System.Data.DataRow dr)
          {
            AnulirajTranzitStavkaValues();

            if (dr != null)
              {
                // Every column is read by name through ToString and then converted. If the DataRow
                // indexer throws on a missing column, the empty catch stops reading at that point:
                // fields read earlier keep the row's values and the rest stay at their reset
                // defaults.
                try
                  {
                    xPk_Id = ec.Convert2Int32(dr["Pk_Id"].ToString());
                    // Fk_ZSD is the only 64-bit key, so it goes through Convert2Int64 while the
                    // other keys use Convert2Int32.
                    xFk_ZSD = ec.Convert2Int64(dr["Fk_ZSD"].ToString());

                    xFk_Artikal = ec.Convert2Int32(dr["Fk_Artikal"].ToString());
                    xSifra_Artikal = ec.Convert2Int32(dr["Sifra_Artikal"].ToString());
                    // Name columns are taken as plain strings with no conversion.
                    xNaziv_Artikal = dr["Naziv_Artikal"].ToString();

                    xFk_JME = ec.Convert2Int32(dr["Fk_JME"].ToString());
                    xSifra_JME = ec.Convert2Int32(dr["Sifra_JME"].ToString());
                    xNaziv_JME = dr["Naziv_JME"].ToString();

                    xFk_JME_Dob = ec.Convert2Int32(dr["Fk_JME_Dob"].ToString());
                    xSifra_JME_Dob = ec.Convert2Int32(dr["Sifra_JME_Dob"].ToString());
                    xNaziv_JME_Dob = dr["Naziv_JME_Dob"].ToString();

                    xNormativ = ec.Convert2Decimal(dr["Normativ"].ToString());
                    xKolicina_Poruceno = ec.Convert2Decimal(dr["Kolicina_Poruceno"].ToString());
                    xKolicina_Isporuceno = ec.Convert2Decimal(dr["Kolicina_Isporuceno"].ToString());
                    xKolicina_UlazDobavljacUJMD = ec.Convert2Decimal(dr["Kolicina_UlazDobavljacUJMD"].ToString());
                    xKolicina_VisakDobavljacUJMD = ec.Convert2Decimal(dr["Kolicina_VisakDobavljacUJMD"].ToString());
                    xKolicina_ManjakDobavljacUJMD = ec.Convert2Decimal(dr["Kolicina_ManjakDobavljacUJMD"].ToString());
                    xKolicina_Osteceno = ec.Convert2Decimal(dr["Kolicina_Osteceno"].ToString());

			              xFk_PoreskaStopa = ec.Convert2Int32(dr["Fk_PoreskaStopa"].ToString());
			              xSifra_PoreskaStopa = ec.Convert2Int32(dr["Sifra_PoreskaStopa"].ToString());
			              xNaziv_PoreskaStopa = dr["Naziv_PoreskaStopa"].ToString();
			              xProcenatPoreskaStopa = ec.Convert2Decimal(dr["ProcenatPoreskaStopa"].ToString());
                    xProdajnaCenaPDV = ec.Convert2Decimal(dr["ProdajnaCenaPDV"].ToString());
                  }
                catch
                  {
                  }
              }
          }

        private int xPk_Id = 0;
        /// <summary>
        /// Int64 here matches the Convert2Int64 call that fills it.
        /// </summary>
        private Int64 xFk_ZSD = 0;

        private int xFk_Artikal = 0;
        private int xSifra_Artikal = 0;
        private string xNaziv_Artikal = string.Empty;

        private int xFk_JME = 0;
        private int xSifra_JME = 0;
        private string xNaziv_JME = string.Empty;
        
        private int xFk_JME_Dob = 0;
        private int xSifra_JME_Dob = 0;
        private string xNaziv_JME_Dob = string.Empty;

        private decimal xNormativ = 0.00000000M;
        private decimal xKolicina_Poruceno = 0.00000000M;
        private decimal xKolicina_Isporuceno = 0.00000000M;
        private decimal xKolicina_UlazDobavljacUJMD = 0.00000000M;
        private decimal xKolicina_VisakDobavljacUJMD = 0.00000000M;
        private decimal xKolicina_ManjakDobavljacUJMD = 0.00000000M;
        private decimal xKolicina_Osteceno = 0.00000000M;

    		private int xFk_PoreskaStopa = 0;
    		private int xSifra_PoreskaStopa = 0;
    		private string xNaziv_PoreskaStopa = string.Empty;
    		private decimal xProcenatPoreskaStopa = 0.0000000000M;
        private decimal xProdajnaCenaPDV = 0.0000000000M;

        /// <summary>
        /// Each values object owns its own converter, which all numeric parsing in
        /// SetTranzitStavkaValues uses.
        /// </summary>
        EpConvert ec = new EpConvert();

        #endregion  Set Values

        #region  Get Properties

        /// <summary>
        /// All properties are get-only, so callers can read the parsed row but can change it only
        /// by calling SetTranzitStavkaValues again.
        /// </summary>
        public int Pk_Id
          {
            get { return xPk_Id; }
          }
        public Int64 Fk_ZSD
          {
            get { return xFk_ZSD; }
          }

        public int Fk_Artikal
          {
            get { return xFk_Artikal; }
          }
        public int Sifra_Artikal
          {
            get { return xSifra_Artikal; }
          }
        public string Naziv_Artikal
          {
            get { return xNaziv_Artikal; }
          }

        public int Fk_JME
          {
            get { return xFk_JME; }
          }
        public int Sifra_JME
          {
            get { return xSifra_JME; }
          }
        public string Naziv_JME
          {
            get { return xNaziv_JME; }
          }

        public int Fk_JME_Dob
          {
            get { return xFk_JME_Dob; }
          }
        public int Sifra_JME_Dob
          {
            get { return xSifra_JME_Dob; }
          }
        public string Naziv_JME_Dob
          {
            get { return xNaziv_JME_Dob; }
          }

        /// <summary>
        /// The decimal quantities keep the precision returned by Convert2Decimal; rounding for
        /// display happens only in SetValues.
        /// </summary>
        public decimal Normativ
          {
            get { return xNormativ; }
          }
        public decimal Kolicina_Poruceno
          {
            get { return xKolicina_Poruceno; }
          }
        public decimal Kolicina_Isporuceno
          {
            get { return xKolicina_Isporuceno; }
          }
        public decimal Kolicina_UlazDobavljacUJMD
          {
            get { return xKolicina_UlazDobavljacUJMD; }
          }
        public decimal Kolicina_VisakDobavljacUJMD
          {
            get { return xKolicina_VisakDobavljacUJMD; }
          }
        public decimal Kolicina_ManjakDobavljacUJMD
          {
            get { return xKolicina_ManjakDobavljacUJMD; }
          }
        public decimal Kolicina_Osteceno
          {
            get { return xKolicina_Osteceno; }
          }

        public int Fk_PoreskaStopa
          {
            get { return xFk_PoreskaStopa; }
          }
        public int Sifra_PoreskaStopa
          {
            get { return xSifra_PoreskaStopa; }
          }
        public string Naziv_PoreskaStopa
          {
            get { return xNaziv_PoreskaStopa; }
          }
        /// <summary>
        /// Stored as a percentage figure (shown with a "%" caption), not a fraction; SetValues
        /// formats it with two decimals.
        /// </summary>
        public decimal ProcenatPoreskaStopa
          {
            get { return xProcenatPoreskaStopa; }
          }
        public decimal ProdajnaCenaPDV
          {
            get { return xProdajnaCenaPDV; }
          }

      #endregion  Get Properties
      }
  }
}
