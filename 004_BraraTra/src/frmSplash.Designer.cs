namespace BraraTra
{
    partial class frmSplash
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpMain = new zaldaRex.miravelGroup();
            this.lblWeb = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lnkWeb = new System.Windows.Forms.LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.BackgroundColor = System.Drawing.Color.SteelBlue;
            this.grpMain.BackgroundGradientColor = System.Drawing.Color.Black;
            this.grpMain.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
            this.grpMain.BorderColor = System.Drawing.Color.Black;
            this.grpMain.BorderThickness = 1F;
            this.grpMain.Controls.Add(this.lblWeb);
            this.grpMain.Controls.Add(this.picLogo);
            this.grpMain.Controls.Add(this.lnkWeb);
            this.grpMain.CustomGroupBoxColor = System.Drawing.Color.SteelBlue;
            this.grpMain.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.GroupImage = null;
            this.grpMain.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
            this.grpMain.GroupTitle = "";
            this.grpMain.GroupTitleRoundCorners = 16;
            this.grpMain.GroupTitleShadowControl = false;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Name = "cef53411a4b9624b23ecafb988cf30c5c";
            this.grpMain.Padding = new System.Windows.Forms.Padding(20);
            this.grpMain.PaintGroupBox = false;
            this.grpMain.RoundCorners = 1;
            this.grpMain.ShadowColor = System.Drawing.Color.DarkGray;
            this.grpMain.ShadowControl = false;
            this.grpMain.ShadowThickness = 3;
            this.grpMain.Size = new System.Drawing.Size(372, 261);
            this.grpMain.Style = zaldaRex.miravelGroup.GroupBoxStyle.System;
            this.grpMain.TabIndex = 0;
            // 
            // lblWeb
            // 
            this.lblWeb.AutoSize = true;
            this.lblWeb.ForeColor = System.Drawing.Color.White;
            this.lblWeb.Location = new System.Drawing.Point(130, 197);
            this.lblWeb.Name = "c75b4a0614eff158bf6e4ccf70081fe48";
            this.lblWeb.Size = new System.Drawing.Size(115, 13);
            this.lblWeb.TabIndex = 35;
            this.lblWeb.Text = "https://cyvivex.net/";
            // 
            // picLogo
            // 
            this.picLogo.Image = global::BraraTra.Resources.Logo_Splash2;
            this.picLogo.Location = new System.Drawing.Point(22, 23);
            this.picLogo.Name = "cf89d5e80edabd35a7e0977e7ed1dd96e";
            this.picLogo.Size = new System.Drawing.Size(315, 169);
            this.picLogo.TabIndex = 33;
            this.picLogo.TabStop = false;
            // 
            // lnkWeb
            // 
            this.lnkWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkWeb.LinkColor = System.Drawing.Color.White;
            this.lnkWeb.Location = new System.Drawing.Point(12, 225);
            this.lnkWeb.Name = "c24520c1ee8e0edb6ad8f3cd68f10471f";
            this.lnkWeb.Size = new System.Drawing.Size(348, 16);
            this.lnkWeb.TabIndex = 34;
            this.lnkWeb.TabStop = true;
            this.lnkWeb.Text = "Sistema de Administración Gratis \"Fast Administrador\"";
            this.lnkWeb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWeb_LinkClicked);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 261);
            this.ControlBox = false;
            this.Controls.Add(this.grpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSplash_FormClosing);
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private zaldaRex.miravelGroup grpMain;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.LinkLabel lnkWeb;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblWeb;
    }
}
