/*
 * Base form that owns a component container, disposes it along with itself, and exposes virtual
 * initialization hooks.
 */
using System.Drawing;	
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using BibliotekaKlasa;

namespace BazneKlase
{
	public class ObicnaForma : System.Windows.Forms.Form
	{

		private System.ComponentModel.Container components = null;

		public ObicnaForma()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public virtual void myInit()
		{
		}

		/// <summary>
		/// Virtual and called from the constructor, so a subclass override runs before that
		/// subclass's own constructor body has executed.
		/// </summary>
		public virtual  void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "ObicnaForma";
		}
	}
}
