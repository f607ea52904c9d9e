/*
 * Shows a borderless dialog that asks for a login and password to authorize one right, whose
 * number is passed to the constructor and also used to fetch the caption text. When the password
 * box loses focus with both fields filled, Autentifikacija calls a stored procedure and copies the
 * first returned row into the private fields, which the caller reads through the PARAMETAR_
 * properties after the form closes. The Continue button closes the form only once a positive
 * worker id is held. Cancel and Escape set JE_ODUSTANI and close.
 */
using System;
using System.Windows.Forms;
using BazneKlase;
using AltaZo.Data;
using Albeno.Init;
using Albeno.Windows.Controls;

namespace AltaZo.Controls
{
	
	public class EpAuthorization : BazneKlase.BaznaForma
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label labelCaption;
		private System.Windows.Forms.Panel panelMessage;
		private System.Windows.Forms.Label labTextPrava;
		private System.Windows.Forms.Panel panelDaNe;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbLogin;
		private System.Windows.Forms.Panel panelAutentificated;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label tbPREZIME;
		private System.Windows.Forms.Label tbIME;
		private System.Windows.Forms.Label tbUSER;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.PictureBox pictureBox1;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.panelCaption = new System.Windows.Forms.Panel();
            this.labelCaption = new System.Windows.Forms.Label();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.panelAutentificated = new System.Windows.Forms.Panel();
            this.tbPREZIME = new System.Windows.Forms.Label();
            this.tbIME = new System.Windows.Forms.Label();
            this.tbUSER = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.labTextPrava = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelDaNe = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.epDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pAktivniGrid)).BeginInit();
            this.panelCaption.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.panelAutentificated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelDaNe.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.IndianRed;
            this.panelCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCaption.Controls.Add(this.labelCaption);
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(424, 27);
            this.panelCaption.TabIndex = 0;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCaption.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelCaption.Location = new System.Drawing.Point(159, 6);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(138, 13);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "Autorizacija za pravo...";
            // 
            // panelMessage
            // 
            this.panelMessage.BackColor = System.Drawing.Color.White;
            this.panelMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMessage.Controls.Add(this.panelAutentificated);
            this.panelMessage.Controls.Add(this.tbPassword);
            this.panelMessage.Controls.Add(this.label1);
            this.panelMessage.Controls.Add(this.tbLogin);
            this.panelMessage.Controls.Add(this.pictureBox1);
            this.panelMessage.Location = new System.Drawing.Point(0, 66);
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.Size = new System.Drawing.Size(424, 100);
            this.panelMessage.TabIndex = 1;
            // 
            // panelAutentificated
            // 
            this.panelAutentificated.Controls.Add(this.tbPREZIME);
            this.panelAutentificated.Controls.Add(this.tbIME);
            this.panelAutentificated.Controls.Add(this.tbUSER);
            this.panelAutentificated.Controls.Add(this.label2);
            this.panelAutentificated.Controls.Add(this.label4);
            this.panelAutentificated.Controls.Add(this.label3);
            this.panelAutentificated.Location = new System.Drawing.Point(94, 9);
            this.panelAutentificated.Name = "panelAutentificated";
            this.panelAutentificated.Size = new System.Drawing.Size(307, 85);
            this.panelAutentificated.TabIndex = 9;
            this.panelAutentificated.Visible = false;
            // 
            // tbPREZIME
            // 
            this.tbPREZIME.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.tbPREZIME.ForeColor = System.Drawing.Color.Maroon;
            this.tbPREZIME.Location = new System.Drawing.Point(81, 54);
            this.tbPREZIME.Name = "tbPREZIME";
            this.tbPREZIME.Size = new System.Drawing.Size(220, 22);
            this.tbPREZIME.TabIndex = 11;
            this.tbPREZIME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbIME
            // 
            this.tbIME.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.tbIME.ForeColor = System.Drawing.Color.Maroon;
            this.tbIME.Location = new System.Drawing.Point(81, 28);
            this.tbIME.Name = "tbIME";
            this.tbIME.Size = new System.Drawing.Size(220, 22);
            this.tbIME.TabIndex = 10;
            this.tbIME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbUSER
            // 
            this.tbUSER.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.tbUSER.ForeColor = System.Drawing.Color.Maroon;
            this.tbUSER.Location = new System.Drawing.Point(81, 2);
            this.tbUSER.Name = "tbUSER";
            this.tbUSER.Size = new System.Drawing.Size(220, 22);
            this.tbUSER.TabIndex = 9;
            this.tbUSER.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(5, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 22);
            this.label2.TabIndex = 6;
            this.label2.Text = "korisnik:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(5, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 22);
            this.label4.TabIndex = 8;
            this.label4.Text = "prezime:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(5, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 22);
            this.label3.TabIndex = 7;
            this.label3.Text = "ime:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPassword
            // 
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tbPassword.Location = new System.Drawing.Point(94, 66);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(230, 21);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPassword.Leave += new System.EventHandler(this.tbPassword_Leave);
            this.tbPassword.Enter += new System.EventHandler(this.tbLogin_Enter);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(104, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "Unesite autentifikaciju i nastavite...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbLogin
            // 
            this.tbLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tbLogin.Location = new System.Drawing.Point(94, 38);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(230, 21);
            this.tbLogin.TabIndex = 0;
            this.tbLogin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLogin.Leave += new System.EventHandler(this.tbLogin_Leave);
            this.tbLogin.Enter += new System.EventHandler(this.tbLogin_Enter);
            // 
            // labTextPrava
            // 
            this.labTextPrava.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labTextPrava.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labTextPrava.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextPrava.ForeColor = System.Drawing.Color.Black;
            this.labTextPrava.Location = new System.Drawing.Point(0, 28);
            this.labTextPrava.Name = "labTextPrava";
            this.labTextPrava.Size = new System.Drawing.Size(424, 37);
            this.labTextPrava.TabIndex = 3;
            this.labTextPrava.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::AltaZo.Properties.Resources.albenologo11;
            this.pictureBox1.Location = new System.Drawing.Point(8, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(84, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // panelDaNe
            // 
            this.panelDaNe.BackColor = System.Drawing.Color.White;
            this.panelDaNe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDaNe.Controls.Add(this.button2);
            this.panelDaNe.Controls.Add(this.button3);
            this.panelDaNe.Location = new System.Drawing.Point(0, 167);
            this.panelDaNe.Name = "panelDaNe";
            this.panelDaNe.Size = new System.Drawing.Size(424, 40);
            this.panelDaNe.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.button2.ForeColor = System.Drawing.Color.Maroon;
            this.button2.Location = new System.Drawing.Point(212, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(112, 30);
            this.button2.TabIndex = 1;
            this.button2.Text = "Odustati <<";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Salmon;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.button3.ForeColor = System.Drawing.Color.Maroon;
            this.button3.Location = new System.Drawing.Point(94, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(112, 30);
            this.button3.TabIndex = 0;
            this.button3.Text = "Nastaviti >>";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.ButtOK_Click);
            // 
            // EpAuthorization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(424, 207);
            this.Controls.Add(this.panelDaNe);
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.panelCaption);
            this.Controls.Add(this.labTextPrava);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EpAuthorization";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EpAuthorization";
            this.Load += new System.EventHandler(this.EpAuthorization_Load);
            ((System.ComponentModel.ISupportInitialize)(this.epDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pAktivniGrid)).EndInit();
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            this.panelMessage.ResumeLayout(false);
            this.panelMessage.PerformLayout();
            this.panelAutentificated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelDaNe.ResumeLayout(false);
            this.ResumeLayout(false);

		}


		#endregion
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;
		private readonly int PRAVO_BR = -1;

		/// <summary>
		/// These five fields are filled together from one result row by Autentifikacija and cleared
		/// together by ResetParams.
		/// </summary>
		private int  xKorId = 0;
		private int  xFkRadnik = 0;
		private string xUserName = string.Empty;
		private string xImeRadnik = string.Empty;
		private string xPrezimeRadnik = string.Empty;
		/// <summary>Da li je odustao od autorizacije</summary>
		private bool xCancel = false;
		public EpAuthorization()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Chaining to this() runs InitializeComponent first, so labTextPrava exists, and PRAVO_BR
		/// must be assigned before VratiTextLabele because the query is built from it.
		/// </summary>
		public EpAuthorization(int xPravo):this()
		{
			PRAVO_BR = xPravo;
			labTextPrava.Text = VratiTextLabele();
		}

		private void ButtOK_Click(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			// xFkRadnik is still 0 until a successful Autentifikacija, so a positive worker id is
			// the only thing that lets Continue close the form, with JE_ODUSTANI left false.
			if (xFkRadnik <= 0) 
			{
				Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziInfoPoruku("Opcija nije dostupna. nije izvršena autentifikacija...");
				tbLogin.Text = string.Empty;
				this.ActiveControl = tbLogin;
				tbLogin.Focus();
			}
			else
				Close();
		}

		private void EpAuthorization_Load(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
		}
		/// <summary>
		/// These are meant to be read after the dialog closes. Check JE_ODUSTANI first, because a
		/// cancel leaves whatever values were already set.
		/// </summary>
		public string PARAMETAR_PREZIME { get { return xPrezimeRadnik;} }
		public bool JE_ODUSTANI { get { return xCancel;}}
		public string PARAMETAR_IME { get { return xImeRadnik;} }
		public string PARAMETAR_USERNAME { get { return xUserName;} }
		public int PARAMETAR_KOR_ID { get { return xKorId;} }
		public int PARAMETAR_FK_RADNIk { get { return xFkRadnik;} }

		private void ResetParams()
		{
			xKorId = 0;            
			xFkRadnik = 0;
			xUserName = string.Empty;
			xImeRadnik = string.Empty;
			xPrezimeRadnik = string.Empty;
			button3.BackColor = System.Drawing.Color.Salmon;
			panelAutentificated.Visible = false;
		}

		private void Autentificate(string user,string ime,string prezime)
		{
			tbUSER.Text = user;
			tbIME.Text = ime;
			tbPREZIME.Text = prezime;
			panelAutentificated.Visible = true;
			tbLogin.TabStop = false;
			button3.Focus();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
                // Enter in either text box becomes a Tab. Tabbing out of the password box raises
                // its Leave event, which is what runs the authentication.
                if (keyData.ToString().ToLower() == "enter" || keyData == Keys.Return)
                {
                    if (tbLogin.Focused || tbPassword.Focused)
                        SendKeys.Send("{TAB}");
                }
                else if (keyData == Keys.Escape)
                {
                    xCancel = true;
                    Close();
                }
                base.ProcessDialogKey(keyData);
			return false;
		}

		private bool Autentifikacija()
		{
			bool Prolaz = false;
			string cTekst = "sp_getAutentifikacijaBonitet";
			// Each row holds a parameter name in column 0 and its value in column 1.
			object[,] xParametri = new object[5, 2];
			xParametri[0, 0] = "@sifra_Preduzeca";
			xParametri[0, 1] = AktivnoPreduzece.Sifra;
			xParametri[1, 0] = "@jezik_id";
			xParametri[1, 1] = AktivanJezik.ID;
			xParametri[2, 0] = "@user";
			xParametri[2, 1] = tbLogin.Text;
			xParametri[3, 0] = "@passw";
			xParametri[3, 1] = tbPassword.Text;
			xParametri[4, 0] = "@fk_Pravo";
			xParametri[4, 1] = PRAVO_BR;
			System.Data.DataSet pPodaci = epDataObjects.KreirajDatasetPodaci(cTekst, xParametri);
			if (pPodaci.Tables.Count > 0)
			{
				// Any returned row counts as success, and only the first row is read. For example,
				// a row with FK_RADNIK 7 makes xFkRadnik 7, so Continue will close.
				if (pPodaci.Tables[0].Rows.Count > 0)
				{
					xKorId = meConvert2Int32(pPodaci.Tables[0].Rows[0]["ID_USER"].ToString());
					xFkRadnik = meConvert2Int32(pPodaci.Tables[0].Rows[0]["FK_RADNIK"].ToString());
					xUserName = pPodaci.Tables[0].Rows[0]["KORISNIK"].ToString();
					xImeRadnik = pPodaci.Tables[0].Rows[0]["IME"].ToString();
					xPrezimeRadnik = pPodaci.Tables[0].Rows[0]["PREZIME"].ToString();
					Autentificate(xUserName, xImeRadnik, xPrezimeRadnik);
					button3.BackColor = System.Drawing.Color.SpringGreen;
					Prolaz = true;
				}
			}
			return Prolaz;
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			xCancel = true;
			Close();
		}

		private void tbLogin_Leave(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
		}

		private string VratiTextLabele()
		{
			string Vrednost = string.Empty;
			string cUpit = "SELECT pp.NazivPrava FROM galromex_sys.dbo.PravaPristupa pp WHERE pp.pk_id = "+PRAVO_BR.ToString();
			try
			{
				// Any exception from the query or from converting its result leaves the caption
				// empty instead of stopping the form from opening.
				Vrednost =epDataObjects.VratiPodatakExecuteText(cUpit).ToString();
			}
			catch { Vrednost = string.Empty;}
			return Vrednost;
		}

		private void tbPassword_Leave(object sender, System.EventArgs e)
		{
			// An empty login clears the password and sends focus back to the login box. An empty
			// password does nothing, so the user can move freely. A failed check clears both boxes
			// so the entry starts over.
			if(!tbPassword.Visible )return;

			if(tbLogin.Text.Length==0)
			{
				tbPassword.Text = string.Empty; 
				ActiveControl = tbLogin;
				tbLogin.Focus();
			}
			else
			{
				if(tbPassword.Text.Length == 0) return;
				if(!Autentifikacija())
				{
					tbLogin.Text = string.Empty;
					tbPassword.Text = string.Empty;
					ActiveControl = tbLogin;
					tbLogin.Focus();
				}
			}
		}

		/// <summary>
		/// Shared by both text boxes; selecting all of the text lets new typing replace the old
		/// entry.
		/// </summary>
		private void tbLogin_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			if (sender is TextBox)
			{
				((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
			}
		}
	}
}
