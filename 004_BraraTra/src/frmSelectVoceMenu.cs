/*
 * Shows a borderless dialog where the user picks one menu entry from a grid that can be filtered
 * by category. On load, the category combo is filled from a Firebird query with an extra leading
 * row, and then the grid is filled. Changing the combo re-runs the grid query for the chosen
 * category. Double-clicking a row or pressing the edit button looks up the current row's ID into
 * SelectedMenuItem and closes with OK, so callers read SelectedMenuItem only after an OK result.
 * Mouse handlers attached to grpMain let the user drag the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using zaldaRex;


namespace BraraTra
{
    public class frmSelectVoceMenu : System.Windows.Forms.Form
    {
        #region Controls defnition 

        /// <summary>
        /// Drag state: set on press and cleared on release; mouseX and mouseY keep the grab point
        /// in grpMain coordinates.
        /// </summary>
        bool mouseDown;
        private int mouseX;
        private int mouseY;

        /// <summary>
        /// Filled by FindByID when a row is chosen; it keeps its previous contents on Cancel.
        /// </summary>
        public BraraTra.clsMENUITEM SelectedMenuItem = new clsMENUITEM();



        public frmSelectVoceMenu()
        {
            // Set before InitializeComponent so that ApplyResources, which reads CurrentUICulture,
            // loads texts for clsGlobal.m_Culture.
            global::System.Threading.Thread.CurrentThread.CurrentUICulture = clsGlobal.m_Culture;

            //
            // Richiesto da Windows Form Designer
            //
            InitializeComponent();
        }

        #endregion


        private void frmSelectVoceMenu_Load(object sender, System.EventArgs e)
        {
            FillCategories();

            FillPricesList(""); 
        }

        private void cmdEdit_Click(object sender, System.EventArgs e)
        {
            Select_SelectedMenuItem();
        }

        private void comboCategories_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedValue is the column named by the ValueMember set in FillCategories.
            FillPricesList((string)comboCategories.SelectedValue);
        }



        private void dgView_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            Select_SelectedMenuItem();
        }

        private void Select_SelectedMenuItem()
        {
            try
            {
                // Column 0 is the ID column; if there is no current row or the value won't
                // convert, the empty catch leaves the dialog open.
                int nID = Convert.ToInt32(dgView.CurrentRow.Cells[0].Value);

                // When FindByID returns false, DialogResult is not set and the dialog stays open.
                if (SelectedMenuItem.FindByID(nID))
                {
                    // Setting DialogResult on a modal form closes it.
                    DialogResult = DialogResult.OK;
                }
            }
            catch
            {
            }
        }

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmSelectVoceMenu_MouseDown(object sender, MouseEventArgs e)
        {
            if (!mouseDown)
            {
                mouseDown = true;
                mouseX = e.X;
                mouseY = e.Y;
            }
        }

        private void frmSelectVoceMenu_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void frmSelectVoceMenu_MouseMove(object sender, MouseEventArgs e)
        {
            // The form moves by the cursor's offset from the grab point; since grpMain moves with
            // it, the grab point stays under the cursor. A grab at (10,5) and a move to (14,5)
            // shift the form 4 pixels right.
            if (mouseDown)
            {
                this.Location = new Point(
                    this.Location.X + (e.X - this.mouseX),
                    this.Location.Y + (e.Y - this.mouseY));
            }
        }


        #region FILL DATASETS

        void FillCategories()
        {
            dsCategory dsCategory1 = new dsCategory();
            
            string strSQL = clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH,7223);

            try
            {
                using (FbDataAdapter fbCategory = new FbDataAdapter(strSQL, clsGlobal.m_OrderFBConnection))
                {
                    // Added before Fill, so this row sits at index 0 ahead of the queried
                    // categories and shows clsGlobal.R.msgAll.
                    dsCategory1.CATEGORY.AddCATEGORYRow("", clsGlobal.R.msgAll, 0, 0);

                    fbCategory.Fill(dsCategory1.CATEGORY);
                }

            }
            catch (Exception ex)
            {
                frmMessage.Error(ex.Message + clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 4088) + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }


            try
            {
                comboCategories.SelectedIndex = 0;
            }
            catch
            {
            }


            // Binding comes after the fill, and the display and value column names from resources
            // replace the designer's NAME and CATEGORY_ID.
            comboCategories.DataSource = dsCategory1;
            comboCategories.DisplayMember = clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 7383);
            comboCategories.ValueMember = clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 7418);


            // Selects the leading row added above.
            comboCategories.SelectedIndex = 0;

        }

        // FILL SERVICES AND PRODUCTS LIST
        void FillPricesList(string nCategoryID)
        {
            string strSQL;

            // There are three query shapes: the unfiltered query; an ID ending in "999", which
            // keeps only its first three characters ("123999" becomes "123"); and any other ID,
            // which is appended whole. Both filtered shapes end with the same resource fragment.
            if (nCategoryID.Length == 0)
            {
                strSQL = clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 7449);
            }
            else if (nCategoryID.EndsWith("999"))        // Per i servizi
            {
                strSQL = clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 7552);
                strSQL += nCategoryID.Substring(0, 3);
                strSQL += clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 7696);
            }
            else
            {
                strSQL = clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 7749);
                strSQL += nCategoryID;
                strSQL += clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 7696);
            }

            try
            {
                using (FbDataAdapter fbVoceMenu = new FbDataAdapter(strSQL, clsGlobal.m_OrderFBConnection))
                {
                    // Cleared first so that Fill does not add this query's rows to the previous
                    // category's rows.
                    dsViewMenuList1.VIEWMENULIST.Clear();
                    fbVoceMenu.Fill(dsViewMenuList1.VIEWMENULIST);
                }

            }
            catch (Exception ex)
            {
                frmMessage.Error(ex.Message + clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH,4088) + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }
        }

        #endregion

        private void dgView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Skips the column header row (index -1) and the row header column.
            if (e.RowIndex == -1 || e.ColumnIndex < 0)
                return;
            try
            {
                // Indices 3 to 8 are SHOWDETAIL through PRIORITY in AddRange order. A value of 1
                // shows the resource text and any other number shows a blank. Values that
                // Convert.ToInt32 rejects, such as DBNull, throw and are left unformatted.
                if( e.ColumnIndex >=3 && e.ColumnIndex <= 8)
                {
                    if (Convert.ToInt32(e.Value) == 1)
                    {
                        e.Value = clsGlobal.R.GetString(SMStation.Properties.Resources.IDS_SWITCH, 7844);
                    }
                    else
                    {
                        e.Value = " ";
                    }
                    // Marks the value as final so the grid does not apply its own conversion to
                    // it.
                    e.FormattingApplied = true;
                }
            }
            catch
            {
            }

        }



        #region Windows Form Designer generated code
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Because AutoGenerateColumns is false, the grid shows only the fourteen listed columns,
        /// each matched to VIEWMENULIST by DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectVoceMenu));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dsViewMenuList1 = new dsViewMenuList();
            this.grpMain = new zaldaRex.miravelGroup();
            this.miravelIconLabel2 = new zaldaRex.miravelIconLabel();
            this.comboCategories = new BraraTra.ComboBoxEx();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.dgView = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CATEGORY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SHOWDETAIL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OTHERSGROUP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RICIBO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SHOWOTHERS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADDITIONALINFO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRIORITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRINTABLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HIDDENMENUITEM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CONSOLEVIEW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COSTOACQUISTO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DESCRIZIONE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsViewMenuList1)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // dsViewMenuList1
            // 
            this.dsViewMenuList1.DataSetName = "dsViewMenuList";
            this.dsViewMenuList1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grpMain
            // 
            this.grpMain.BackgroundColor = System.Drawing.Color.White;
            this.grpMain.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.grpMain.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
            this.grpMain.BorderColor = System.Drawing.Color.Black;
            this.grpMain.BorderThickness = 1F;
            this.grpMain.Controls.Add(this.miravelIconLabel2);
            this.grpMain.Controls.Add(this.comboCategories);
            this.grpMain.Controls.Add(this.cmdClose);
            this.grpMain.Controls.Add(this.cmdEdit);
            this.grpMain.Controls.Add(this.dgView);
            this.grpMain.CustomGroupBoxColor = System.Drawing.Color.SteelBlue;
            this.grpMain.CustomGroupBoxGradientColor = System.Drawing.Color.Azure;
            resources.ApplyResources(this.grpMain, "grpMain");
            this.grpMain.ForeColor = System.Drawing.Color.Black;
            this.grpMain.GroupImage = null;
            this.grpMain.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
            this.grpMain.GroupTitleRoundCorners = 16;
            this.grpMain.GroupTitleShadowControl = false;
            this.grpMain.Name = "grpMain";
            this.grpMain.PaintGroupBox = false;
            this.grpMain.RoundCorners = 8;
            this.grpMain.ShadowColor = System.Drawing.Color.DarkGray;
            this.grpMain.ShadowControl = false;
            this.grpMain.ShadowThickness = 3;
            this.grpMain.Style = zaldaRex.GroupFormStyle.Custom;
            this.grpMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSelectVoceMenu_MouseDown);
            this.grpMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSelectVoceMenu_MouseMove);
            this.grpMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmSelectVoceMenu_MouseUp);
            // 
            // miravelIconLabel2
            // 
            this.miravelIconLabel2.BackColor = System.Drawing.Color.Transparent;
            this.miravelIconLabel2.BackgroundColor = System.Drawing.Color.DimGray;
            this.miravelIconLabel2.BackgroundGradientMode = zaldaRex.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            resources.ApplyResources(this.miravelIconLabel2, "miravelIconLabel2");
            this.miravelIconLabel2.ForeColor = System.Drawing.Color.Orange;
            this.miravelIconLabel2.GradientColor = System.Drawing.Color.Black;
            this.miravelIconLabel2.ImageAlign = zaldaRex.miravelIconLabel.ImageAlignMode.Left;
            this.miravelIconLabel2.LabelImage = null;
            this.miravelIconLabel2.Name = "miravelIconLabel2";
            this.miravelIconLabel2.RoundCorners = 1;
            this.miravelIconLabel2.ShadowColor = System.Drawing.Color.DarkGray;
            this.miravelIconLabel2.ShadowThickness = 0;
            this.miravelIconLabel2.Shape = zaldaRex.miravelIconLabel.ShapeType.Rectagle;
            this.miravelIconLabel2.TabStop = false;
            this.miravelIconLabel2.Text3D = false;
            this.miravelIconLabel2.TextAlign = System.Drawing.StringAlignment.Near;
            this.miravelIconLabel2.TextDirection = zaldaRex.miravelIconLabel.TextDirectionMode.Horizontal;
            this.miravelIconLabel2.TextShadowColor = System.Drawing.Color.White;
            // 
            // comboCategories
            // 
            this.comboCategories.BackColor = System.Drawing.Color.White;
            this.comboCategories.DisplayMember = "NAME";
            this.comboCategories.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboCategories, "comboCategories");
            this.comboCategories.FontGroup = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCategories.ForeColor = System.Drawing.Color.Black;
            this.comboCategories.FormattingEnabled = true;
            this.comboCategories.GroupColor = System.Drawing.Color.Orange;
            this.comboCategories.Indent = 8;
            this.comboCategories.Name = "comboCategories";
            this.comboCategories.ValueMember = "CATEGORY_ID";
            this.comboCategories.SelectedIndexChanged += new System.EventHandler(this.comboCategories_SelectedIndexChanged);
            // 
            // cmdClose
            // 
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Image = BraraTra.Properties.Resources.exit1;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdEdit
            // 
            resources.ApplyResources(this.cmdEdit, "cmdEdit");
            this.cmdEdit.ForeColor = System.Drawing.Color.Black;
            this.cmdEdit.Image = BraraTra.Properties.Resources.note_add;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // dgView
            // 
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.AllowUserToResizeColumns = false;
            this.dgView.AllowUserToResizeRows = false;
            this.dgView.AutoGenerateColumns = false;
            this.dgView.BackgroundColor = System.Drawing.Color.Honeydew;
            this.dgView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgView, "dgView");
            this.dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.NAME,
            this.CATEGORY,
            this.SHOWDETAIL,
            this.OTHERSGROUP,
            this.RICIBO,
            this.SHOWOTHERS,
            this.ADDITIONALINFO,
            this.PRIORITY,
            this.PRINTABLE,
            this.HIDDENMENUITEM,
            this.CONSOLEVIEW,
            this.COSTOACQUISTO,
            this.DESCRIZIONE});
            this.dgView.DataMember = "VIEWMENULIST";
            this.dgView.DataSource = this.dsViewMenuList1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgView.MultiSelect = false;
            this.dgView.Name = "dgView";
            this.dgView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgView.RowHeadersVisible = false;
            this.dgView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dgView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgView.ShowEditingIcon = false;
            this.dgView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView_CellDoubleClick);
            this.dgView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgView_CellFormatting);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // NAME
            // 
            this.NAME.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NAME.DataPropertyName = "NAME";
            resources.ApplyResources(this.NAME, "NAME");
            this.NAME.Name = "NAME";
            this.NAME.ReadOnly = true;
            // 
            // CATEGORY
            // 
            this.CATEGORY.DataPropertyName = "CATEGORY";
            resources.ApplyResources(this.CATEGORY, "CATEGORY");
            this.CATEGORY.Name = "CATEGORY";
            this.CATEGORY.ReadOnly = true;
            // 
            // SHOWDETAIL
            // 
            this.SHOWDETAIL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SHOWDETAIL.DataPropertyName = "SHOWDETAIL";
            resources.ApplyResources(this.SHOWDETAIL, "SHOWDETAIL");
            this.SHOWDETAIL.Name = "SHOWDETAIL";
            this.SHOWDETAIL.ReadOnly = true;
            // 
            // OTHERSGROUP
            // 
            this.OTHERSGROUP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OTHERSGROUP.DataPropertyName = "OTHERSGROUP";
            resources.ApplyResources(this.OTHERSGROUP, "OTHERSGROUP");
            this.OTHERSGROUP.Name = "OTHERSGROUP";
            this.OTHERSGROUP.ReadOnly = true;
            // 
            // RICIBO
            // 
            this.RICIBO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RICIBO.DataPropertyName = "RICIBO";
            resources.ApplyResources(this.RICIBO, "RICIBO");
            this.RICIBO.Name = "RICIBO";
            this.RICIBO.ReadOnly = true;
            // 
            // SHOWOTHERS
            // 
            this.SHOWOTHERS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SHOWOTHERS.DataPropertyName = "SHOWOTHERS";
            resources.ApplyResources(this.SHOWOTHERS, "SHOWOTHERS");
            this.SHOWOTHERS.Name = "SHOWOTHERS";
            this.SHOWOTHERS.ReadOnly = true;
            // 
            // ADDITIONALINFO
            // 
            this.ADDITIONALINFO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ADDITIONALINFO.DataPropertyName = "ADDITIONALINFO";
            resources.ApplyResources(this.ADDITIONALINFO, "ADDITIONALINFO");
            this.ADDITIONALINFO.Name = "ADDITIONALINFO";
            this.ADDITIONALINFO.ReadOnly = true;
            // 
            // PRIORITY
            // 
            this.PRIORITY.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PRIORITY.DataPropertyName = "PRIORITY";
            resources.ApplyResources(this.PRIORITY, "PRIORITY");
            this.PRIORITY.Name = "PRIORITY";
            this.PRIORITY.ReadOnly = true;
            // 
            // PRINTABLE
            // 
            this.PRINTABLE.DataPropertyName = "PRINTABLE";
            resources.ApplyResources(this.PRINTABLE, "PRINTABLE");
            this.PRINTABLE.Name = "PRINTABLE";
            this.PRINTABLE.ReadOnly = true;
            // 
            // HIDDENMENUITEM
            // 
            this.HIDDENMENUITEM.DataPropertyName = "HIDDENMENUITEM";
            resources.ApplyResources(this.HIDDENMENUITEM, "HIDDENMENUITEM");
            this.HIDDENMENUITEM.Name = "HIDDENMENUITEM";
            this.HIDDENMENUITEM.ReadOnly = true;
            // 
            // CONSOLEVIEW
            // 
            this.CONSOLEVIEW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CONSOLEVIEW.DataPropertyName = "CONSOLEVIEW";
            resources.ApplyResources(this.CONSOLEVIEW, "CONSOLEVIEW");
            this.CONSOLEVIEW.Name = "CONSOLEVIEW";
            this.CONSOLEVIEW.ReadOnly = true;
            // 
            // COSTOACQUISTO
            // 
            this.COSTOACQUISTO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.COSTOACQUISTO.DataPropertyName = "COSTOACQUISTO";
            resources.ApplyResources(this.COSTOACQUISTO, "COSTOACQUISTO");
            this.COSTOACQUISTO.Name = "COSTOACQUISTO";
            this.COSTOACQUISTO.ReadOnly = true;
            // 
            // DESCRIZIONE
            // 
            this.DESCRIZIONE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DESCRIZIONE.DataPropertyName = "DESCRIZIONE";
            resources.ApplyResources(this.DESCRIZIONE, "DESCRIZIONE");
            this.DESCRIZIONE.Name = "DESCRIZIONE";
            this.DESCRIZIONE.ReadOnly = true;
            // 
            // frmSelectVoceMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSelectVoceMenu";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectVoceMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsViewMenuList1)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);

        }

        private zaldaRex.miravelGroup grpMain;
        private DataGridView dgView;
        private Button cmdEdit;
        private miravelIconLabel miravelIconLabel2;
        private ComboBoxEx comboCategories;
        private dsViewMenuList dsViewMenuList1;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn NAME;
        private DataGridViewTextBoxColumn CATEGORY;
        private DataGridViewTextBoxColumn SHOWDETAIL;
        private DataGridViewTextBoxColumn OTHERSGROUP;
        private DataGridViewTextBoxColumn RICIBO;
        private DataGridViewTextBoxColumn SHOWOTHERS;
        private DataGridViewTextBoxColumn ADDITIONALINFO;
        private DataGridViewTextBoxColumn PRIORITY;
        private DataGridViewTextBoxColumn PRINTABLE;
        private DataGridViewTextBoxColumn HIDDENMENUITEM;
        private DataGridViewTextBoxColumn CONSOLEVIEW;
        private DataGridViewTextBoxColumn COSTOACQUISTO;
        private DataGridViewTextBoxColumn DESCRIZIONE;
        private Button cmdClose;
    }
}
