namespace BraraTra
{
    partial class frmSelectLanguage
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.miravelGroup1 = new zaldaRex.miravelGroup();
            this.rbRU = new System.Windows.Forms.RadioButton();
            this.rbDE = new System.Windows.Forms.RadioButton();
            this.rbGB = new System.Windows.Forms.RadioButton();
            this.rbFR = new System.Windows.Forms.RadioButton();
            this.rbIT = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.miravelGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // miravelGroup1
            // 
            this.miravelGroup1.BackgroundColor = System.Drawing.Color.White;
            this.miravelGroup1.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.miravelGroup1.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
            this.miravelGroup1.BorderColor = System.Drawing.Color.Black;
            this.miravelGroup1.BorderThickness = 1F;
            this.miravelGroup1.Controls.Add(this.rbRU);
            this.miravelGroup1.Controls.Add(this.rbDE);
            this.miravelGroup1.Controls.Add(this.rbGB);
            this.miravelGroup1.Controls.Add(this.rbFR);
            this.miravelGroup1.Controls.Add(this.rbIT);
            this.miravelGroup1.Controls.Add(this.btnOK);
            this.miravelGroup1.CustomGroupBoxColor = System.Drawing.Color.Orange;
            this.miravelGroup1.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
            this.miravelGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miravelGroup1.GroupImage = null;
            this.miravelGroup1.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
            this.miravelGroup1.GroupTitle = "Lingua";
            this.miravelGroup1.GroupTitleRoundCorners = 16;
            this.miravelGroup1.GroupTitleShadowControl = false;
            this.miravelGroup1.Location = new System.Drawing.Point(0, 0);
            this.miravelGroup1.Name = "miravelGroup1";
            this.miravelGroup1.Padding = new System.Windows.Forms.Padding(20);
            this.miravelGroup1.PaintGroupBox = false;
            this.miravelGroup1.RoundCorners = 5;
            this.miravelGroup1.ShadowColor = System.Drawing.Color.DarkGray;
            this.miravelGroup1.ShadowControl = false;
            this.miravelGroup1.ShadowThickness = 3;
            this.miravelGroup1.Size = new System.Drawing.Size(207, 207);
            this.miravelGroup1.Style = zaldaRex.miravelGroup.GroupBoxStyle.AeroPlain;
            this.miravelGroup1.TabIndex = 0;
            // 
            // rbRU
            // 
            this.rbRU.AutoSize = true;
            this.rbRU.Location = new System.Drawing.Point(65, 130);
            this.rbRU.Name = "rbRU";
            this.rbRU.Size = new System.Drawing.Size(65, 17);
            this.rbRU.TabIndex = 4;
            this.rbRU.TabStop = true;
            this.rbRU.Text = "Русский";
            this.rbRU.UseVisualStyleBackColor = true;
            // 
            // rbDE
            // 
            this.rbDE.AutoSize = true;
            this.rbDE.Location = new System.Drawing.Point(65, 107);
            this.rbDE.Name = "rbDE";
            this.rbDE.Size = new System.Drawing.Size(63, 17);
            this.rbDE.TabIndex = 3;
            this.rbDE.TabStop = true;
            this.rbDE.Text = "Deutsch";
            this.rbDE.UseVisualStyleBackColor = true;
            // 
            // rbGB
            // 
            this.rbGB.AutoSize = true;
            this.rbGB.Location = new System.Drawing.Point(65, 84);
            this.rbGB.Name = "rbGB";
            this.rbGB.Size = new System.Drawing.Size(71, 17);
            this.rbGB.TabIndex = 2;
            this.rbGB.TabStop = true;
            this.rbGB.Text = "English";
            this.rbGB.UseVisualStyleBackColor = true;
            // 
            // rbFR
            // 
            this.rbFR.AutoSize = true;
            this.rbFR.Location = new System.Drawing.Point(65, 61);
            this.rbFR.Name = "rbFR";
            this.rbFR.Size = new System.Drawing.Size(59, 17);
            this.rbFR.TabIndex = 1;
            this.rbFR.TabStop = true;
            this.rbFR.Text = "France";
            this.rbFR.UseVisualStyleBackColor = true;
            // 
            // rbIT
            // 
            this.rbIT.AutoSize = true;
            this.rbIT.Location = new System.Drawing.Point(65, 38);
            this.rbIT.Name = "rbIT";
            this.rbIT.Size = new System.Drawing.Size(59, 17);
            this.rbIT.TabIndex = 0;
            this.rbIT.TabStop = true;
            this.rbIT.Text = "Italiano";
            this.rbIT.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Image = global::BraraTra.Properties.Resources.check22;
            this.btnOK.Location = new System.Drawing.Point(65, 163);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 32);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSelectLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(207, 207);
            this.ControlBox = false;
            this.Controls.Add(this.miravelGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSelectLanguage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSelectLanguage";
            this.Load += new System.EventHandler(this.frmSelectLanguage_Load);
            this.miravelGroup1.ResumeLayout(false);
            this.miravelGroup1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private zaldaRex.miravelGroup miravelGroup1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rbRU;
        private System.Windows.Forms.RadioButton rbDE;
        private System.Windows.Forms.RadioButton rbGB;
        private System.Windows.Forms.RadioButton rbFR;
        private System.Windows.Forms.RadioButton rbIT;
    }
}
