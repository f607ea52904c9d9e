using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BazneKontroleNew
{
	public class BazniGridNew : System.Windows.Forms.DataGrid
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Read-only, unsorted grid without row headers; selection shown in gray.
		/// </summary>
		public BazniGridNew()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();// 
			// BazniGrid
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SelectionBackColor = System.Drawing.Color.Gray;
			this.SelectionForeColor = System.Drawing.Color.Black;
			this.AllowSorting = false;
			this.FlatMode = true;
			this.ReadOnly = true;
			this.RowHeadersVisible = false;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
