namespace BraraTra
{
    partial class frmManagerBackImages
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManagerBackImages));
            this.grpMain = new zaldaRex.miravelGroup();
            this.dgvImages = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.dsBackImages = new BraraTra.dsBACK_IMAGES();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBackImages)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            resources.ApplyResources(this.grpMain, "cef53411a4b9624b23ecafb988cf30c5c");
            this.grpMain.BackgroundColor = System.Drawing.Color.White;
            this.grpMain.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.grpMain.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
            this.grpMain.BorderColor = System.Drawing.Color.Black;
            this.grpMain.BorderThickness = 1F;
            this.grpMain.Controls.Add(this.dgvImages);
            this.grpMain.Controls.Add(this.btnAdd);
            this.grpMain.Controls.Add(this.btnDelete);
            this.grpMain.Controls.Add(this.btnExit);
            this.grpMain.CustomGroupBoxColor = System.Drawing.Color.Orange;
            this.grpMain.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
            this.grpMain.GroupImage = null;
            this.grpMain.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
            this.grpMain.GroupTitleRoundCorners = 1;
            this.grpMain.GroupTitleShadowControl = false;
            this.grpMain.Name = "cef53411a4b9624b23ecafb988cf30c5c";
            this.grpMain.PaintGroupBox = false;
            this.grpMain.RoundCorners = 1;
            this.grpMain.ShadowColor = System.Drawing.Color.DarkGray;
            this.grpMain.ShadowControl = false;
            this.grpMain.ShadowThickness = 1;
            this.grpMain.Style = zaldaRex.miravelGroup.GroupBoxStyle.System;
            this.grpMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grpMain_MouseDown);
            this.grpMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grpMain_MouseMove);
            this.grpMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grpMain_MouseUp);
            // 
            // dgvImages
            // 
            resources.ApplyResources(this.dgvImages, "c84f67234665a841278fc3a458f196e49");
            this.dgvImages.AllowUserToAddRows = false;
            this.dgvImages.AllowUserToDeleteRows = false;
            this.dgvImages.AllowUserToResizeColumns = false;
            this.dgvImages.AutoGenerateColumns = false;
            this.dgvImages.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvImages.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvImages.BackgroundColor = System.Drawing.Color.White;
            this.dgvImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvImages.ColumnHeadersVisible = false;
            this.dgvImages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colImage});
            this.dgvImages.DataMember = "BACK_IMAGES";
            this.dgvImages.DataSource = this.dsBackImages;
            this.dgvImages.Name = "c84f67234665a841278fc3a458f196e49";
            this.dgvImages.ReadOnly = true;
            this.dgvImages.RowTemplate.Height = 100;
            this.dgvImages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "BKI_ID";
            resources.ApplyResources(this.colId, "BKI_ID");
            this.colId.Name = "BKI_ID";
            this.colId.ReadOnly = true;
            // 
            // colImage
            // 
            this.colImage.DataPropertyName = "BKI_IMAGE";
            resources.ApplyResources(this.colImage, "BKI_IMAGE");
            this.colImage.Name = "c98e04419898fc280a28e1b8a83c2fef2";
            this.colImage.ReadOnly = true;
            // 
            // dsBackImages
            // 
            this.dsBackImages.DataSetName = "dsBACK_IMAGES";
            this.dsBackImages.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "cacae49dc135d9cb53820f6f12283face");
            this.btnAdd.Image = global::BraraTra.Resources.button_ok;
            this.btnAdd.Name = "cacae49dc135d9cb53820f6f12283face";
            this.btnAdd.TabStop = false;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "c52ed6e9a7d7c59948990ce1c3a776068");
            this.btnDelete.Image = global::BraraTra.Resources.button_cancel;
            this.btnDelete.Name = "c52ed6e9a7d7c59948990ce1c3a776068";
            this.btnDelete.TabStop = false;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "c28ea01289a84afe5364ed9ca429a8c0b");
            this.btnExit.Image = global::BraraTra.Resources.exit1;
            this.btnExit.Name = "c28ea01289a84afe5364ed9ca429a8c0b";
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmManagerBackImages
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmManagerBackImages";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmManagerBackImages_Load);
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBackImages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private zaldaRex.miravelGroup grpMain;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DataGridView dgvImages;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private dsBACK_IMAGES dsBackImages;
    }
}
