/*
 * Shows a borderless window for managing a two-level category tree. Main categories and their
 * subcategories come from clsCATEGORY and appear in two list boxes. Selecting a main category
 * loads its subcategories. The buttons and double-clicks open frmEditCategory dialogs or ask for
 * delete confirmation. After each accepted change the affected list is reloaded from clsCATEGORY,
 * and IsChanged is set for the caller. The window is dragged by pressing and moving the mouse on
 * the group box, which fills it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BraraTra
{
    public class frmManagerCategory : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private zaldaRex.miravelGroup miravelGroup1;
        private System.Windows.Forms.ListBox lstSubCategory;
        private System.Windows.Forms.ListBox lstMainCat;
        private zaldaRex.miravelIconLabel miravelIconLabel1;
        private zaldaRex.miravelIconLabel miravelIconLabel2;
        private System.Windows.Forms.Button cmdDelCategory;
        private System.Windows.Forms.Button cmdAddSubCategory;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.Button cmdDelSubCategory;
        private System.Windows.Forms.Button cmdEditSubCategory;
        private System.Windows.Forms.Button cmdEditCategory;
        private System.Windows.Forms.Button cmdClose;

        /// <summary>
        /// True between a mouse press and release on the group box. While it is set, mouse moves
        /// drag the window from the grab point stored in m_ptX and m_ptY.
        /// </summary>
        private bool m_MouseDown;
        private int m_ptX;
        private int m_ptY;
        /// <summary>
        /// Holds clsCATEGORY objects in the same order as the names added to lstMainCat, so a
        /// list-box index is also an index into this list.
        /// </summary>
        private ArrayList m_MainCategory;
        /// <summary>
        /// Parallel to lstSubCategory in the same way, and refilled whenever a main category's
        /// subcategories are loaded.
        /// </summary>
        private ArrayList m_SubCategory;
        /// <summary>
        /// Set to true after every accepted add or edit and every confirmed delete. Nothing in this
        /// class sets it back to false.
        /// </summary>
        private bool m_Changed;

        public frmManagerCategory()
        {
            // Set before InitializeComponent because ApplyResources reads the texts and layout for
            // the current UI culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = clsGlobal.m_Culture;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManagerCategory));
            this.miravelGroup1 = new zaldaRex.miravelGroup();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdDelSubCategory = new System.Windows.Forms.Button();
            this.cmdDelCategory = new System.Windows.Forms.Button();
            this.cmdEditSubCategory = new System.Windows.Forms.Button();
            this.cmdAddSubCategory = new System.Windows.Forms.Button();
            this.cmdEditCategory = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.lstSubCategory = new System.Windows.Forms.ListBox();
            this.lstMainCat = new System.Windows.Forms.ListBox();
            this.miravelIconLabel1 = new zaldaRex.miravelIconLabel();
            this.miravelIconLabel2 = new zaldaRex.miravelIconLabel();
            this.miravelGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // miravelGroup1
            // 
            resources.ApplyResources(this.miravelGroup1, "miravelGroup1");
            this.miravelGroup1.BackgroundColor = System.Drawing.Color.Black;
            this.miravelGroup1.BackgroundGradientColor = System.Drawing.Color.LightGray;
            this.miravelGroup1.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
            this.miravelGroup1.BorderColor = System.Drawing.Color.Black;
            this.miravelGroup1.BorderThickness = 1F;
            this.miravelGroup1.Controls.Add(this.cmdClose);
            this.miravelGroup1.Controls.Add(this.cmdDelSubCategory);
            this.miravelGroup1.Controls.Add(this.cmdDelCategory);
            this.miravelGroup1.Controls.Add(this.cmdEditSubCategory);
            this.miravelGroup1.Controls.Add(this.cmdAddSubCategory);
            this.miravelGroup1.Controls.Add(this.cmdEditCategory);
            this.miravelGroup1.Controls.Add(this.cmdNew);
            this.miravelGroup1.Controls.Add(this.lstSubCategory);
            this.miravelGroup1.Controls.Add(this.lstMainCat);
            this.miravelGroup1.Controls.Add(this.miravelIconLabel1);
            this.miravelGroup1.Controls.Add(this.miravelIconLabel2);
            this.miravelGroup1.CustomGroupBoxColor = System.Drawing.Color.Azure;
            this.miravelGroup1.CustomGroupBoxGradientColor = System.Drawing.Color.SteelBlue;
            this.miravelGroup1.ForeColor = System.Drawing.Color.Black;
            this.miravelGroup1.GroupImage = null;
            this.miravelGroup1.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
            this.miravelGroup1.GroupTitleRoundCorners = 16;
            this.miravelGroup1.GroupTitleShadowControl = false;
            this.miravelGroup1.Name = "miravelGroup1";
            this.miravelGroup1.PaintGroupBox = false;
            this.miravelGroup1.RoundCorners = 5;
            this.miravelGroup1.ShadowColor = System.Drawing.Color.DarkGray;
            this.miravelGroup1.ShadowControl = false;
            this.miravelGroup1.ShadowThickness = 3;
            this.miravelGroup1.Style = zaldaRex.miravelGroup.GroupBoxStyle.System;
            this.miravelGroup1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.miravelGroup1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.miravelGroup1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            // 
            // cmdClose
            // 
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.Image = global::BraraTra.Properties.Resources.exit1;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdCloseClick);
            // 
            // cmdDelSubCategory
            // 
            resources.ApplyResources(this.cmdDelSubCategory, "cmdDelSubCategory");
            this.cmdDelSubCategory.Image = global::BraraTra.Properties.Resources.note_delete;
            this.cmdDelSubCategory.Name = "cmdDelSubCategory";
            this.cmdDelSubCategory.UseVisualStyleBackColor = true;
            this.cmdDelSubCategory.Click += new System.EventHandler(this.cmdDelSubCategoryClick);
            // 
            // cmdDelCategory
            // 
            resources.ApplyResources(this.cmdDelCategory, "cmdDelCategory");
            this.cmdDelCategory.Image = global::BraraTra.Properties.Resources.note_delete;
            this.cmdDelCategory.Name = "cmdDelCategory";
            this.cmdDelCategory.UseVisualStyleBackColor = true;
            this.cmdDelCategory.Click += new System.EventHandler(this.cmdDelCategoryClick);
            // 
            // cmdEditSubCategory
            // 
            resources.ApplyResources(this.cmdEditSubCategory, "cmdEditSubCategory");
            this.cmdEditSubCategory.Image = global::BraraTra.Properties.Resources.note_edit;
            this.cmdEditSubCategory.Name = "cmdEditSubCategory";
            this.cmdEditSubCategory.UseVisualStyleBackColor = true;
            this.cmdEditSubCategory.Click += new System.EventHandler(this.cmdEditSubCategoryClick);
            // 
            // cmdAddSubCategory
            // 
            resources.ApplyResources(this.cmdAddSubCategory, "cmdAddSubCategory");
            this.cmdAddSubCategory.Image = global::BraraTra.Properties.Resources.note_edit;
            this.cmdAddSubCategory.Name = "cmdAddSubCategory";
            this.cmdAddSubCategory.UseVisualStyleBackColor = true;
            this.cmdAddSubCategory.Click += new System.EventHandler(this.cmdAddSubCategoryClick);
            // 
            // cmdEditCategory
            // 
            resources.ApplyResources(this.cmdEditCategory, "cmdEditCategory");
            this.cmdEditCategory.Image = global::BraraTra.Properties.Resources.note_add;
            this.cmdEditCategory.Name = "cmdEditCategory";
            this.cmdEditCategory.UseVisualStyleBackColor = true;
            this.cmdEditCategory.Click += new System.EventHandler(this.cmdEditCategoryClick);
            // 
            // cmdNew
            // 
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Image = global::BraraTra.Properties.Resources.note_add;
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNewClick);
            // 
            // lstSubCategory
            // 
            resources.ApplyResources(this.lstSubCategory, "lstSubCategory");
            this.lstSubCategory.FormattingEnabled = true;
            this.lstSubCategory.Name = "lstSubCategory";
            this.lstSubCategory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SubItemDoubleClicked);
            // 
            // lstMainCat
            // 
            resources.ApplyResources(this.lstMainCat, "lstMainCat");
            this.lstMainCat.FormattingEnabled = true;
            this.lstMainCat.Name = "lstMainCat";
            this.lstMainCat.SelectedIndexChanged += new System.EventHandler(this.LstMainCatSelectionChanged);
            this.lstMainCat.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CategoryDoubleClicked);
            // 
            // miravelIconLabel1
            // 
            resources.ApplyResources(this.miravelIconLabel1, "miravelIconLabel1");
            this.miravelIconLabel1.BackColor = System.Drawing.Color.Transparent;
            this.miravelIconLabel1.BackgroundColor = System.Drawing.Color.Black;
            this.miravelIconLabel1.BackgroundGradientMode = zaldaRex.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.miravelIconLabel1.ForeColor = System.Drawing.Color.White;
            this.miravelIconLabel1.GradientColor = System.Drawing.Color.SteelBlue;
            this.miravelIconLabel1.ImageAlign = zaldaRex.miravelIconLabel.ImageAlignMode.Left;
            this.miravelIconLabel1.LabelImage = null;
            this.miravelIconLabel1.Name = "miravelIconLabel1";
            this.miravelIconLabel1.RoundCorners = 1;
            this.miravelIconLabel1.ShadowColor = System.Drawing.Color.DarkGray;
            this.miravelIconLabel1.ShadowThickness = 0;
            this.miravelIconLabel1.Shape = zaldaRex.miravelIconLabel.ShapeType.Rectagle;
            this.miravelIconLabel1.TabStop = false;
            this.miravelIconLabel1.Text3D = false;
            this.miravelIconLabel1.TextAlign = System.Drawing.StringAlignment.Near;
            this.miravelIconLabel1.TextDirection = zaldaRex.miravelIconLabel.TextDirectionMode.Horizontal;
            this.miravelIconLabel1.TextShadowColor = System.Drawing.Color.White;
            // 
            // miravelIconLabel2
            // 
            resources.ApplyResources(this.miravelIconLabel2, "miravelIconLabel2");
            this.miravelIconLabel2.BackColor = System.Drawing.Color.Transparent;
            this.miravelIconLabel2.BackgroundColor = System.Drawing.Color.Black;
            this.miravelIconLabel2.BackgroundGradientMode = zaldaRex.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.miravelIconLabel2.ForeColor = System.Drawing.Color.White;
            this.miravelIconLabel2.GradientColor = System.Drawing.Color.SteelBlue;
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
            // frmManagerCategory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.miravelGroup1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManagerCategory";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmManagerCategoryLoad);
            this.miravelGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lets the caller check, after the window closes, whether any category was added, edited
        /// or deleted.
        /// </summary>
        public bool IsChanged
        {
            get { return m_Changed; }
        }
        void frmManagerCategoryLoad(object sender, EventArgs e)
        {
            LoadCategories();
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the first press records the grab point, so repeated MouseDown events cannot
            // move the anchor during a drag.
            if (!m_MouseDown)
            {
                m_MouseDown = true;
                m_ptX = e.X;
                m_ptY = e.Y;
            }
        }

        void Form_MouseUp(object sender, MouseEventArgs e)
        {
            m_MouseDown = false;
        }

        void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_MouseDown)
            {
                // The mouse coordinates are relative to miravelGroup1, which moves with the form,
                // so the difference from the grab point is how far the pointer has travelled. For
                // example, grabbing at (10,5) and moving to (14,8) shifts the window by (4,3).
                Location = new Point(Location.X + (e.X - m_ptX), Location.Y + (e.Y - m_ptY));
            }
        }

        void cmdCloseClick(object sender, EventArgs e)
        {
            Close();
            return;
        }

        void cmdNewClick(object sender, EventArgs e)
        {
            frmEditCategory frm = new frmEditCategory(CategoryType.CatTypeCategory);
           
            // The list is reloaded only when the dialog returns OK. Cancelling leaves both lists
            // and IsChanged untouched.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                m_Changed = true;

                LoadCategories();
            }

            frm = null;

            return;
        }

        void cmdAddSubCategoryClick(object sender, EventArgs e)
        {
            NewSubItem();
        }

        void cmdDelCategoryClick(object sender, EventArgs e)
        {
            // An empty ID means no main category is selected, and then the button does nothing.
            string m_ItemID = GetCategoryID();
            if (m_ItemID.Length > 0)
            {
                DoDeleteCategoryAndSubcategory(m_ItemID);
            }

            return;
        }

        void DoDeleteCategoryAndSubcategory(string m_ItemID)
        {
            // A category whose tree still contains menu items is refused before the confirmation
            // is shown.
            if (clsMENUITEM.CountItemsInCategoryTree(m_ItemID) > 0)
            {
                frmMessage.Error(MMessage.msgCantDelCategory1);
                return;
            }

            if (frmMessage.Query(MMessage.qryDelCategoryAndSubcat) == DialogResult.Yes)
            {
                bool rv = clsCATEGORY.DeleteMainCat(m_ItemID);

                // Reloading reselects the first remaining category, so its subcategories are
                // shown.
                LoadCategories();

                string m_CatID = GetCategoryID();
                if (m_CatID.Length > 0)
                {
                    LoadSubCategories(m_CatID);
                }
                else
                {
                    // LoadCategories does not empty the subcategory list, so it is cleared here
                    // when no main category remains.
                    lstSubCategory.Items.Clear();
                }

                m_Changed = true;
            }

            return;
        }

        void DoDeleteCategory(string m_ItemID)
        {
            if (clsMENUITEM.CountItemsInCategoryTree(m_ItemID) > 0)
            {
                frmMessage.Error(MMessage.msgCantDelCategory1);
                return;
            }

            if (frmMessage.Query(MMessage.qryDelCategory) == DialogResult.Yes)
            {
                // Unlike DoDeleteCategoryAndSubcategory, this calls clsCATEGORY.Delete. It is used
                // for the selected subcategory's ID.
                bool rv = clsCATEGORY.Delete(m_ItemID);

                LoadCategories();

                string m_CatID = GetCategoryID();
                if (m_CatID.Length > 0)
                {
                    LoadSubCategories(m_CatID);
                }
                else
                {
                    lstSubCategory.Items.Clear();
                }

                m_Changed = true;
            }

            return;
        }

        void cmdEditCategoryClick(object sender, EventArgs e)
        {
            string m_ItemID = GetCategoryID();
            if (m_ItemID.Length > 0)
            {
                frmEditCategory frm = new frmEditCategory(m_ItemID);
               
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    m_Changed = true;
                    // Only the subcategory list for this ID is reloaded here. The main list keeps
                    // its current entries and selection.
                    LoadSubCategories(m_ItemID);
                }

                frm = null;
            }

            return;
        }

        void cmdEditSubCategoryClick(object sender, EventArgs e)
        {
            EditSubItem();
        }

        void cmdDelSubCategoryClick(object sender, EventArgs e)
        {
            string m_ItemID = GetSubCategoryID();
            if (m_ItemID.Length > 0)
            {
                DoDeleteCategory(m_ItemID);
            }

            return;
        }

        /// <summary>
        /// Rebuilds lstMainCat and m_MainCategory together, so their indexes stay aligned.
        /// </summary>
        void LoadCategories()
        {
            lstMainCat.Items.Clear();

            if (m_MainCategory != null)
            {
                m_MainCategory.Clear();
            }

            m_MainCategory = clsCATEGORY.GetCategoryList();

            clsCATEGORY Item;
            foreach (Object x in m_MainCategory)
            {
                Item = (clsCATEGORY)x;
                lstMainCat.Items.Add(Item.CAT_NAME);
            }

            if (lstMainCat.Items.Count > 0)
            {
                // Changing the index from -1 to 0 raises SelectedIndexChanged, which loads the
                // first category's subcategories. When the list is empty, nothing is selected.
                lstMainCat.SelectedIndex = 0;
            }

            return;
        }

        /// <summary>
        /// Always empties lstSubCategory first, so an ID with no subcategories leaves the list
        /// empty.
        /// </summary>
        void LoadSubCategories(string m_MainCatID)
        {
            lstSubCategory.Items.Clear();

            if (m_SubCategory != null)
            {
                m_SubCategory.Clear();
            }

            m_SubCategory = clsCATEGORY.GetSubCategoryList(m_MainCatID);

            clsCATEGORY Item;
            foreach (Object x in m_SubCategory)
            {
                Item = (clsCATEGORY)x;
                lstSubCategory.Items.Add(Item.CAT_NAME);
            }

            return;
        }

        private void LstMainCatSelectionChanged(object sender, EventArgs e)
        {
            // During reloads the selection can be -1. In that case the ID is empty and the
            // subcategory list is left as it is.
            string m_CatID = GetCategoryID();
            if (m_CatID.Length > 0)
            {
                LoadSubCategories(m_CatID);
            }

            return;
        }

        /// <summary>
        /// Returns the CAT_ID of the selected main category, or an empty string when nothing is
        /// selected. Callers test Length &gt; 0 before they act.
        /// </summary>
        string GetCategoryID()
        {
            string m_ItemID = "";

            int i = lstMainCat.SelectedIndex;
            if (i >= 0)
            {
                m_ItemID = ((clsCATEGORY)m_MainCategory[i]).CAT_ID; 
            }

            return m_ItemID;
        }

        string GetSubCategoryID()
        {
            string m_SubID = "";

            // This relies on m_SubCategory having been loaded in step with lstSubCategory. An
            // index of 1 reads the second clsCATEGORY loaded by LoadSubCategories.
            int i = lstSubCategory.SelectedIndex;
            if (i >= 0)
            {
                m_SubID = ((clsCATEGORY)m_SubCategory[i]).CAT_ID; 
            }


            return m_SubID;

        }

        /// <summary>
        /// Renames the selected main category (the rename button and a double-click on a main
        /// category). After a successful edit, the category list is reloaded, which moves the
        /// selection back to the first category.
        /// </summary>
        void NewSubItem()
        {
            string m_ParentID = GetCategoryID();
            if (m_ParentID.Length > 0)
            {
                frmEditCategory frm = new frmEditCategory(CategoryType.CatTypeCategory, m_ParentID);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadCategories();
                    m_Changed = true;
                }

                frm = null;
            }

            return;
        }

        void EditSubItem()
        {
            // The parent ID is read before the dialog opens, so the reload afterwards shows the
            // same main category's children.
            string m_ParentID = GetCategoryID();
            string m_SubID = GetSubCategoryID();
            if (m_SubID.Length > 0)
            {
                frmEditCategory frm = new frmEditCategory(CategoryType.CatTypeSubCategory, m_SubID);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadSubCategories(m_ParentID);
                    m_Changed = true;
                }

                frm = null;
            }

            return;
        }

        /// <summary>
        /// A double-click with no main category selected does nothing, because NewSubItem gets an
        /// empty ID.
        /// </summary>
        void CategoryDoubleClicked(object sender, MouseEventArgs e)
        {
            NewSubItem();
        }

        /// <summary>
        /// Like the edit button, this acts only when a subcategory is selected.
        /// </summary>
        void SubItemDoubleClicked(object sender, MouseEventArgs e)
        {
            EditSubItem();
        }
    }
}
