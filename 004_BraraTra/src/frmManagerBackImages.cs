/*
 * Lists the background images stored in the Firebird database and lets the user add or delete
 * them, inside a borderless form that is hosted within another window. A query fills the typed
 * dataset bound to the grid. Adding reads a chosen file's bytes into a `clsBACK_IMAGES` record and
 * inserts it. Deleting removes the record whose id is in the selected row. Both paths reload the
 * grid and raise the `IsChanged` flag for the host to read. Dragging the group box moves the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using System.Threading;


namespace BraraTra
{
    public partial class frmManagerBackImages : FrameDialog
    {

        /// <summary>
        /// True between a mouse-down and mouse-up on the group box; `m_lx`/`m_ly` hold the grab
        /// point in group box coordinates.
        /// </summary>
        bool m_Draging;
        int m_lx;
        int m_ly;

        bool m_IsChanged;

        public frmManagerBackImages()
            : base()
        {

            // Set before `InitializeComponent` so `ApplyResources` loads strings for this culture;
            // setting it afterwards would leave the controls in the previous language.
            Thread.CurrentThread.CurrentUICulture = clsGlobal.m_Culture;

            this.Dock = DockStyle.Fill;
            // A non-top-level form can be added to another control's `Controls` collection, and
            // Fill then makes it take up that parent's area.
            this.TopLevel = false;            
            InitializeComponent();
        }
        public bool IsChanged { get { return m_IsChanged; } }
        private void frmManagerBackImages_Load(object sender, EventArgs e)
        {
            
            Update_DataGrid();

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            String filename =  SelectFileName();

            // An empty name means the dialog was cancelled, so nothing is inserted.
            if (filename.Length > 0)
            {

                try
                {
                    clsBACK_IMAGES back = new clsBACK_IMAGES();

                    // The whole file is stored as raw bytes; its format is not checked here.
                    back.BKI_IMAGE = File.ReadAllBytes(filename);


                    back.Insert();


                    Update_DataGrid();

                    // Reached only if the insert and the reload did not throw.
                    m_IsChanged = true;

                }
                catch (Exception exe)
                {
                    frmMessage.Error(exe.Message);
                }

            }

            
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Cell 0 is the `BKI_ID` column. An error here, such as no current row, is
                // silently ignored.
                int id_img = Convert.ToInt32(dgvImages.CurrentRow.Cells[0].Value);
                clsBACK_IMAGES.Delete(id_img);


                Update_DataGrid();

                m_IsChanged = true;

            }
            catch
            {

            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private String SelectFileName()
        {
            // The Pictures folder is only the first-time default. Each accepted selection replaces
            // the shared `clsGlobal.m_LastPath`, so later dialogs open where the last file was
            // picked.
            if (clsGlobal.m_LastPath.Length == 0)
            {
                clsGlobal.m_LastPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = clsGlobal.m_Ext;
                ofd.InitialDirectory = clsGlobal.m_LastPath;
                ofd.Title = "Seleccione la Imagen (Fondo o Pantalla de Inicio)";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    FileInfo Inf = new FileInfo(ofd.FileName);
                    clsGlobal.m_LastPath = Inf.DirectoryName;

                    return ofd.FileName;
                }
            }
            return "";
        }

        private void Update_DataGrid() {
            String sel = BraraTra.Resources.sel_BACK_IMAGES;

            try
            {
                FbDataAdapter da = new FbDataAdapter(sel, clsGlobal.GetConnection());
                // Emptying the dataset first keeps rows from the previous load from staying in the
                // grid next to the freshly queried ones.
                dsBackImages.Clear();

                da.Fill(dsBackImages.BACK_IMAGES);

                da.Dispose();
            }
            catch (Exception exe)
            {
                frmMessage.Error(exe.Message + "\r" + (exe.InnerException != null ? exe.InnerException.Message : ""));
            }
        }

        private void grpMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (!m_Draging)
            {
                m_Draging = true;
                m_lx = e.X;
                m_ly = e.Y;
            }
        }

        private void grpMain_MouseUp(object sender, MouseEventArgs e)
        {
            m_Draging = false;

        }

        private void grpMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Draging)
            {                
                // The form moves with the cursor, so each event's offset from the grab point is
                // the step. For example, grabbed at (10,5) and moved to (14,5): the form shifts 4
                // px right, and the cursor is back at (10,5) relative to it.
                this.Location = new Point(this.Location.X + (e.X - m_lx), this.Location.Y + (e.Y-m_ly));
            }
        }

        /// <summary>
        /// Both notifications are deliberately empty for this form.
        /// </summary>
        public override void CategoryChanged()
        {
            ;
        }

        public override void BackgroundChanged()
        {
            ;
        }
    }
}
