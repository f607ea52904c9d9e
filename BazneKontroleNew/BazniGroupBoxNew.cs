using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BazneKlase;
namespace BazneKontroleNew
{
	public class BazniGroupBoxNew : System.Windows.Forms.GroupBox
	{
		private System.ComponentModel.Container components = null;

		private int fIdLexeme;

		private string m_Text;

		public BazniGroupBoxNew()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Label font and color from the shared settings override designer values set before
			// construction.
			this.Font = Setuj.pFontLabele;
			this.ForeColor = Setuj.pForeColorLabeleMlS;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		public int pIdLexeme
		{
			get {return this.fIdLexeme;}
			set {this.fIdLexeme = value;}
		}

		public override string Text
		{
			get{return m_Text;}
			// As with the button, any assigned text is ignored and the caption is loaded by
			// pIdLexeme.
			set{m_Text = BazneKlase.BazneFunkcije.bfMojCaption(this.pIdLexeme.ToString());}
		}

		/// <summary>
		/// Empty hooks for derived group boxes to override.
		/// </summary>
		public virtual void meAzurirajMiIUParametre() {}
		public virtual void meOcistiMiMultiLingPolja() {}
	}
}
