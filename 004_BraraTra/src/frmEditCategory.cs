/*
 * A dialog that creates or renames one category or sub-category by name. The constructor chosen
 * decides the mode: insert a top-level category, insert a sub-category under a parent id, or edit
 * an existing id. On load, edit mode fills the text box from the stored record, and sub-category
 * mode relabels the form. OK or Enter runs ValidateAndSave, which sets DialogResult to OK only
 * when the matching clsCATEGORY save returns true. Dragging the group box moves the borderless
 * form.
 */
using System;
using System.Windows.Forms;

namespace BraraTra
{
    public partial class frmEditCategory : Form
    {
        #region "Variables"
        /// <summary>
        /// Set on mouse down in the group box and cleared on mouse up; while it is set, mouse moves
        /// shift the form.
        /// </summary>
        private bool m_bMouseDown;
        /// <summary>
        /// The press point in group box coordinates, used as the drag anchor together with the Y
        /// value below.
        /// </summary>
        private int m_nMouseMoveX;
        private int m_nMouseMoveY;

        private RecAction m_RecActionType;
        /// <summary>
        /// Passed as the parent to InsertSubCategory; only the category_id constructor sets it.
        /// </summary>
        private string m_sPrimaryID = "";// Will Contain ID if Category Type is for Sub Category
        /// <summary>
        /// Stays empty for inserts; only the edit constructor sets it, and Load looks it up.
        /// </summary>
        private string m_sRecordID;
        private CategoryType m_CategoryType;

        /// <summary>
        /// One record object is shared by Load and every save path, so on edit Update writes to the
        /// record that FindByID filled.
        /// </summary>
        private clsCATEGORY m_Category = new clsCATEGORY();
        #endregion

        #region "Constructors"
        /// <summary>
        /// If Category Type Is "Category", no primary ID is required
        /// </summary>
        /// <param name="catType"></param>
        public frmEditCategory(CategoryType catType)
        {
            // Set before InitializeComponent so the resources applied there follow
            // clsGlobal.m_Culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = clsGlobal.m_Culture;
            InitializeComponent();
            m_sRecordID = "";
            this.m_CategoryType = catType;
            this.m_RecActionType = RecAction.RecInsert;
        }

        /// <summary>
        /// If Category Type Is "SubCategory", primary ID is Category ID
        /// </summary>
        public frmEditCategory(string category_id)
        {
            InitializeComponent();
            m_sRecordID = "";
            this.m_CategoryType = CategoryType.CatTypeSubCategory;
            m_sPrimaryID = category_id;
            this.m_RecActionType = RecAction.RecInsert;
        }

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="catType"></param>
        public frmEditCategory(CategoryType catType, string id)
        {
            InitializeComponent();
            m_sRecordID = id;
            this.m_CategoryType = catType;
            m_RecActionType = RecAction.RecEdit;
        }
        #endregion

        #region "Form Events"
        private void frmEditCategory_Load(object sender, EventArgs e)
        {
            // Insert modes start with an empty box; edit shows the record's current name.
            if (this.m_RecActionType == RecAction.RecEdit)
            {
                bool bResult = m_Category.FindByID(m_sRecordID);
                txtCategoryName.Text = m_Category.CAT_NAME;
            }
            // Sub-category mode puts the same text on the label and the group title.
            if (this.m_CategoryType == CategoryType.CatTypeSubCategory)
            {
                lblCategoryName.Text = A.B.H(20534);
                grpMain.GroupTitle = lblCategoryName.Text;
            }
        }
        #endregion
        #region "Forms Function"
        private void grpMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_bMouseDown == false)
            {
                m_bMouseDown = true;
                this.m_nMouseMoveX = e.X;
                this.m_nMouseMoveY = e.Y;
            }
        }
        private void grpMain_MouseUp(object sender, MouseEventArgs e)
        {
            m_bMouseDown = false;
        }
        private void grpMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bMouseDown)
            {
                // Example: pressed at (10,5), mouse now at (30,8), so the form moves by (20,3);
                // the box moves with the form, which brings the pointer back to the anchor.
                this.Location = new System.Drawing.Point(this.Location.X + (e.X - m_nMouseMoveX), this.Location.Y + (e.Y - m_nMouseMoveY));
            }
        }
        #endregion

        #region "Button Controls"

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On a failed check or save the dialog stays open; setting DialogResult closes a modal
            // form.
            if (ValidateAndSave())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region "Save Section------------------------------------------------------
        private bool ValidateAndSave()
        {
            // Whitespace-only names return false with no save and no message.
            if (txtCategoryName.Text.Trim().Length > 0)
            {
                if (this.m_RecActionType == RecAction.RecInsert)
                {
                    if (m_CategoryType == CategoryType.CatTypeCategory)
                    {
                        return SaveNewCategory();
                    }
                    else
                    {
                        return SaveNewSubCategory();
                    }
                }
                else
                {
                    // Edits call Update whatever the category type.
                    return SaveExistingRecord();
                }
            }
            else
            {
                return false;
            }
        }
        private bool SaveNewCategory()
        {
            m_Category.CAT_NAME = txtCategoryName.Text.Trim();
            return m_Category.InsertCategory();
        }
        private bool SaveExistingRecord()
        {
            m_Category.CAT_NAME = txtCategoryName.Text.Trim();
            return m_Category.Update();
        }
        private bool SaveNewSubCategory()
        {
            m_Category.CAT_NAME = txtCategoryName.Text.Trim();
            return m_Category.InsertSubCategory(m_sPrimaryID);
        }
        #endregion

        #region "Key UP Operations"
        private void ChkKeys_KeyUP(object sender, KeyEventArgs e)
        {
            // Wired to the text box's KeyDown event; Enter saves the same way as OK.
            if (e.KeyCode == Keys.Return)
            {
                if (ValidateAndSave())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion
    }
}
