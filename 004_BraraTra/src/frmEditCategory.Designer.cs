using zaldaRex;
namespace BraraTra
{
	partial class frmEditCategory
	{
		private System.ComponentModel.IContainer components;
		private miravelGroup grpMain;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox txtCategoryName;
		private System.Windows.Forms.Label lblCategoryName;
		private System.Windows.Forms.Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditCategory));
			grpMain = new miravelGroup();
			btnCancel = new System.Windows.Forms.Button();
			btnOk = new System.Windows.Forms.Button();
			txtCategoryName = new System.Windows.Forms.TextBox();
			lblCategoryName = new System.Windows.Forms.Label();
			grpMain.SuspendLayout();
			this.SuspendLayout();

			resources.ApplyResources(this.grpMain, "grpMain");
			this.grpMain.BackgroundColor = System.Drawing.Color.White;
			this.grpMain.BackgroundGradientColor = System.Drawing.Color.Silver;
			this.grpMain.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
			this.grpMain.BorderColor = System.Drawing.Color.Black;
			this.grpMain.BorderThickness = 1f;
			this.grpMain.Controls.Add(this.btnCancel);
			this.grpMain.Controls.Add(this.btnOk);
			this.grpMain.Controls.Add(this.txtCategoryName);
			this.grpMain.Controls.Add(this.lblCategoryName);
			this.grpMain.CustomGroupBoxColor = System.Drawing.Color.Azure;
			this.grpMain.CustomGroupBoxGradientColor = System.Drawing.Color.SteelBlue;
			this.grpMain.ForeColor = System.Drawing.Color.Black;
			this.grpMain.GroupImage = null;
			this.grpMain.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
			this.grpMain.GroupTitleRoundCorners = 1;
			this.grpMain.GroupTitleShadowControl = false;
			this.grpMain.Name = "grpMain";
			this.grpMain.PaintGroupBox = false;
			this.grpMain.RoundCorners = 8;
			this.grpMain.ShadowColor = System.Drawing.Color.DarkGray;
			this.grpMain.ShadowControl = false;
			this.grpMain.ShadowThickness = 3;
			this.grpMain.Style = zaldaRex.miravelGroup.GroupBoxStyle.System;
			this.grpMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grpMain_MouseDown);
			this.grpMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grpMain_MouseMove);
			this.grpMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grpMain_MouseUp);
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Image = global::BraraTra.Resources.delete2;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.ForeColor = System.Drawing.Color.Black;
			this.btnOk.Image = global::BraraTra.Resources.disk_blue;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			resources.ApplyResources(this.lblCategoryName, "lblCategoryName");
			this.lblCategoryName.ForeColor = System.Drawing.Color.Black;
			this.lblCategoryName.Name = "lblCategoryName";
			resources.ApplyResources(this.txtCategoryName, "txtCategoryName");
			this.txtCategoryName.Name = "txtCategoryName";
			this.txtCategoryName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChkKeys_KeyUP);
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.grpMain);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmEditCategory";
			this.ShowInTaskbar = false;
			this.TransparencyKey = System.Drawing.Color.DimGray;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Load += new System.EventHandler(this.frmEditCategory_Load);
			this.grpMain.ResumeLayout(false);
			this.grpMain.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
