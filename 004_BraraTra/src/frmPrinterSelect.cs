/*
 * Dialog that lists the installed printers and preselects the one stored in the current settings,
 * or the first if that one is missing. Select writes the chosen name back to the settings, calls
 * MyGeneralSettingsSaveToRegistry and closes with OK. Cancel closes without saving.
 */
namespace BraraTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using zaldaRex;

    public class frmPrinterSelect : Form
    {
        private IContainer components;
        private Button btnCancel;
        private miravelGroup groupBox2;
        private ListBox lstPrinters;
        private Button btnSelect;

        public frmPrinterSelect()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // ListBox.Text returns the selected item's text.
            MyGlobal.CurrentSettings.MyPrinterDetail = this.lstPrinters.Text;
            MyGlobal.CurrentSettings.MyGeneralSettingsSaveToRegistry();
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmPrinterSelect_Load(object sender, EventArgs e)
        {
            foreach (string str in PrinterSettings.InstalledPrinters)
            {
                this.lstPrinters.Items.Add(str);
            }
            try
            {
                // If the stored name is not in the list, SelectedIndex stays -1 and the check
                // below falls back to the first printer.
                this.lstPrinters.SelectedItem = MyGlobal.CurrentSettings.MyPrinterDetail;
                if (this.lstPrinters.SelectedIndex == -1)
                {
                    // With no printers installed, index 0 is out of range and throws, which the
                    // catch handles.
                    this.lstPrinters.SelectedIndex = 0;
                }
            }
            catch
            {
                frmMessage.Error("Select a printer.");
                // Setting DialogResult during Load closes the dialog as cancelled.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void InitializeComponent()
        {
            this.groupBox2 = new miravelGroup();
            this.lstPrinters = new ListBox();
            this.btnCancel = new Button();
            this.btnSelect = new Button();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.groupBox2.BackgroundColor = Color.White;
            this.groupBox2.BackgroundGradientColor = Color.Gray;
            this.groupBox2.BackgroundGradientMode = miravelGroup.GroupBoxGradientMode.Vertical;
            this.groupBox2.BorderColor = Color.Black;
            this.groupBox2.BorderThickness = 1f;
            this.groupBox2.Controls.Add(this.lstPrinters);
            this.groupBox2.CustomGroupBoxColor = Color.Orange;
            this.groupBox2.CustomGroupBoxGradientColor = Color.Gold;
            this.groupBox2.GroupImage = null;
            this.groupBox2.GroupImageSize = miravelGroup.GroupTitleImageSize.Size16x16;
            this.groupBox2.GroupTitle = "";
            this.groupBox2.GroupTitleRoundCorners = 0x10;
            this.groupBox2.GroupTitleShadowControl = false;
            this.groupBox2.Location = new Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(20);
            this.groupBox2.PaintGroupBox = false;
            this.groupBox2.RoundCorners = 1;
            this.groupBox2.ShadowColor = Color.DarkGray;
            this.groupBox2.ShadowControl = false;
            this.groupBox2.ShadowThickness = 3;
            this.groupBox2.Size = new Size(0x1b5, 0xa6);
            this.groupBox2.Style = miravelGroup.RoundStyle.All;
            this.groupBox2.TabIndex = 0x1c;
            this.lstPrinters.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lstPrinters.FormattingEnabled = true;
            this.lstPrinters.ItemHeight = 15;
            this.lstPrinters.Location = new Point(9, 10);
            this.lstPrinters.Name = "lstPrinters";
            this.lstPrinters.Size = new Size(0x1a3, 139);
            this.lstPrinters.TabIndex = 0;
            this.btnCancel.Image = Properties.Resources.delete2;
            this.btnCancel.Location = new Point(0x15a, 0xad);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x57, 40);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSelect.Image = Properties.Resources.Printer_002_24x24;
            this.btnSelect.Location = new Point(0xfd, 0xad);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(0x57, 40);
            this.btnSelect.TabIndex = 0x1d;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1ba, 0xd7);
            this.ControlBox = false;
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.btnSelect);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Name = "frmPrinterSelect";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Printer";
            base.Load += new EventHandler(this.frmPrinterSelect_Load);
            this.groupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
