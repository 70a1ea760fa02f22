/*
 * Defines a fixed-size dialog titled as a cost calculator that holds one details-view list with
 * grid lines. The constructor builds the designer layout first and then stores the storage mode
 * chosen by the caller.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Torvovio.Forms;

namespace ZennoLin
{
	/// <summary>
	/// Zusammenfassung für CostsCalculator.
	/// </summary>
	public class CostsCalculator : System.Windows.Forms.Form
	{
		#region Enumeration

		/// <summary>
		/// Storage target for the calculator's data; Unitialized is the value the field holds
		/// before a constructor assigns one.
		/// </summary>
		public enum Mode
		{
			Unitialized,
			DataBase,
			Local
		}

		#endregion

		#region Generated Code

		private Mode mode = Mode.Unitialized;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostsCalculator));
			this.torvovioListView1 = new Torvovio.Forms.TorvovioListView();
			this.SuspendLayout();
			// 
			// torvovioListView1
			// 
			this.torvovioListView1.GridLines = true;
			this.torvovioListView1.Location = new System.Drawing.Point(12, 12);
			this.torvovioListView1.Name = "torvovioListView1";
			this.torvovioListView1.Size = new System.Drawing.Size(268, 242);
			this.torvovioListView1.TabIndex = 0;
			this.torvovioListView1.UseCompatibleStateImageBehavior = false;
			this.torvovioListView1.View = System.Windows.Forms.View.Details;
			// 
			// CostsCalculator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ZennoLin.Properties.Resources.DlgBack;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.torvovioListView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "CostsCalculator";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Kostenrechner";
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		private Torvovio.Forms.TorvovioListView torvovioListView1;
	
		public CostsCalculator(Mode mode)
		{
			// Dialog für den Windows Form-Designer erforderlich.
			//
			InitializeComponent();
			// Set after InitializeComponent, so the Unitialized default lasts only until the
			// constructor finishes.
			this.mode = mode;
		}
	}
}
