/*
 * Lets the user build a menu of up to ten courses. Each slot's three-state button sets it to draw
 * a random item from a chosen category, to hold one fixed item picked in a dialog, or to stay
 * empty. Load binds each slot's combo to its own copy of the category table, fills the parallel
 * per-slot arrays and sets the starting slot modes. The random button gathers candidates for the
 * random slots and retries random picks until the calorie and price totals pass the active filter
 * or an attempt cap is reached. It then fills the MenuLayoutData that the menuSheet preview draws.
 * The tab-page controls write layout, font, currency and visibility settings straight into
 * menuSheet, while UpdateTotals and UpdateFilterDescription keep the info labels and the filter
 * summary in step with the totals and clsRandomMenuFilterParam.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using zaldaRex;


namespace BraraTra
{
	public partial class frmManagerMenuRandom : FrameDialog
	{
		/// <summary>
		/// Number of menu slots. Every per-slot loop runs from 0 up to this value, so it must match
		/// the ten slot controls and the length of each per-slot array.
		/// </summary>
		private const int MAX_MENU_AVAILABLE = 10;
        private const int m_iL1ClickNoAction = 0;
        private const int m_iL1ClickCartDetails = 1;
        private const int m_iL1ClickMultipleItemSelection = 2;
				
		/// <summary>
		/// Stays null unless something assigns it, and Dispose checks for that before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		#region Fields
		private zaldaRex.miravelImageSelector imageSelector;
		private zaldaRex.miravelGroup grpSettings;
		private System.Windows.Forms.TabControl tabOptions;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox grpTab1;
		private System.Windows.Forms.TrackBar trkTab1A;
		private System.Windows.Forms.Label lblTab1A;
		private System.Windows.Forms.Label lblTab1B;
		private System.Windows.Forms.TrackBar trkTab1B;
		private System.Windows.Forms.TrackBar trkTab1C;
		private System.Windows.Forms.Label lblTab1C;
		private System.Windows.Forms.TrackBar trkTab1D;
		private System.Windows.Forms.Label lblTab1D;
		private System.Windows.Forms.TrackBar trkTab1E;
		private System.Windows.Forms.Label lblTab1E;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox grpTab2;
		private System.Windows.Forms.RadioButton rdoTab2A;
		private System.Windows.Forms.RadioButton rdoTab2B;
		private System.Windows.Forms.RadioButton rdoTab2C;
		private System.Windows.Forms.TrackBar trkTab2A;
		private System.Windows.Forms.Label lblTab2A;
		private System.Windows.Forms.TrackBar trkTab2B;
		private System.Windows.Forms.Label lblTab2B;
		private System.Windows.Forms.Label lblTab2C;
		private System.Windows.Forms.ComboBox cboTab2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox grpTab3;
		private System.Windows.Forms.ComboBox cboTab3;
		private zaldaRex.miravelPadControl padTab3;
		private System.Windows.Forms.TextBox txtTab3;
		private zaldaRex.miravelCheckBox chkTab3A;
		private zaldaRex.miravelCheckBox chkTab3B;
		private zaldaRex.miravelCheckBox chkTab3C;
		private zaldaRex.miravelCheckBox chkTab3D;
		private zaldaRex.miravelCheckBox chkTab3E;
		private System.Windows.Forms.TrackBar trkTab3;
		private System.Windows.Forms.Label lblTab3A;
		private System.Windows.Forms.Label lblTab3B;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox grpTab4;
		private System.Windows.Forms.Label lblTab4A;
		private System.Windows.Forms.Label lblTab4B;
		private System.Windows.Forms.Button btnTab4A;
		private System.Windows.Forms.Button btnTab4B;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox grpTab5;
		private System.Windows.Forms.Button btnFilter;
		private zaldaRex.miravelCheckBox chkTab5;
		private System.Windows.Forms.Label lblTab5;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox grpInfo;
		private System.Windows.Forms.Label lblInfoA;
		private System.Windows.Forms.Label lblInfoB;
		private System.Windows.Forms.Label lblInfoC;
		private System.Windows.Forms.Label lblInfoD;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnRandom;
		private zaldaRex.miravelGroup grpPreview;
		private System.Windows.Forms.Label lblZoom;
		private System.Windows.Forms.TrackBar trkZoom;
		private MenuSheet menuSheet;
		private zaldaRex.miravelGroup grpCategories;
		private System.Windows.Forms.Button btnCategory1;
		private System.Windows.Forms.Button btnCategory2;
		private System.Windows.Forms.Button btnCategory3;
		private System.Windows.Forms.Button btnCategory4;
		private System.Windows.Forms.Button btnCategory5;
		private System.Windows.Forms.Button btnCategory6;
		private System.Windows.Forms.Button btnCategory7;
		private System.Windows.Forms.Button btnCategory8;
		private System.Windows.Forms.Button btnCategory9;
		private System.Windows.Forms.Button btnCategory10;
		/// <summary>
		/// Slot mode buttons. CurrentMultiState 0 means a random pick from the slot's combo
		/// category, 1 means one fixed item chosen through the slot's notebook button, and 2 means
		/// the slot is empty.
		/// </summary>
		private zaldaRex.BitmapButtonState bbsCategory1;
		private zaldaRex.BitmapButtonState bbsCategory2;
		private zaldaRex.BitmapButtonState bbsCategory3;
		private zaldaRex.BitmapButtonState bbsCategory4;
		private zaldaRex.BitmapButtonState bbsCategory5;
		private zaldaRex.BitmapButtonState bbsCategory6;
		private zaldaRex.BitmapButtonState bbsCategory7;
		private zaldaRex.BitmapButtonState bbsCategory8;
		private zaldaRex.BitmapButtonState bbsCategory9;
		private zaldaRex.BitmapButtonState bbsCategory10;
		/// <summary>
		/// Category pickers, each bound by InitComboBoxes to its own CATEGORY table.
		/// GenerateRandomMenu reads SelectedValue as a string category key.
		/// </summary>
		private ComboBoxEx cboCategory1;
		private ComboBoxEx cboCategory2;
		private ComboBoxEx cboCategory3;
		private ComboBoxEx cboCategory4;
		private ComboBoxEx cboCategory5;
		private ComboBoxEx cboCategory6;
		private ComboBoxEx cboCategory7;
		private ComboBoxEx cboCategory8;
		private ComboBoxEx cboCategory9;
		private ComboBoxEx cboCategory10;
		/// <summary>
		/// Shows the description of the fixed item for slots in mode 1.
		/// </summary>
		private System.Windows.Forms.Label lblCategory1;
		private System.Windows.Forms.Label lblCategory2;
		private System.Windows.Forms.Label lblCategory3;
		private System.Windows.Forms.Label lblCategory4;
		private System.Windows.Forms.Label lblCategory5;
		private System.Windows.Forms.Label lblCategory6;
		private System.Windows.Forms.Label lblCategory7;
		private System.Windows.Forms.Label lblCategory8;
		private System.Windows.Forms.Label lblCategory9;
		private System.Windows.Forms.Label lblCategory10;
		#endregion
			
		/// <summary>
		/// Item list that menuSheet draws once Load assigns it. GenerateRandomMenu and RefreshMenu
		/// empty and refill it, then ask the sheet to redraw.
		/// </summary>
		private MenuLayoutData m_MenuLayout = new MenuLayoutData();
		/// <summary>
		/// Filled by clsBACK_IMAGES.GetImageList and handed to imageSelector, and filled again
		/// whenever BackgroundChanged runs.
		/// </summary>
		private ArrayList m_BackgroundImages = new ArrayList();

		/// <summary>
		/// These arrays have one slot per category button, bbsCategory1 to bbsCategory10. Their
		/// length of 10 must stay equal to MAX_MENU_AVAILABLE.
		/// </summary>
		private zaldaRex.BitmapButtonState[] m_ArrayVoces = new zaldaRex.BitmapButtonState[10];
		/// <summary>
		/// Same slot order as m_ArrayVoces; filled in Load.
		/// </summary>
		private ComboBoxEx[] m_ArrayCombo = new ComboBoxEx[10];
		/// <summary>
		/// Created in Load together with m_ArrayButtons. Until then, indexing either one throws a
		/// NullReferenceException.
		/// </summary>
		private Label[] m_ArrayLabels;
		private Button[] m_ArrayButtons;
		/// <summary>
		/// Current pick for each slot. Null means the slot adds nothing to the totals or to the
		/// printed list.
		/// </summary>
		private clsMENUITEM[] m_ArrayRndMenuItems = new clsMENUITEM[10];
		/// <summary>
		/// Creating the array does not create the lists. Each element stays null until it is
		/// assigned, and so does each m_ArrayRndMenuItems entry.
		/// </summary>
		private ArrayList[] m_ArraySelectedMenuItems = new ArrayList[10];

		/// <summary>
		/// Totals of the current picks, and whether each is within the filter's limits.
		/// </summary>
		private int m_nTotCalorie;
		private decimal m_nTotPrezzo;
		private bool m_bCalorieOk;
		private bool m_bPrezzoOk;

		
		/// <summary>
		/// Setting the thread's UI culture before InitializeComponent makes the
		/// ComponentResourceManager load the resources for clsGlobal.m_Culture. With TopLevel false
		/// the form can be placed inside a parent control, which it then fills.
		/// </summary>
		public frmManagerMenuRandom()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = clsGlobal.m_Culture;
			this.Dock = DockStyle.Fill;
			TopLevel = false;
			
			InitializeComponent();
		}
		
		/// <summary>
		/// Releases the components container if one exists, then lets the base class dispose the
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManagerMenuRandom));
			this.imageSelector = new zaldaRex.miravelImageSelector();
			this.grpSettings = new zaldaRex.miravelGroup();
			this.tabOptions = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.grpTab1 = new System.Windows.Forms.GroupBox();
			this.trkTab1A = new System.Windows.Forms.TrackBar();
			this.lblTab1A = new System.Windows.Forms.Label();
			this.lblTab1B = new System.Windows.Forms.Label();
			this.trkTab1B = new System.Windows.Forms.TrackBar();
			this.trkTab1C = new System.Windows.Forms.TrackBar();
			this.lblTab1C = new System.Windows.Forms.Label();
			this.trkTab1D = new System.Windows.Forms.TrackBar();
			this.lblTab1D = new System.Windows.Forms.Label();
			this.trkTab1E = new System.Windows.Forms.TrackBar();
			this.lblTab1E = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.grpTab2 = new System.Windows.Forms.GroupBox();
			this.rdoTab2A = new System.Windows.Forms.RadioButton();
			this.rdoTab2B = new System.Windows.Forms.RadioButton();
			this.rdoTab2C = new System.Windows.Forms.RadioButton();
			this.trkTab2A = new System.Windows.Forms.TrackBar();
			this.lblTab2A = new System.Windows.Forms.Label();
			this.trkTab2B = new System.Windows.Forms.TrackBar();
			this.lblTab2B = new System.Windows.Forms.Label();
			this.lblTab2C = new System.Windows.Forms.Label();
			this.cboTab2 = new System.Windows.Forms.ComboBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.grpTab3 = new System.Windows.Forms.GroupBox();
			this.cboTab3 = new System.Windows.Forms.ComboBox();
			this.padTab3 = new zaldaRex.miravelPadControl();
			this.txtTab3 = new System.Windows.Forms.TextBox();
			this.chkTab3A = new zaldaRex.miravelCheckBox();
			this.chkTab3B = new zaldaRex.miravelCheckBox();
			this.chkTab3C = new zaldaRex.miravelCheckBox();
			this.chkTab3D = new zaldaRex.miravelCheckBox();
			this.chkTab3E = new zaldaRex.miravelCheckBox();
			this.trkTab3 = new System.Windows.Forms.TrackBar();
			this.lblTab3A = new System.Windows.Forms.Label();
			this.lblTab3B = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.grpTab4 = new System.Windows.Forms.GroupBox();
			this.lblTab4A = new System.Windows.Forms.Label();
			this.lblTab4B = new System.Windows.Forms.Label();
			this.btnTab4A = new System.Windows.Forms.Button();
			this.btnTab4B = new System.Windows.Forms.Button();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.grpTab5 = new System.Windows.Forms.GroupBox();
			this.btnFilter = new System.Windows.Forms.Button();
			this.chkTab5 = new zaldaRex.miravelCheckBox();
			this.lblTab5 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnExit = new System.Windows.Forms.Button();
			this.grpInfo = new System.Windows.Forms.GroupBox();
			this.lblInfoA = new System.Windows.Forms.Label();
			this.lblInfoB = new System.Windows.Forms.Label();
			this.lblInfoC = new System.Windows.Forms.Label();
			this.lblInfoD = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnRandom = new System.Windows.Forms.Button();
			this.grpPreview = new zaldaRex.miravelGroup();
			this.lblZoom = new System.Windows.Forms.Label();
			this.trkZoom = new System.Windows.Forms.TrackBar();
			this.menuSheet = new MenuSheet();
			this.grpCategories = new zaldaRex.miravelGroup();
			this.btnCategory1 = new System.Windows.Forms.Button();
			this.btnCategory2 = new System.Windows.Forms.Button();
			this.btnCategory3 = new System.Windows.Forms.Button();
			this.btnCategory4 = new System.Windows.Forms.Button();
			this.btnCategory5 = new System.Windows.Forms.Button();
			this.btnCategory6 = new System.Windows.Forms.Button();
			this.btnCategory7 = new System.Windows.Forms.Button();
			this.btnCategory8 = new System.Windows.Forms.Button();
			this.btnCategory9 = new System.Windows.Forms.Button();
			this.btnCategory10 = new System.Windows.Forms.Button();
			this.bbsCategory1 = new zaldaRex.BitmapButtonState();
			this.bbsCategory2 = new zaldaRex.BitmapButtonState();
			this.bbsCategory3 = new zaldaRex.BitmapButtonState();
			this.bbsCategory4 = new zaldaRex.BitmapButtonState();
			this.bbsCategory5 = new zaldaRex.BitmapButtonState();
			this.bbsCategory6 = new zaldaRex.BitmapButtonState();
			this.bbsCategory7 = new zaldaRex.BitmapButtonState();
			this.bbsCategory8 = new zaldaRex.BitmapButtonState();
			this.bbsCategory9 = new zaldaRex.BitmapButtonState();
			this.bbsCategory10 = new zaldaRex.BitmapButtonState();
			this.cboCategory1 = new ComboBoxEx();
			this.cboCategory2 = new ComboBoxEx();
			this.cboCategory3 = new ComboBoxEx();
			this.cboCategory4 = new ComboBoxEx();
			this.cboCategory5 = new ComboBoxEx();
			this.cboCategory6 = new ComboBoxEx();
			this.cboCategory7 = new ComboBoxEx();
			this.cboCategory8 = new ComboBoxEx();
			this.cboCategory9 = new ComboBoxEx();
			this.cboCategory10 = new ComboBoxEx();
			this.lblCategory1 = new System.Windows.Forms.Label();
			this.lblCategory2 = new System.Windows.Forms.Label();
			this.lblCategory3 = new System.Windows.Forms.Label();
			this.lblCategory4 = new System.Windows.Forms.Label();
			this.lblCategory5 = new System.Windows.Forms.Label();
			this.lblCategory6 = new System.Windows.Forms.Label();
			this.lblCategory7 = new System.Windows.Forms.Label();
			this.lblCategory8 = new System.Windows.Forms.Label();
			this.lblCategory9 = new System.Windows.Forms.Label();
			this.lblCategory10 = new System.Windows.Forms.Label();
			this.grpSettings.SuspendLayout();
			this.tabOptions.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grpTab1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1A)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1B)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1C)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1D)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1E)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.grpTab2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkTab2A)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab2B)).BeginInit();
			this.tabPage3.SuspendLayout();
			this.grpTab3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkTab3)).BeginInit();
			this.tabPage4.SuspendLayout();
			this.grpTab4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.grpTab5.SuspendLayout();
			this.grpInfo.SuspendLayout();
			this.grpPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkZoom)).BeginInit();
			this.grpCategories.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageSelector
			// 
			resources.ApplyResources(this.imageSelector, "c551b3c90c912e044946f4bd7aeb0fbc3");
			this.imageSelector.Name = "c551b3c90c912e044946f4bd7aeb0fbc3";
			this.imageSelector.ImageSelectedEvent += new zaldaRex.miravelImageSelector.ImageSelectedEventDelegate(this.backImage_ImageSelected);
			// 
			// grpSettings
			// 
			resources.ApplyResources(this.grpSettings, "ce00a2ae9cb56a67eb54f3394b491619a");
			this.grpSettings.BackgroundColor = System.Drawing.Color.Gray;
			this.grpSettings.BackgroundGradientColor = System.Drawing.Color.Black;
			this.grpSettings.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
			this.grpSettings.BorderColor = System.Drawing.Color.Black;
			this.grpSettings.BorderThickness = 1F;
			this.grpSettings.Controls.Add(this.tabOptions);
			this.grpSettings.Controls.Add(this.progressBar);
			this.grpSettings.Controls.Add(this.btnExit);
			this.grpSettings.Controls.Add(this.grpInfo);
			this.grpSettings.Controls.Add(this.btnPrint);
			this.grpSettings.Controls.Add(this.btnRandom);
			this.grpSettings.CustomGroupBoxColor = System.Drawing.Color.Orange;
			this.grpSettings.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
			this.grpSettings.GroupImage = null;
			this.grpSettings.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
			this.grpSettings.GroupTitleRoundCorners = 16;
			this.grpSettings.GroupTitleShadowControl = false;
			this.grpSettings.Name = "ce00a2ae9cb56a67eb54f3394b491619a";
			this.grpSettings.PaintGroupBox = false;
			this.grpSettings.RoundCorners = 5;
			this.grpSettings.ShadowColor = System.Drawing.Color.DarkGray;
			this.grpSettings.ShadowControl = false;
			this.grpSettings.ShadowThickness = 3;
			this.grpSettings.Style = zaldaRex.miravelGroup.GroupBoxStyle.Normal;
			// 
			// tabOptions
			// 
			this.tabOptions.Controls.Add(this.tabPage1);
			this.tabOptions.Controls.Add(this.tabPage2);
			this.tabOptions.Controls.Add(this.tabPage3);
			this.tabOptions.Controls.Add(this.tabPage4);
			this.tabOptions.Controls.Add(this.tabPage5);
			resources.ApplyResources(this.tabOptions, "c5db42804e4efd393d85ee657dcf1b9ac");
			this.tabOptions.Name = "c5db42804e4efd393d85ee657dcf1b9ac";
			this.tabOptions.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.DimGray;
			this.tabPage1.Controls.Add(this.grpTab1);
			resources.ApplyResources(this.tabPage1, "c60a7d8489bbd47a62c6fd933a6b883fb");
			this.tabPage1.Name = "c60a7d8489bbd47a62c6fd933a6b883fb";
			// 
			// grpTab1
			// 
			this.grpTab1.BackColor = System.Drawing.Color.Transparent;
			this.grpTab1.Controls.Add(this.trkTab1A);
			this.grpTab1.Controls.Add(this.lblTab1A);
			this.grpTab1.Controls.Add(this.lblTab1B);
			this.grpTab1.Controls.Add(this.trkTab1B);
			this.grpTab1.Controls.Add(this.trkTab1C);
			this.grpTab1.Controls.Add(this.lblTab1C);
			this.grpTab1.Controls.Add(this.trkTab1D);
			this.grpTab1.Controls.Add(this.lblTab1D);
			this.grpTab1.Controls.Add(this.trkTab1E);
			this.grpTab1.Controls.Add(this.lblTab1E);
			resources.ApplyResources(this.grpTab1, "ce4c6a12bfd043123c3390d04aec6ee2f");
			this.grpTab1.ForeColor = System.Drawing.Color.Orange;
			this.grpTab1.Name = "ce4c6a12bfd043123c3390d04aec6ee2f";
			this.grpTab1.TabStop = false;
			// 
			// trkTab1A
			// 
			resources.ApplyResources(this.trkTab1A, "c7d0d7650fde87e78786241ba4ae61395");
			this.trkTab1A.BackColor = System.Drawing.Color.DimGray;
			this.trkTab1A.Maximum = 800;
			this.trkTab1A.Name = "c7d0d7650fde87e78786241ba4ae61395";
			this.trkTab1A.ValueChanged += new System.EventHandler(this.marginTop_ValueChanged);
			// 
			// lblTab1A
			// 
			resources.ApplyResources(this.lblTab1A, "c1d0126d8c5807d6db436261110652984");
			this.lblTab1A.ForeColor = System.Drawing.Color.White;
			this.lblTab1A.Name = "c1d0126d8c5807d6db436261110652984";
			// 
			// lblTab1B
			// 
			resources.ApplyResources(this.lblTab1B, "c573b51308fbfe7a3cdf10fa1061b1304");
			this.lblTab1B.ForeColor = System.Drawing.Color.White;
			this.lblTab1B.Name = "c573b51308fbfe7a3cdf10fa1061b1304";
			// 
			// trkTab1B
			// 
			resources.ApplyResources(this.trkTab1B, "cd0d2d128bad375cd10c9b9629b1e1733");
			this.trkTab1B.BackColor = System.Drawing.Color.DimGray;
			this.trkTab1B.Maximum = 800;
			this.trkTab1B.Name = "cd0d2d128bad375cd10c9b9629b1e1733";
			this.trkTab1B.SmallChange = 5;
			this.trkTab1B.ValueChanged += new System.EventHandler(this.marginRight_ValueChanged);
			// 
			// trkTab1C
			// 
			resources.ApplyResources(this.trkTab1C, "c313b8f8cc8b5645c04500ea13bc0e6ce");
			this.trkTab1C.BackColor = System.Drawing.Color.DimGray;
			this.trkTab1C.Maximum = 800;
			this.trkTab1C.Name = "c313b8f8cc8b5645c04500ea13bc0e6ce";
			this.trkTab1C.ValueChanged += new System.EventHandler(this.marginBottom_ValueChanged);
			// 
			// lblTab1C
			// 
			resources.ApplyResources(this.lblTab1C, "cfade6a2f3842af8793451ae2a49a961c");
			this.lblTab1C.ForeColor = System.Drawing.Color.White;
			this.lblTab1C.Name = "cfade6a2f3842af8793451ae2a49a961c";
			// 
			// trkTab1D
			// 
			resources.ApplyResources(this.trkTab1D, "cbb024dce304632d80fec8c9d31d06193");
			this.trkTab1D.BackColor = System.Drawing.Color.DimGray;
			this.trkTab1D.Maximum = 800;
			this.trkTab1D.Name = "cbb024dce304632d80fec8c9d31d06193";
			this.trkTab1D.ValueChanged += new System.EventHandler(this.marginLeft_ValueChanged);
			// 
			// lblTab1D
			// 
			resources.ApplyResources(this.lblTab1D, "c43019bfdc1b93b170c2a3e86603bb36f");
			this.lblTab1D.ForeColor = System.Drawing.Color.White;
			this.lblTab1D.Name = "c43019bfdc1b93b170c2a3e86603bb36f";
			// 
			// trkTab1E
			// 
			resources.ApplyResources(this.trkTab1E, "c1a2b4dbaed3c947969da8d942e1554c2");
			this.trkTab1E.BackColor = System.Drawing.Color.DimGray;
			this.trkTab1E.Maximum = 400;
			this.trkTab1E.Name = "c1a2b4dbaed3c947969da8d942e1554c2";
			this.trkTab1E.ValueChanged += new System.EventHandler(this.paperMargins_ValueChanged);
			// 
			// lblTab1E
			// 
			resources.ApplyResources(this.lblTab1E, "ca208b139ba89718c8837ec2cdef721fe");
			this.lblTab1E.ForeColor = System.Drawing.Color.White;
			this.lblTab1E.Name = "ca208b139ba89718c8837ec2cdef721fe";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.DimGray;
			this.tabPage2.Controls.Add(this.grpTab2);
			resources.ApplyResources(this.tabPage2, "c12e7e835f448a6e1d0fa397088e3a4a9");
			this.tabPage2.Name = "c12e7e835f448a6e1d0fa397088e3a4a9";
			// 
			// grpTab2
			// 
			this.grpTab2.BackColor = System.Drawing.Color.Transparent;
			this.grpTab2.Controls.Add(this.rdoTab2A);
			this.grpTab2.Controls.Add(this.rdoTab2B);
			this.grpTab2.Controls.Add(this.rdoTab2C);
			this.grpTab2.Controls.Add(this.trkTab2A);
			this.grpTab2.Controls.Add(this.lblTab2A);
			this.grpTab2.Controls.Add(this.trkTab2B);
			this.grpTab2.Controls.Add(this.lblTab2B);
			this.grpTab2.Controls.Add(this.lblTab2C);
			this.grpTab2.Controls.Add(this.cboTab2);
			resources.ApplyResources(this.grpTab2, "c75190654b5433aa259f67de9124c9027");
			this.grpTab2.ForeColor = System.Drawing.Color.Orange;
			this.grpTab2.Name = "c75190654b5433aa259f67de9124c9027";
			this.grpTab2.TabStop = false;
			// 
			// rdoTab2A
			// 
			resources.ApplyResources(this.rdoTab2A, "cfc62131e1ea05bd2e0d7e55b842d354d");
			this.rdoTab2A.ForeColor = System.Drawing.Color.White;
			this.rdoTab2A.Name = "cfc62131e1ea05bd2e0d7e55b842d354d";
			this.rdoTab2A.UseVisualStyleBackColor = true;
			this.rdoTab2A.CheckedChanged += new System.EventHandler(this.fourSheets_Click);
			// 
			// rdoTab2B
			// 
			resources.ApplyResources(this.rdoTab2B, "ce73e605a9f1f025c9ebb05f704169047");
			this.rdoTab2B.ForeColor = System.Drawing.Color.White;
			this.rdoTab2B.Name = "ce73e605a9f1f025c9ebb05f704169047";
			this.rdoTab2B.UseVisualStyleBackColor = true;
			this.rdoTab2B.CheckedChanged += new System.EventHandler(this.sixSheets_Click);
			// 
			// rdoTab2C
			// 
			resources.ApplyResources(this.rdoTab2C, "c7a334e2a8af414aa9efbb69026f6bbee");
			this.rdoTab2C.Checked = true;
			this.rdoTab2C.ForeColor = System.Drawing.Color.White;
			this.rdoTab2C.Name = "c7a334e2a8af414aa9efbb69026f6bbee";
			this.rdoTab2C.TabStop = true;
			this.rdoTab2C.UseVisualStyleBackColor = true;
			this.rdoTab2C.CheckedChanged += new System.EventHandler(this.singleSheet_Click);
			// 
			// trkTab2A
			// 
			resources.ApplyResources(this.trkTab2A, "c0a84defff7f8c03c14d00c3e440a5bcb");
			this.trkTab2A.BackColor = System.Drawing.Color.DimGray;
			this.trkTab2A.Maximum = 200;
			this.trkTab2A.Minimum = -200;
			this.trkTab2A.Name = "c0a84defff7f8c03c14d00c3e440a5bcb";
			this.trkTab2A.TickFrequency = 30;
			this.trkTab2A.ValueChanged += new System.EventHandler(this.colsDistance_ValueChanged);
			// 
			// lblTab2A
			// 
			resources.ApplyResources(this.lblTab2A, "cdd4f5c073bc9bf0a777e7994fae856fc");
			this.lblTab2A.ForeColor = System.Drawing.Color.White;
			this.lblTab2A.Name = "cdd4f5c073bc9bf0a777e7994fae856fc";
			// 
			// trkTab2B
			// 
			resources.ApplyResources(this.trkTab2B, "ca4e270cdc4da5786d4351ce452a95f83");
			this.trkTab2B.BackColor = System.Drawing.Color.DimGray;
			this.trkTab2B.Maximum = 200;
			this.trkTab2B.Name = "ca4e270cdc4da5786d4351ce452a95f83";
			this.trkTab2B.TickFrequency = 30;
			this.trkTab2B.ValueChanged += new System.EventHandler(this.rowsDistance_ValueChanged);
			// 
			// lblTab2B
			// 
			resources.ApplyResources(this.lblTab2B, "c75b4a0614eff158bf6e4ccf70081fe48");
			this.lblTab2B.ForeColor = System.Drawing.Color.White;
			this.lblTab2B.Name = "c75b4a0614eff158bf6e4ccf70081fe48";
			// 
			// lblTab2C
			// 
			resources.ApplyResources(this.lblTab2C, "c7540ed5bb44250386dace91d1ebfa2f3");
			this.lblTab2C.ForeColor = System.Drawing.Color.White;
			this.lblTab2C.Name = "c7540ed5bb44250386dace91d1ebfa2f3";
			// 
			// cboTab2
			// 
			this.cboTab2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboTab2, "cbbcbea26fdf516133c26a1e1b814b870");
			this.cboTab2.FormattingEnabled = true;
			this.cboTab2.Items.AddRange(new object[] {
			resources.GetString("cbbcbea26fdf516133c26a1e1b814b870.Items"),
			resources.GetString("cbbcbea26fdf516133c26a1e1b814b870.Items1"),
			resources.GetString("cbbcbea26fdf516133c26a1e1b814b870.Items2"),
			resources.GetString("cbbcbea26fdf516133c26a1e1b814b870.Items3")});
			this.cboTab2.Name = "cbbcbea26fdf516133c26a1e1b814b870";
			this.cboTab2.SelectedIndexChanged += new System.EventHandler(this.dashStyle_SelectedIndexChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.DimGray;
			this.tabPage3.Controls.Add(this.grpTab3);
			resources.ApplyResources(this.tabPage3, "c8972995c5b686e152910675c3ad4583c");
			this.tabPage3.Name = "c8972995c5b686e152910675c3ad4583c";
			// 
			// grpTab3
			// 
			this.grpTab3.BackColor = System.Drawing.Color.Transparent;
			this.grpTab3.Controls.Add(this.cboTab3);
			this.grpTab3.Controls.Add(this.padTab3);
			this.grpTab3.Controls.Add(this.txtTab3);
			this.grpTab3.Controls.Add(this.chkTab3A);
			this.grpTab3.Controls.Add(this.chkTab3B);
			this.grpTab3.Controls.Add(this.chkTab3C);
			this.grpTab3.Controls.Add(this.chkTab3D);
			this.grpTab3.Controls.Add(this.chkTab3E);
			this.grpTab3.Controls.Add(this.trkTab3);
			this.grpTab3.Controls.Add(this.lblTab3A);
			this.grpTab3.Controls.Add(this.lblTab3B);
			resources.ApplyResources(this.grpTab3, "c70ab9df8646ec842843f3fb25c06b5e0");
			this.grpTab3.ForeColor = System.Drawing.Color.Orange;
			this.grpTab3.Name = "c70ab9df8646ec842843f3fb25c06b5e0";
			this.grpTab3.TabStop = false;
			// 
			// cboTab3
			// 
			this.cboTab3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboTab3, "c89c3c3bb537e7b3a23d68f99199a625b");
			this.cboTab3.FormattingEnabled = true;
			this.cboTab3.Items.AddRange(new object[] {
			resources.GetString("c89c3c3bb537e7b3a23d68f99199a625b.Items"),
			resources.GetString("c89c3c3bb537e7b3a23d68f99199a625b.Items1"),
			resources.GetString("c89c3c3bb537e7b3a23d68f99199a625b.Items2"),
			resources.GetString("c89c3c3bb537e7b3a23d68f99199a625b.Items3"),
			resources.GetString("c89c3c3bb537e7b3a23d68f99199a625b.Items4"),
			resources.GetString("c89c3c3bb537e7b3a23d68f99199a625b.Items5")});
			this.cboTab3.Name = "c89c3c3bb537e7b3a23d68f99199a625b";
			this.cboTab3.SelectedIndexChanged += new System.EventHandler(this.currency_SelectedIndexChanged);
			// 
			// padTab3
			// 
			this.padTab3.BackColor = System.Drawing.Color.Transparent;
			this.padTab3.ForeColor = System.Drawing.Color.Transparent;
			this.padTab3.GradientColor1 = System.Drawing.Color.Thistle;
			this.padTab3.GradientColor2 = System.Drawing.Color.SteelBlue;
			resources.ApplyResources(this.padTab3, "c62654a67be2b792636e29879b63db528");
			this.padTab3.Name = "c62654a67be2b792636e29879b63db528";
			this.padTab3.DeltaMove += new zaldaRex.miravelPadControl.DeltaMoveEventDelegate(this.totalPrice_MoveItem);
			// 
			// txtTab3
			// 
			resources.ApplyResources(this.txtTab3, "c6ee46859a8689f0b69d9fb958eda91e7");
			this.txtTab3.Name = "c6ee46859a8689f0b69d9fb958eda91e7";
			this.txtTab3.TextChanged += new System.EventHandler(this.totalText_TextChanged);
			// 
			// chkTab3A
			// 
			this.chkTab3A.BackColor = System.Drawing.Color.Transparent;
			this.chkTab3A.Checked = true;
			resources.ApplyResources(this.chkTab3A, "c6208afac16ecede7bf76f57772945003");
			this.chkTab3A.ForeColor = System.Drawing.Color.White;
			this.chkTab3A.ImageChecked = BraraTra.Properties.Resources.GLOBES_GREEN1;
			this.chkTab3A.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("c6208afac16ecede7bf76f57772945003.ImageUnchecked")));
			this.chkTab3A.Name = "c6208afac16ecede7bf76f57772945003";
			this.chkTab3A.CheckedChanged += new System.EventHandler(this.showImage_CheckedChanged);
			// 
			// chkTab3B
			// 
			this.chkTab3B.BackColor = System.Drawing.Color.Transparent;
			this.chkTab3B.Checked = true;
			resources.ApplyResources(this.chkTab3B, "c7ca0a78810e6f703022f28db6adb8624");
			this.chkTab3B.ForeColor = System.Drawing.Color.White;
			this.chkTab3B.ImageChecked = BraraTra.Properties.Resources.GLOBES_GREEN1;
			this.chkTab3B.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("c7ca0a78810e6f703022f28db6adb8624.ImageUnchecked")));
			this.chkTab3B.Name = "c7ca0a78810e6f703022f28db6adb8624";
			this.chkTab3B.CheckedChanged += new System.EventHandler(this.showPrice_CheckedChanged);
			// 
			// chkTab3C
			// 
			this.chkTab3C.BackColor = System.Drawing.Color.Transparent;
			this.chkTab3C.Checked = true;
			resources.ApplyResources(this.chkTab3C, "c96591d61003b2e5c034576b4d8dfcc2d");
			this.chkTab3C.ForeColor = System.Drawing.Color.White;
			this.chkTab3C.ImageChecked = BraraTra.Properties.Resources.GLOBES_GREEN1;
			this.chkTab3C.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("c96591d61003b2e5c034576b4d8dfcc2d.ImageUnchecked")));
			this.chkTab3C.Name = "c96591d61003b2e5c034576b4d8dfcc2d";
			this.chkTab3C.CheckedChanged += new System.EventHandler(this.showIngredients_CheckedChanged);
			// 
			// chkTab3D
			// 
			this.chkTab3D.BackColor = System.Drawing.Color.Transparent;
			this.chkTab3D.Checked = false;
			resources.ApplyResources(this.chkTab3D, "cda924d63ea7602b4cb749d04c1b35330");
			this.chkTab3D.ForeColor = System.Drawing.Color.White;
			this.chkTab3D.ImageChecked = BraraTra.Properties.Resources.GLOBES_GREEN1;
			this.chkTab3D.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("cda924d63ea7602b4cb749d04c1b35330.ImageUnchecked")));
			this.chkTab3D.Name = "cda924d63ea7602b4cb749d04c1b35330";
			this.chkTab3D.CheckedChanged += new System.EventHandler(this.showTotal_CheckedChanged);
			// 
			// chkTab3E
			// 
			this.chkTab3E.BackColor = System.Drawing.Color.Transparent;
			this.chkTab3E.Checked = true;
			resources.ApplyResources(this.chkTab3E, "c4ce5e7b9a2a5973bf33677a92d5d7609");
			this.chkTab3E.ForeColor = System.Drawing.Color.White;
			this.chkTab3E.ImageChecked = BraraTra.Properties.Resources.GLOBES_GREEN1;
			this.chkTab3E.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("c4ce5e7b9a2a5973bf33677a92d5d7609.ImageUnchecked")));
			this.chkTab3E.Name = "c4ce5e7b9a2a5973bf33677a92d5d7609";
			this.chkTab3E.CheckedChanged += new System.EventHandler(this.showBackImage_CheckedChanged);
			// 
			// trkTab3
			// 
			resources.ApplyResources(this.trkTab3, "c3aa0e59709f2bf870cfb227b82d88d38");
			this.trkTab3.BackColor = System.Drawing.Color.DimGray;
			this.trkTab3.Maximum = 200;
			this.trkTab3.Name = "c3aa0e59709f2bf870cfb227b82d88d38";
			this.trkTab3.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trkTab3.ValueChanged += new System.EventHandler(this.imageSize_ValueChanged);
			// 
			// lblTab3A
			// 
			resources.ApplyResources(this.lblTab3A, "c92566a294c108a032d5b4917d177480a");
			this.lblTab3A.ForeColor = System.Drawing.Color.White;
			this.lblTab3A.Name = "c92566a294c108a032d5b4917d177480a";
			// 
			// lblTab3B
			// 
			resources.ApplyResources(this.lblTab3B, "c8abc80d07adbe9a4f1b4b4460e92e8ad");
			this.lblTab3B.ForeColor = System.Drawing.Color.White;
			this.lblTab3B.Name = "c8abc80d07adbe9a4f1b4b4460e92e8ad";
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.DimGray;
			this.tabPage4.Controls.Add(this.grpTab4);
			resources.ApplyResources(this.tabPage4, "cbddaa18ca075f31beb0446636025f7cd");
			this.tabPage4.Name = "cbddaa18ca075f31beb0446636025f7cd";
			// 
			// grpTab4
			// 
			this.grpTab4.Controls.Add(this.lblTab4A);
			this.grpTab4.Controls.Add(this.lblTab4B);
			this.grpTab4.Controls.Add(this.btnTab4A);
			this.grpTab4.Controls.Add(this.btnTab4B);
			this.grpTab4.ForeColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.grpTab4, "cc713f537d224f5cf327f5c4b3dfab7d5");
			this.grpTab4.Name = "cc713f537d224f5cf327f5c4b3dfab7d5";
			this.grpTab4.TabStop = false;
			// 
			// lblTab4A
			// 
			this.lblTab4A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lblTab4A, "c3734aabf7af12ba8f2ff338260a5cc2b");
			this.lblTab4A.Name = "c3734aabf7af12ba8f2ff338260a5cc2b";
			// 
			// lblTab4B
			// 
			this.lblTab4B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lblTab4B, "c88b622b5d703e1b332dfc64bc2accacb");
			this.lblTab4B.Name = "c88b622b5d703e1b332dfc64bc2accacb";
			// 
			// btnTab4A
			// 
			resources.ApplyResources(this.btnTab4A, "ce46e90d5e859f699dcedb7807559e953");
			this.btnTab4A.ForeColor = System.Drawing.Color.Black;
			this.btnTab4A.Name = "ce46e90d5e859f699dcedb7807559e953";
			this.btnTab4A.UseVisualStyleBackColor = true;
			this.btnTab4A.Click += new System.EventHandler(this.btnMenuTextFont_Click);
			// 
			// btnTab4B
			// 
			resources.ApplyResources(this.btnTab4B, "cb958263afbec8fa9461e778afaf71cda");
			this.btnTab4B.ForeColor = System.Drawing.Color.Black;
			this.btnTab4B.Name = "cb958263afbec8fa9461e778afaf71cda";
			this.btnTab4B.UseVisualStyleBackColor = true;
			this.btnTab4B.Click += new System.EventHandler(this.btnMenuTextSubFont_Click);
			// 
			// tabPage5
			// 
			this.tabPage5.BackColor = System.Drawing.Color.DimGray;
			this.tabPage5.Controls.Add(this.grpTab5);
			resources.ApplyResources(this.tabPage5, "c716c8a647d368c4b8a7af65f6aa8f320");
			this.tabPage5.Name = "c716c8a647d368c4b8a7af65f6aa8f320";
			// 
			// grpTab5
			// 
			this.grpTab5.Controls.Add(this.btnFilter);
			this.grpTab5.Controls.Add(this.chkTab5);
			this.grpTab5.Controls.Add(this.lblTab5);
			this.grpTab5.ForeColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.grpTab5, "ce515f464a6f1015586e318fc4af51f45");
			this.grpTab5.Name = "ce515f464a6f1015586e318fc4af51f45";
			this.grpTab5.TabStop = false;
			// 
			// btnFilter
			// 
			resources.ApplyResources(this.btnFilter, "c75b6fcba90af4194c6cd246bf3ea939b");
			this.btnFilter.ForeColor = System.Drawing.Color.Black;
			this.btnFilter.Image = BraraTra.Properties.Resources.Filter_001_24x24;
			this.btnFilter.Name = "c75b6fcba90af4194c6cd246bf3ea939b";
			this.btnFilter.UseVisualStyleBackColor = true;
			this.btnFilter.Click += new System.EventHandler(this.filterParams_Click);
			// 
			// chkTab5
			// 
			this.chkTab5.BackColor = System.Drawing.Color.Transparent;
			this.chkTab5.Checked = true;
			resources.ApplyResources(this.chkTab5, "c51cb9706a050c46be81ea1f6ec16d288");
			this.chkTab5.ForeColor = System.Drawing.Color.White;
			this.chkTab5.ImageChecked = BraraTra.Properties.Resources.GLOBES_GREEN1;
			this.chkTab5.ImageUnchecked = BraraTra.Properties.Resources.GLOBES_GREY;
			this.chkTab5.Name = "c51cb9706a050c46be81ea1f6ec16d288";
			this.chkTab5.CheckedChanged += new System.EventHandler(this.useFilter_CheckedChanged);
			// 
			// lblTab5
			// 
			resources.ApplyResources(this.lblTab5, "c704dcf8be7c48423f53e5734b7a39a38");
			this.lblTab5.ForeColor = System.Drawing.Color.Black;
			this.lblTab5.Name = "c704dcf8be7c48423f53e5734b7a39a38";
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "c2b010cd9312589d958623092669ecdc3");
			this.progressBar.Name = "c2b010cd9312589d958623092669ecdc3";
			// 
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "c28ea01289a84afe5364ed9ca429a8c0b");
			this.btnExit.ForeColor = System.Drawing.Color.Black;
			this.btnExit.Image = BraraTra.Properties.Resources.exit1;
			this.btnExit.Name = "c28ea01289a84afe5364ed9ca429a8c0b";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.close_Click);
			// 
			// grpInfo
			// 
			this.grpInfo.Controls.Add(this.lblInfoA);
			this.grpInfo.Controls.Add(this.lblInfoB);
			this.grpInfo.Controls.Add(this.lblInfoC);
			this.grpInfo.Controls.Add(this.lblInfoD);
			this.grpInfo.ForeColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.grpInfo, "c37a5ad0a8239a95c304cfbf0a26159c7");
			this.grpInfo.Name = "c37a5ad0a8239a95c304cfbf0a26159c7";
			this.grpInfo.TabStop = false;
			// 
			// lblInfoA
			// 
			resources.ApplyResources(this.lblInfoA, "c4ebfc489b2ec11bb688e463cd1e8b090");
			this.lblInfoA.ForeColor = System.Drawing.Color.LimeGreen;
			this.lblInfoA.Name = "c4ebfc489b2ec11bb688e463cd1e8b090";
			// 
			// lblInfoB
			// 
			resources.ApplyResources(this.lblInfoB, "c00af06563863a7c1bafe8b44a97199a2");
			this.lblInfoB.ForeColor = System.Drawing.Color.LightGray;
			this.lblInfoB.Name = "c00af06563863a7c1bafe8b44a97199a2";
			// 
			// lblInfoC
			// 
			resources.ApplyResources(this.lblInfoC, "c3e15c8d066df7b9628e6c45c003c3a1a");
			this.lblInfoC.ForeColor = System.Drawing.Color.LightGray;
			this.lblInfoC.Name = "c3e15c8d066df7b9628e6c45c003c3a1a";
			// 
			// lblInfoD
			// 
			resources.ApplyResources(this.lblInfoD, "cb2d597c26bfb65d15a5612b1837fe59f");
			this.lblInfoD.ForeColor = System.Drawing.Color.LimeGreen;
			this.lblInfoD.Name = "cb2d597c26bfb65d15a5612b1837fe59f";
			// 
			// btnPrint
			// 
			this.btnPrint.Image = BraraTra.Properties.Resources.Printer_001__32x32;
			resources.ApplyResources(this.btnPrint, "c235f1650bdc066b646e893f5837d011d");
			this.btnPrint.Name = "c235f1650bdc066b646e893f5837d011d";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.print_Click);
			// 
			// btnRandom
			// 
			this.btnRandom.Image = BraraTra.Properties.Resources.tumbling_dice_32x32;
			resources.ApplyResources(this.btnRandom, "c67979c7c08a05fe579b2979b0be4fa55");
			this.btnRandom.Name = "c67979c7c08a05fe579b2979b0be4fa55";
			this.btnRandom.UseVisualStyleBackColor = true;
			this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
			// 
			// grpPreview
			// 
			resources.ApplyResources(this.grpPreview, "cb14a82bbe5a1282cae9467618754cba5");
			this.grpPreview.BackgroundColor = System.Drawing.Color.LightGray;
			this.grpPreview.BackgroundGradientColor = System.Drawing.Color.DimGray;
			this.grpPreview.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
			this.grpPreview.BorderColor = System.Drawing.Color.Black;
			this.grpPreview.BorderThickness = 1F;
			this.grpPreview.Controls.Add(this.lblZoom);
			this.grpPreview.Controls.Add(this.trkZoom);
			this.grpPreview.Controls.Add(this.menuSheet);
			this.grpPreview.CustomGroupBoxColor = System.Drawing.Color.Orange;
			this.grpPreview.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
			this.grpPreview.GroupImage = null;
			this.grpPreview.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
			this.grpPreview.GroupTitleRoundCorners = 16;
			this.grpPreview.GroupTitleShadowControl = false;
			this.grpPreview.Name = "cb14a82bbe5a1282cae9467618754cba5";
			this.grpPreview.PaintGroupBox = false;
			this.grpPreview.RoundCorners = 5;
			this.grpPreview.ShadowColor = System.Drawing.Color.DarkGray;
			this.grpPreview.ShadowControl = false;
			this.grpPreview.ShadowThickness = 3;
			this.grpPreview.Style = zaldaRex.miravelGroup.GroupBoxStyle.Normal;
			// 
			// lblZoom
			// 
			resources.ApplyResources(this.lblZoom, "c99a16db5649e4c5f0844070498b66116");
			this.lblZoom.ForeColor = System.Drawing.Color.LightGray;
			this.lblZoom.Name = "c99a16db5649e4c5f0844070498b66116";
			// 
			// trkZoom
			// 
			resources.ApplyResources(this.trkZoom, "c6b10b7faea022300c91eaf53c8ca9d3a");
			this.trkZoom.BackColor = System.Drawing.Color.DimGray;
			this.trkZoom.LargeChange = 2;
			this.trkZoom.Maximum = 11;
			this.trkZoom.Name = "c6b10b7faea022300c91eaf53c8ca9d3a";
			this.trkZoom.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trkZoom.Value = 2;
			this.trkZoom.Scroll += new System.EventHandler(this.zoom_ValueChanged);
			// 
			// menuSheet
			// 
			resources.ApplyResources(this.menuSheet, "c678f6917ca9d14d9f107a355c1da7b32");
			this.menuSheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.menuSheet.ImageInflateSize = 0;
			this.menuSheet.ImageShow = true;
			this.menuSheet.LayoutColsDistance = 0;
			this.menuSheet.LayoutPaperMargins = 16;
			this.menuSheet.LayoutRowsDistance = 0;
			this.menuSheet.LayoutSheetMarginBottom = 0;
			this.menuSheet.LayoutSheetMarginLeft = 0;
			this.menuSheet.LayoutSheetMarginRight = 0;
			this.menuSheet.LayoutSheetMarginTop = 0;
			this.menuSheet.MenuBackColor = System.Drawing.Color.White;
			this.menuSheet.MenuBackImage = null;
			this.menuSheet.MenuLayout = MenuSheet.MenuLayoutType.SingleSheet;
			this.menuSheet.MenuLayoutData = null;
			this.menuSheet.MenuShadowColor = System.Drawing.Color.DimGray;
			this.menuSheet.MenuSubTextColor = System.Drawing.Color.Black;
			this.menuSheet.MenuSubTextFont = new System.Drawing.Font("Tahoma", 10F);
			this.menuSheet.MenuSubTextType = MenuSheet.eMenuSubTextType.Ingredients;
			this.menuSheet.MenuTextColor = System.Drawing.Color.Black;
			this.menuSheet.MenuTextFont = new System.Drawing.Font("Arial Narrow", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.menuSheet.MenuTitle = "";
			this.menuSheet.MenuTitleColor = System.Drawing.Color.Black;
			this.menuSheet.MenuTitleFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.menuSheet.MenuTratteggio = MenuSheet.MenuTratteggioType.Dashed;
			this.menuSheet.Name = "c678f6917ca9d14d9f107a355c1da7b32";
			this.menuSheet.ShowBackImage = false;
			this.menuSheet.ShowPrice = true;
			this.menuSheet.ShowTitle = false;
			this.menuSheet.ShowTotale = false;
			this.menuSheet.ShowValuta = false;
			this.menuSheet.TotPrezzo = "";
			this.menuSheet.TotPrezzoX = 20;
			this.menuSheet.TotPrezzoY = 597;
			this.menuSheet.ValutaSymbol = "euro";
			this.menuSheet.ZoomIndex = 2;
			this.menuSheet.ZoomChanged += new zaldaRex.ZoomEventHandler(this.menuSheet_ZoomChanged);
			// 
			// grpCategories
			// 
			this.grpCategories.BackgroundColor = System.Drawing.Color.White;
			this.grpCategories.BackgroundGradientColor = System.Drawing.Color.Silver;
			this.grpCategories.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
			this.grpCategories.BorderColor = System.Drawing.Color.Black;
			this.grpCategories.BorderThickness = 1F;
			this.grpCategories.Controls.Add(this.btnCategory1);
			this.grpCategories.Controls.Add(this.btnCategory2);
			this.grpCategories.Controls.Add(this.btnCategory3);
			this.grpCategories.Controls.Add(this.btnCategory4);
			this.grpCategories.Controls.Add(this.btnCategory5);
			this.grpCategories.Controls.Add(this.btnCategory6);
			this.grpCategories.Controls.Add(this.btnCategory7);
			this.grpCategories.Controls.Add(this.btnCategory8);
			this.grpCategories.Controls.Add(this.btnCategory9);
			this.grpCategories.Controls.Add(this.btnCategory10);
			this.grpCategories.Controls.Add(this.bbsCategory1);
			this.grpCategories.Controls.Add(this.bbsCategory2);
			this.grpCategories.Controls.Add(this.bbsCategory3);
			this.grpCategories.Controls.Add(this.bbsCategory4);
			this.grpCategories.Controls.Add(this.bbsCategory5);
			this.grpCategories.Controls.Add(this.bbsCategory6);
			this.grpCategories.Controls.Add(this.bbsCategory7);
			this.grpCategories.Controls.Add(this.bbsCategory8);
			this.grpCategories.Controls.Add(this.bbsCategory9);
			this.grpCategories.Controls.Add(this.bbsCategory10);
			this.grpCategories.Controls.Add(this.cboCategory1);
			this.grpCategories.Controls.Add(this.cboCategory2);
			this.grpCategories.Controls.Add(this.cboCategory3);
			this.grpCategories.Controls.Add(this.cboCategory4);
			this.grpCategories.Controls.Add(this.cboCategory5);
			this.grpCategories.Controls.Add(this.cboCategory6);
			this.grpCategories.Controls.Add(this.cboCategory7);
			this.grpCategories.Controls.Add(this.cboCategory8);
			this.grpCategories.Controls.Add(this.cboCategory9);
			this.grpCategories.Controls.Add(this.cboCategory10);
			this.grpCategories.Controls.Add(this.lblCategory1);
			this.grpCategories.Controls.Add(this.lblCategory2);
			this.grpCategories.Controls.Add(this.lblCategory3);
			this.grpCategories.Controls.Add(this.lblCategory4);
			this.grpCategories.Controls.Add(this.lblCategory5);
			this.grpCategories.Controls.Add(this.lblCategory6);
			this.grpCategories.Controls.Add(this.lblCategory7);
			this.grpCategories.Controls.Add(this.lblCategory8);
			this.grpCategories.Controls.Add(this.lblCategory9);
			this.grpCategories.Controls.Add(this.lblCategory10);
			this.grpCategories.CustomGroupBoxColor = System.Drawing.Color.Orange;
			this.grpCategories.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
			resources.ApplyResources(this.grpCategories, "cef53411a4b9624b23ecafb988cf30c5c");
			this.grpCategories.GroupImage = null;
			this.grpCategories.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
			this.grpCategories.GroupTitleRoundCorners = 16;
			this.grpCategories.GroupTitleShadowControl = false;
			this.grpCategories.Name = "cef53411a4b9624b23ecafb988cf30c5c";
			this.grpCategories.PaintGroupBox = false;
			this.grpCategories.RoundCorners = 5;
			this.grpCategories.ShadowColor = System.Drawing.Color.DarkGray;
			this.grpCategories.ShadowControl = false;
			this.grpCategories.ShadowThickness = 3;
			this.grpCategories.Style = zaldaRex.miravelGroup.GroupBoxStyle.Normal;
			// 
			// btnCategory1
			// 
			this.btnCategory1.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory1, "cf80ec1656025b37db5773af882fbcb77");
			this.btnCategory1.Name = "cf80ec1656025b37db5773af882fbcb77";
			this.btnCategory1.UseVisualStyleBackColor = true;
			this.btnCategory1.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory2
			// 
			this.btnCategory2.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory2, "c5c60080c7b73645b76a58e75555c1581");
			this.btnCategory2.Name = "c5c60080c7b73645b76a58e75555c1581";
			this.btnCategory2.UseVisualStyleBackColor = true;
			this.btnCategory2.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory3
			// 
			this.btnCategory3.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory3, "cc848214d08aac0ee31b9b93682585c9e");
			this.btnCategory3.Name = "cc848214d08aac0ee31b9b93682585c9e";
			this.btnCategory3.UseVisualStyleBackColor = true;
			this.btnCategory3.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory4
			// 
			this.btnCategory4.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory4, "c2f3e7026289ae16b31624acac91476c2");
			this.btnCategory4.Name = "c2f3e7026289ae16b31624acac91476c2";
			this.btnCategory4.UseVisualStyleBackColor = true;
			this.btnCategory4.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory5
			// 
			this.btnCategory5.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory5, "c71efaee8ee74ce0d2b2357a5d5cac62d");
			this.btnCategory5.Name = "c71efaee8ee74ce0d2b2357a5d5cac62d";
			this.btnCategory5.UseVisualStyleBackColor = true;
			this.btnCategory5.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory6
			// 
			this.btnCategory6.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory6, "c8edff2c8ac90a0c3b8d6588e829361ca");
			this.btnCategory6.Name = "c8edff2c8ac90a0c3b8d6588e829361ca";
			this.btnCategory6.UseVisualStyleBackColor = true;
			this.btnCategory6.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory7
			// 
			this.btnCategory7.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory7, "cbad581e43279280a738993416ec1085f");
			this.btnCategory7.Name = "cbad581e43279280a738993416ec1085f";
			this.btnCategory7.UseVisualStyleBackColor = true;
			this.btnCategory7.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory8
			// 
			this.btnCategory8.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory8, "c3806999066388cc9fc50f86cfbc83aa7");
			this.btnCategory8.Name = "c3806999066388cc9fc50f86cfbc83aa7";
			this.btnCategory8.UseVisualStyleBackColor = true;
			this.btnCategory8.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory9
			// 
			this.btnCategory9.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory9, "c0feb0a428dc560c72472963f304737af");
			this.btnCategory9.Name = "c0feb0a428dc560c72472963f304737af";
			this.btnCategory9.UseVisualStyleBackColor = true;
			this.btnCategory9.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// btnCategory10
			// 
			this.btnCategory10.Image = BraraTra.Properties.Resources.notebook;
			resources.ApplyResources(this.btnCategory10, "c53c7732eb6e7d59a3253ad20365c76c9");
			this.btnCategory10.Name = "c53c7732eb6e7d59a3253ad20365c76c9";
			this.btnCategory10.UseVisualStyleBackColor = true;
			this.btnCategory10.Click += new System.EventHandler(this.btnSelectMenuVoce_Click);
			// 
			// bbsCategory1
			// 
			this.bbsCategory1.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory1.CurrentMultiState = 2;
			this.bbsCategory1.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImageMouseOver1")));
			this.bbsCategory1.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImageMouseOver2")));
			this.bbsCategory1.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImageMouseOver3")));
			this.bbsCategory1.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImageNormal1")));
			this.bbsCategory1.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImageNormal2")));
			this.bbsCategory1.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImageNormal3")));
			this.bbsCategory1.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImagePressed1")));
			this.bbsCategory1.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImagePressed2")));
			this.bbsCategory1.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("c9e4ad13a96d99168525330a08a70cb31.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory1, "c9e4ad13a96d99168525330a08a70cb31");
			this.bbsCategory1.Name = "c9e4ad13a96d99168525330a08a70cb31";
			this.bbsCategory1.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory2
			// 
			this.bbsCategory2.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory2.CurrentMultiState = 2;
			this.bbsCategory2.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImageMouseOver1")));
			this.bbsCategory2.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImageMouseOver2")));
			this.bbsCategory2.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImageMouseOver3")));
			this.bbsCategory2.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImageNormal1")));
			this.bbsCategory2.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImageNormal2")));
			this.bbsCategory2.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImageNormal3")));
			this.bbsCategory2.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImagePressed1")));
			this.bbsCategory2.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImagePressed2")));
			this.bbsCategory2.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("c2e41f3dd7736a709ef3da3d89b7da6e5.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory2, "c2e41f3dd7736a709ef3da3d89b7da6e5");
			this.bbsCategory2.Name = "c2e41f3dd7736a709ef3da3d89b7da6e5";
			this.bbsCategory2.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory3
			// 
			this.bbsCategory3.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory3.CurrentMultiState = 2;
			this.bbsCategory3.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImageMouseOver1")));
			this.bbsCategory3.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImageMouseOver2")));
			this.bbsCategory3.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImageMouseOver3")));
			this.bbsCategory3.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImageNormal1")));
			this.bbsCategory3.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImageNormal2")));
			this.bbsCategory3.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImageNormal3")));
			this.bbsCategory3.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImagePressed1")));
			this.bbsCategory3.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImagePressed2")));
			this.bbsCategory3.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("cf65a1b87c1e4ca1f92d969531c583a58.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory3, "cf65a1b87c1e4ca1f92d969531c583a58");
			this.bbsCategory3.Name = "cf65a1b87c1e4ca1f92d969531c583a58";
			this.bbsCategory3.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory4
			// 
			this.bbsCategory4.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory4.CurrentMultiState = 2;
			this.bbsCategory4.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImageMouseOver1")));
			this.bbsCategory4.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImageMouseOver2")));
			this.bbsCategory4.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImageMouseOver3")));
			this.bbsCategory4.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImageNormal1")));
			this.bbsCategory4.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImageNormal2")));
			this.bbsCategory4.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImageNormal3")));
			this.bbsCategory4.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImagePressed1")));
			this.bbsCategory4.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImagePressed2")));
			this.bbsCategory4.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("c481b50384117a41b939b2a518e09643b.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory4, "c481b50384117a41b939b2a518e09643b");
			this.bbsCategory4.Name = "c481b50384117a41b939b2a518e09643b";
			this.bbsCategory4.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory5
			// 
			this.bbsCategory5.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory5.CurrentMultiState = 2;
			this.bbsCategory5.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImageMouseOver1")));
			this.bbsCategory5.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImageMouseOver2")));
			this.bbsCategory5.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImageMouseOver3")));
			this.bbsCategory5.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImageNormal1")));
			this.bbsCategory5.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImageNormal2")));
			this.bbsCategory5.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImageNormal3")));
			this.bbsCategory5.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImagePressed1")));
			this.bbsCategory5.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImagePressed2")));
			this.bbsCategory5.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("c0a44dd6debd3131e594b6640d59749a6.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory5, "c0a44dd6debd3131e594b6640d59749a6");
			this.bbsCategory5.Name = "c0a44dd6debd3131e594b6640d59749a6";
			this.bbsCategory5.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory6
			// 
			this.bbsCategory6.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory6.CurrentMultiState = 0;
			this.bbsCategory6.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImageMouseOver1")));
			this.bbsCategory6.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImageMouseOver2")));
			this.bbsCategory6.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImageMouseOver3")));
			this.bbsCategory6.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImageNormal1")));
			this.bbsCategory6.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImageNormal2")));
			this.bbsCategory6.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImageNormal3")));
			this.bbsCategory6.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImagePressed1")));
			this.bbsCategory6.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImagePressed2")));
			this.bbsCategory6.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("c95b2b6019ba94eb2a0985584ffbb0c2c.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory6, "c95b2b6019ba94eb2a0985584ffbb0c2c");
			this.bbsCategory6.Name = "c95b2b6019ba94eb2a0985584ffbb0c2c";
			this.bbsCategory6.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory7
			// 
			this.bbsCategory7.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory7.CurrentMultiState = 0;
			this.bbsCategory7.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImageMouseOver1")));
			this.bbsCategory7.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImageMouseOver2")));
			this.bbsCategory7.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImageMouseOver3")));
			this.bbsCategory7.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImageNormal1")));
			this.bbsCategory7.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImageNormal2")));
			this.bbsCategory7.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImageNormal3")));
			this.bbsCategory7.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImagePressed1")));
			this.bbsCategory7.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImagePressed2")));
			this.bbsCategory7.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("cafa3f1435a89b7c64def07c54c6b9cdd.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory7, "cafa3f1435a89b7c64def07c54c6b9cdd");
			this.bbsCategory7.Name = "cafa3f1435a89b7c64def07c54c6b9cdd";
			this.bbsCategory7.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory8
			// 
			this.bbsCategory8.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory8.CurrentMultiState = 0;
			this.bbsCategory8.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImageMouseOver1")));
			this.bbsCategory8.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImageMouseOver2")));
			this.bbsCategory8.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImageMouseOver3")));
			this.bbsCategory8.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImageNormal1")));
			this.bbsCategory8.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImageNormal2")));
			this.bbsCategory8.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImageNormal3")));
			this.bbsCategory8.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImagePressed1")));
			this.bbsCategory8.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImagePressed2")));
			this.bbsCategory8.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("c7a69e9d1dacab37995355644ec63b834.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory8, "c7a69e9d1dacab37995355644ec63b834");
			this.bbsCategory8.Name = "c7a69e9d1dacab37995355644ec63b834";
			this.bbsCategory8.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory9
			// 
			this.bbsCategory9.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory9.CurrentMultiState = 0;
			this.bbsCategory9.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImageMouseOver1")));
			this.bbsCategory9.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImageMouseOver2")));
			this.bbsCategory9.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImageMouseOver3")));
			this.bbsCategory9.ImageNormal1 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImageNormal1")));
			this.bbsCategory9.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImageNormal2")));
			this.bbsCategory9.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImageNormal3")));
			this.bbsCategory9.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImagePressed1")));
			this.bbsCategory9.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImagePressed2")));
			this.bbsCategory9.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("c38013efab875af71ec2c566865aa09ac.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory9, "c38013efab875af71ec2c566865aa09ac");
			this.bbsCategory9.Name = "c38013efab875af71ec2c566865aa09ac";
			this.bbsCategory9.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// bbsCategory10
			// 
			this.bbsCategory10.BackColor = System.Drawing.Color.Transparent;
			this.bbsCategory10.CurrentMultiState = 0;
			this.bbsCategory10.ImageMouseOver1 = ((System.Drawing.Image)(resources.GetObject("c0e637628095f6cd8b4e7e9256a0f54d1.ImageMouseOver1")));
			this.bbsCategory10.ImageMouseOver2 = ((System.Drawing.Image)(resources.GetObject("c0e637628095f6cd8b4e7e9256a0f54d1.ImageMouseOver2")));
			this.bbsCategory10.ImageMouseOver3 = ((System.Drawing.Image)(resources.GetObject("c0e637628095f6cd8b4e7e9256a0f54d1.ImageMouseOver3")));
			this.bbsCategory10.ImageNormal1 = BraraTra.Properties.Resources.dices_32;
			this.bbsCategory10.ImageNormal2 = ((System.Drawing.Image)(resources.GetObject("c0e637628095f6cd8b4e7e9256a0f54d1.ImageNormal2")));
			this.bbsCategory10.ImageNormal3 = ((System.Drawing.Image)(resources.GetObject("c0e637628095f6cd8b4e7e9256a0f54d1.ImageNormal3")));
			this.bbsCategory10.ImagePressed1 = ((System.Drawing.Image)(resources.GetObject("c0e637628095f6cd8b4e7e9256a0f54d1.ImagePressed1")));
			this.bbsCategory10.ImagePressed2 = ((System.Drawing.Image)(resources.GetObject("c0e637628095f6cd8b4e7e9256a0f54d1.ImagePressed2")));
			this.bbsCategory10.ImagePressed3 = ((System.Drawing.Image)(resources.GetObject("c0e637628095f6cd8b4e7e9256a0f54d1.ImagePressed3")));
			resources.ApplyResources(this.bbsCategory10, "c0e637628095f6cd8b4e7e9256a0f54d1");
			this.bbsCategory10.Name = "c0e637628095f6cd8b4e7e9256a0f54d1";
			this.bbsCategory10.Click += new System.EventHandler(this.btnVoceMenuRndSel_Click);
			// 
			// cboCategory1
			// 
			this.cboCategory1.BackColor = System.Drawing.Color.Azure;
			this.cboCategory1.DisplayMember = "DESTESTO";
			this.cboCategory1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory1, "cbc2c469f816a76a2f1c8392b9ab840b8");
			this.cboCategory1.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory1.FormattingEnabled = true;
			this.cboCategory1.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory1.Indent = 8;
			this.cboCategory1.Name = "cbc2c469f816a76a2f1c8392b9ab840b8";
			this.cboCategory1.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory2
			// 
			this.cboCategory2.BackColor = System.Drawing.Color.Azure;
			this.cboCategory2.DisplayMember = "DESTESTO";
			this.cboCategory2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory2, "c8164ef3eb591c54705f0969646cfc14c");
			this.cboCategory2.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory2.FormattingEnabled = true;
			this.cboCategory2.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory2.Indent = 8;
			this.cboCategory2.Name = "c8164ef3eb591c54705f0969646cfc14c";
			this.cboCategory2.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory3
			// 
			this.cboCategory3.BackColor = System.Drawing.Color.Azure;
			this.cboCategory3.DisplayMember = "DESTESTO";
			this.cboCategory3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory3, "cbafd355acc4814a6709032657093eae4");
			this.cboCategory3.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory3.FormattingEnabled = true;
			this.cboCategory3.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory3.Indent = 8;
			this.cboCategory3.Name = "cbafd355acc4814a6709032657093eae4";
			this.cboCategory3.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory4
			// 
			this.cboCategory4.BackColor = System.Drawing.Color.Azure;
			this.cboCategory4.DisplayMember = "DESTESTO";
			this.cboCategory4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory4, "c7ddbc4f01e4595aa3ecc01ce1af2b676");
			this.cboCategory4.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory4.FormattingEnabled = true;
			this.cboCategory4.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory4.Indent = 8;
			this.cboCategory4.Name = "c7ddbc4f01e4595aa3ecc01ce1af2b676";
			this.cboCategory4.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory5
			// 
			this.cboCategory5.BackColor = System.Drawing.Color.Azure;
			this.cboCategory5.DisplayMember = "DESTESTO";
			this.cboCategory5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory5, "c7ad604ae1dcd884012c37141917a1d08");
			this.cboCategory5.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory5.FormattingEnabled = true;
			this.cboCategory5.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory5.Indent = 8;
			this.cboCategory5.Name = "c7ad604ae1dcd884012c37141917a1d08";
			this.cboCategory5.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory6
			// 
			this.cboCategory6.BackColor = System.Drawing.Color.Azure;
			this.cboCategory6.DisplayMember = "DESTESTO";
			this.cboCategory6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory6, "cc6888569f8035ab7f5ac62d8a55c100c");
			this.cboCategory6.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory6.FormattingEnabled = true;
			this.cboCategory6.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory6.Indent = 8;
			this.cboCategory6.Name = "cc6888569f8035ab7f5ac62d8a55c100c";
			this.cboCategory6.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory7
			// 
			this.cboCategory7.BackColor = System.Drawing.Color.Azure;
			this.cboCategory7.DisplayMember = "DESTESTO";
			this.cboCategory7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory7, "c0f0c29a8d290614a226a4dbe4090535f");
			this.cboCategory7.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory7.FormattingEnabled = true;
			this.cboCategory7.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory7.Indent = 8;
			this.cboCategory7.Name = "c0f0c29a8d290614a226a4dbe4090535f";
			this.cboCategory7.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory8
			// 
			this.cboCategory8.BackColor = System.Drawing.Color.Azure;
			this.cboCategory8.DisplayMember = "DESTESTO";
			this.cboCategory8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory8, "c39cceb35d42e5aaa2da9478bc16dcde6");
			this.cboCategory8.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory8.FormattingEnabled = true;
			this.cboCategory8.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory8.Indent = 8;
			this.cboCategory8.Name = "c39cceb35d42e5aaa2da9478bc16dcde6";
			this.cboCategory8.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory9
			// 
			this.cboCategory9.BackColor = System.Drawing.Color.Azure;
			this.cboCategory9.DisplayMember = "DESTESTO";
			this.cboCategory9.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory9, "c0cbaa732390dd1e12ba3518614c4e747");
			this.cboCategory9.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory9.FormattingEnabled = true;
			this.cboCategory9.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory9.Indent = 8;
			this.cboCategory9.Name = "c0cbaa732390dd1e12ba3518614c4e747";
			this.cboCategory9.ValueMember = "IDCATEGORIA";
			// 
			// cboCategory10
			// 
			this.cboCategory10.BackColor = System.Drawing.Color.Azure;
			this.cboCategory10.DisplayMember = "DESTESTO";
			this.cboCategory10.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCategory10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCategory10, "c17eed32750bf1b1beb44fafe1c6838e9");
			this.cboCategory10.FontGroup = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboCategory10.FormattingEnabled = true;
			this.cboCategory10.GroupColor = System.Drawing.Color.Orange;
			this.cboCategory10.Indent = 8;
			this.cboCategory10.Name = "c17eed32750bf1b1beb44fafe1c6838e9";
			this.cboCategory10.ValueMember = "IDCATEGORIA";
			// 
			// lblCategory1
			// 
			this.lblCategory1.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory1, "cbd37947e19f0eb0dacd2320cd0478424");
			this.lblCategory1.Name = "cbd37947e19f0eb0dacd2320cd0478424";
			// 
			// lblCategory2
			// 
			this.lblCategory2.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory2, "c178a65f25408b1f7ff85707aef9938a6");
			this.lblCategory2.Name = "c178a65f25408b1f7ff85707aef9938a6";
			// 
			// lblCategory3
			// 
			this.lblCategory3.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory3, "cc48d5fa3eaf3795279bd2a28fdcf2af6");
			this.lblCategory3.Name = "cc48d5fa3eaf3795279bd2a28fdcf2af6";
			// 
			// lblCategory4
			// 
			this.lblCategory4.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory4, "cfdb60ae82f37dce83d9e1fd72eadde69");
			this.lblCategory4.Name = "cfdb60ae82f37dce83d9e1fd72eadde69";
			// 
			// lblCategory5
			// 
			this.lblCategory5.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory5, "c203bb98d59a41ef3d10fe720696197f4");
			this.lblCategory5.Name = "c203bb98d59a41ef3d10fe720696197f4";
			// 
			// lblCategory6
			// 
			this.lblCategory6.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory6, "c79946a0d74247db633c7d5e71031eba4");
			this.lblCategory6.Name = "c79946a0d74247db633c7d5e71031eba4";
			// 
			// lblCategory7
			// 
			this.lblCategory7.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory7, "c126dacb8350a629028755df2415290f4");
			this.lblCategory7.Name = "c126dacb8350a629028755df2415290f4";
			// 
			// lblCategory8
			// 
			this.lblCategory8.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory8, "c23024edb3d895f8edd04b44c714ebfbe");
			this.lblCategory8.Name = "c23024edb3d895f8edd04b44c714ebfbe";
			// 
			// lblCategory9
			// 
			this.lblCategory9.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory9, "c11c37e42d04fc96c68c9b2b309a3c5b3");
			this.lblCategory9.Name = "c11c37e42d04fc96c68c9b2b309a3c5b3";
			// 
			// lblCategory10
			// 
			this.lblCategory10.BackColor = System.Drawing.Color.LightYellow;
			this.lblCategory10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblCategory10, "c3abd6d1f91598d77c25e8781569d163f");
			this.lblCategory10.Name = "c3abd6d1f91598d77c25e8781569d163f";
			// 
			// frmManagerMenuRandom
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.imageSelector);
			this.Controls.Add(this.grpSettings);
			this.Controls.Add(this.grpPreview);
			this.Controls.Add(this.grpCategories);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmManagerMenuRandom";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmManagerMenuRandom_Load);
			this.grpSettings.ResumeLayout(false);
			this.tabOptions.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.grpTab1.ResumeLayout(false);
			this.grpTab1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1A)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1B)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1C)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1D)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab1E)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.grpTab2.ResumeLayout(false);
			this.grpTab2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkTab2A)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkTab2B)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.grpTab3.ResumeLayout(false);
			this.grpTab3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkTab3)).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.grpTab4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.grpTab5.ResumeLayout(false);
			this.grpInfo.ResumeLayout(false);
			this.grpInfo.PerformLayout();
			this.grpPreview.ResumeLayout(false);
			this.grpPreview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkZoom)).EndInit();
			this.grpCategories.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Order matters here: the combos are bound before InitVoce selects their first row, and
		/// the per-slot lists exist before InitVoce clears them.
		/// </summary>
		private void frmManagerMenuRandom_Load(object sender, EventArgs e)
		{
			// Binds the ten combos first, so that InitVoce in mode 0 has a row to select.
			InitComboBoxes();

			m_ArrayVoces[0] = bbsCategory1;
			m_ArrayVoces[1] = bbsCategory2;
			m_ArrayVoces[2] = bbsCategory3;
			m_ArrayVoces[3] = bbsCategory4;
			m_ArrayVoces[4] = bbsCategory5;
			m_ArrayVoces[5] = bbsCategory6;
			m_ArrayVoces[6] = bbsCategory7;
			m_ArrayVoces[7] = bbsCategory8;
			m_ArrayVoces[8] = bbsCategory9;
			m_ArrayVoces[9] = bbsCategory10;

			m_ArrayCombo[0] = cboCategory1;
			m_ArrayCombo[1] = cboCategory2;
			m_ArrayCombo[2] = cboCategory3;
			m_ArrayCombo[3] = cboCategory4;
			m_ArrayCombo[4] = cboCategory5;
			m_ArrayCombo[5] = cboCategory6;
			m_ArrayCombo[6] = cboCategory7;
			m_ArrayCombo[7] = cboCategory8;
			m_ArrayCombo[8] = cboCategory9;
			m_ArrayCombo[9] = cboCategory10;

			// Label and button order must match m_ArrayVoces and m_ArrayCombo, because the click
			// handlers use the same index in every array.
			m_ArrayLabels = new Label[] { lblCategory1, lblCategory2, lblCategory3, lblCategory4, lblCategory5,
				lblCategory6, lblCategory7, lblCategory8, lblCategory9, lblCategory10 };
			m_ArrayButtons = new Button[] { btnCategory1, btnCategory2, btnCategory3, btnCategory4, btnCategory5,
				btnCategory6, btnCategory7, btnCategory8, btnCategory9, btnCategory10 };

			// Every selection list must exist before InitVoce runs, because modes 1 and 2 call
			// Clear on it.
			for (int i = 0; i < MAX_MENU_AVAILABLE; i++)
			{
				m_ArrayRndMenuItems[i] = null;
				m_ArraySelectedMenuItems[i] = new ArrayList();
			}

			// Applies each slot's designer-set state: slots 1 to 5 start in mode 2 and slots 6 to
			// 10 start in mode 0.
			InitVoce(0, bbsCategory1, cboCategory1, lblCategory1, btnCategory1);
			InitVoce(1, bbsCategory2, cboCategory2, lblCategory2, btnCategory2);
			InitVoce(2, bbsCategory3, cboCategory3, lblCategory3, btnCategory3);
			InitVoce(3, bbsCategory4, cboCategory4, lblCategory4, btnCategory4);
			InitVoce(4, bbsCategory5, cboCategory5, lblCategory5, btnCategory5);
			InitVoce(5, bbsCategory6, cboCategory6, lblCategory6, btnCategory6);
			InitVoce(6, bbsCategory7, cboCategory7, lblCategory7, btnCategory7);
			InitVoce(7, bbsCategory8, cboCategory8, lblCategory8, btnCategory8);
			InitVoce(8, bbsCategory9, cboCategory9, lblCategory9, btnCategory9);
			InitVoce(9, bbsCategory10, cboCategory10, lblCategory10, btnCategory10);

			// Slots 4 and 5 are switched to fixed-item mode and initialised again so their labels
			// and buttons match. The start is then three empty slots, two fixed and five random.
			bbsCategory4.CurrentMultiState = 1;
			bbsCategory5.CurrentMultiState = 1;
			InitVoce(3, bbsCategory4, cboCategory4, lblCategory4, btnCategory4);
			InitVoce(4, bbsCategory5, cboCategory5, lblCategory5, btnCategory5);

			// From here on, the sheet draws the same MenuLayoutData object that the generate and
			// refresh methods rebuild.
			menuSheet.MenuLayoutData = m_MenuLayout;
			menuSheet.ShowBackImage = true;

			// The assignment expression puts 40 in the track bar and passes the same value on. A
			// value outside the control's Minimum/Maximum would throw.
			menuSheet.LayoutRowsDistance
				= (trkTab2B.Value = 40);

			menuSheet.ImageInflateSize
				= (trkTab3.Value = 40);

			// The sample labels on the font tab show the sheet's current fonts and colours.
			lblTab4A.Font = menuSheet.MenuTextFont;
			lblTab4A.ForeColor = menuSheet.MenuTextColor;

			lblTab4B.Font = menuSheet.MenuSubTextFont;
			lblTab4B.ForeColor = menuSheet.MenuSubTextColor;

			if (!this.DesignMode)
			{
				// The list entry that equals the culture's currency symbol is selected.
				cboTab3.SelectedIndex = cboTab3.FindStringExact(clsGlobal.m_Culture.NumberFormat.CurrencySymbol);
			}

			// FindStringExact returns -1 when no entry matches, and in design mode nothing was
			// selected. In either case the first entry, which turns the currency symbol off, is
			// the fallback.
			if (cboTab3.SelectedIndex == -1)
				cboTab3.SelectedIndex = 0;

			// Loads the background images, resets the filter parameters and writes the filter
			// summary for the reset values.
			GetImageIndex();
			clsRandomMenuFilterParam.Reset();
			UpdateFilterDescription();
		}
		#region GESTIONE ELENCO MENU
		/// <summary>
		/// Runs the category query once per combo into separate dsCategory tables. Each combo
		/// therefore keeps its own binding position, and choosing a category in one does not move
		/// the others.
		/// </summary>
		private void InitComboBoxes()
		{
			// The query text is looked up by key through the data access layer, which returns it
			// as a locale query.
			string strSelect = clsGlobal.m_DataAccess.GetLocaleQuery("qMnuLoadCategoryNames");

			dsCategory categories1 = new dsCategory();
			dsCategory categories2 = new dsCategory();
			dsCategory categories3 = new dsCategory();
			dsCategory categories4 = new dsCategory();
			dsCategory categories5 = new dsCategory();
			dsCategory categories6 = new dsCategory();
			dsCategory categories7 = new dsCategory();
			dsCategory categories8 = new dsCategory();
			dsCategory categories9 = new dsCategory();
			dsCategory categories10 = new dsCategory();
			try
			{
				// One adapter serves all ten fills, and each Fill runs the query again.
				FbDataAdapter datAdpt = new FbDataAdapter(strSelect, clsGlobal.m_DataAccess.GetActiveConnection());
				datAdpt.Fill(categories1.CATEGORY);
				datAdpt.Fill(categories2.CATEGORY);
				datAdpt.Fill(categories3.CATEGORY);
				datAdpt.Fill(categories4.CATEGORY);
				datAdpt.Fill(categories5.CATEGORY);
				datAdpt.Fill(categories6.CATEGORY);
				datAdpt.Fill(categories7.CATEGORY);
				datAdpt.Fill(categories8.CATEGORY);
				datAdpt.Fill(categories9.CATEGORY);
				datAdpt.Fill(categories10.CATEGORY);
				datAdpt.Dispose();

				cboCategory1.DataSource = categories1.CATEGORY;
				cboCategory1.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory1.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				// Selecting row 0 throws if the table is empty. The catch below then leaves this
				// combo and every later one unbound.
				cboCategory1.SelectedIndex = 0;

				cboCategory2.DataSource = categories2.CATEGORY;
				cboCategory2.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory2.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory2.SelectedIndex = 0;

				cboCategory3.DataSource = categories3.CATEGORY;
				cboCategory3.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory3.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory3.SelectedIndex = 0;

				cboCategory4.DataSource = categories4.CATEGORY;
				cboCategory4.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory4.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory4.SelectedIndex = 0;

				cboCategory5.DataSource = categories5.CATEGORY;
				cboCategory5.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory5.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory5.SelectedIndex = 0;

				cboCategory6.DataSource = categories6.CATEGORY;
				cboCategory6.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory6.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory6.SelectedIndex = 0;

				cboCategory7.DataSource = categories7.CATEGORY;
				cboCategory7.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory7.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory7.SelectedIndex = 0;

				cboCategory8.DataSource = categories8.CATEGORY;
				cboCategory8.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory8.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory8.SelectedIndex = 0;

				cboCategory9.DataSource = categories9.CATEGORY;
				cboCategory9.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory9.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory9.SelectedIndex = 0;

				cboCategory10.DataSource = categories10.CATEGORY;
				cboCategory10.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cboCategory10.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cboCategory10.SelectedIndex = 0;
			}
			catch (Exception)
			{ }

			// Forces a garbage collection once the load is done, whether it succeeded or not.
			GC.Collect();
		}
		private void btnVoceMenuRndSel_Click(object sender, EventArgs e)
		{
			// Only BitmapButtonState controls may use this handler. The button itself is passed to
			// InitVoce so its new state decides the mode. A sender that is no slot button does
			// nothing.
			zaldaRex.BitmapButtonState slotButton = (zaldaRex.BitmapButtonState)sender;

			// The slot index links the state button to its combo, label and notebook button by
			// position in the parallel arrays.
			int index = Array.IndexOf(m_ArrayVoces, slotButton);
			if (index >= 0)
				InitVoce(index, slotButton, m_ArrayCombo[index], m_ArrayLabels[index], m_ArrayButtons[index]);
		}
		/// <summary>
		/// Opens the item picker for a fixed-item slot. On OK the slot's list is replaced by the
		/// one chosen item, and the preview and totals are rebuilt. Cancel leaves the slot as it
		/// was.
		/// </summary>
		private void btnSelectMenuVoce_Click(object sender, EventArgs e)
		{

			frmSelectVoceMenu selVoceMenu = new frmSelectVoceMenu();
			if (selVoceMenu.ShowDialog() == DialogResult.OK)
			{
				// Only the notebook buttons are wired to this handler, so the index is found among
				// them. An unknown sender would give -1 and throw on the next line.
				int index = Array.IndexOf(m_ArrayButtons, sender);
				m_ArrayLabels[index].Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;

				// Clearing first keeps at most one item in a fixed slot, and RefreshMenu reads
				// that item at position 0.
				m_ArraySelectedMenuItems[index].Clear();

				m_ArraySelectedMenuItems[index].Add(selVoceMenu.SelectedMenuItem);

				// RefreshMenu must run before UpdateTotals, because it recomputes the totals and
				// filter flags that UpdateTotals displays.
				RefreshMenu();
				UpdateTotals();
			}

			selVoceMenu.Dispose();
		}
		/// <summary>
		/// Brings one slot's visible controls and stored picks in line with the mode of its state
		/// button.
		/// </summary>
		private void InitVoce(int _index, zaldaRex.BitmapButtonState _slotButton, ComboBoxEx _cmbCombo, Label _Label, Button _Button)
		{

			//Gestisce il tipo di visualizzazione
			if (_slotButton.CurrentMultiState == 0)
			{
				// Mode 0: the combo replaces the label and the notebook button is disabled. Any
				// earlier pick in the per-slot arrays is not cleared here.
				_Label.Text = string.Empty;
				_Label.Visible = false;
				_cmbCombo.Visible = true;

				_Button.Enabled = false;

				// Selecting row 0 throws when the combo has no rows, and the empty catch lets the
				// mode change go on.
				try { _cmbCombo.SelectedIndex = 0; }
				catch { }
			}
			else if (_slotButton.CurrentMultiState == 1)
			{
				// Mode 1: the label will show the fixed item and the notebook button opens the
				// picker. Any earlier pick is dropped, so an item must be chosen again.
				_Label.Text = string.Empty;
				_Label.Visible = true;
				_cmbCombo.Visible = false;

				_Button.Enabled = true;

				// -1 removes the combo's selection while the combo is hidden.
				_cmbCombo.SelectedIndex = -1;

				//Clear Selected Menu
				m_ArraySelectedMenuItems[_index].Clear();
				m_ArrayRndMenuItems[_index] = null;
			}
			else
			{
				// Any other state, 2 included, empties the slot and disables its picker button.
				_Label.Text = string.Empty;
				_Label.Visible = true;
				_cmbCombo.Visible = false;

				_Button.Enabled = false;

				_cmbCombo.SelectedIndex = -1;

				//Clear Selected Menu
				m_ArraySelectedMenuItems[_index].Clear();
				m_ArrayRndMenuItems[_index] = null;
			}
		}

		#endregion

		#region GESTIONE FORMATO MENU (immagine di sfondo etc...)

		/// <summary>
		/// Edits the main item font and colour. The sheet and the sample label change only on OK.
		/// </summary>
		private void btnMenuTextFont_Click(object sender, EventArgs e)
		{
			FontDialog fDialog = new FontDialog();

			fDialog.ShowColor = true;
			fDialog.ShowEffects = true;
			fDialog.Color = menuSheet.MenuTextColor;

			// FontDialog.Font is set only when the sheet already has a font.
			if (menuSheet.MenuTextFont != null)
				fDialog.Font = menuSheet.MenuTextFont;

			if (fDialog.ShowDialog() == DialogResult.OK)
			{
				menuSheet.MenuTextFont = fDialog.Font;
				menuSheet.MenuTextColor = fDialog.Color;

				lblTab4A.Font = menuSheet.MenuTextFont;
				lblTab4A.ForeColor = menuSheet.MenuTextColor;
			}

			fDialog = null;
		}
		/// <summary>
		/// Same steps as the main text font handler, applied to the subtext font and colour.
		/// </summary>
		private void btnMenuTextSubFont_Click(object sender, EventArgs e)
		{
			FontDialog fDialog = new FontDialog();

			fDialog.ShowColor = true;
			fDialog.ShowEffects = true;
			fDialog.Color = menuSheet.MenuSubTextColor;

			if (menuSheet.MenuSubTextFont != null)
				fDialog.Font = menuSheet.MenuSubTextFont;

			if (fDialog.ShowDialog() == DialogResult.OK)
			{
				menuSheet.MenuSubTextFont = fDialog.Font;
				menuSheet.MenuSubTextColor = fDialog.Color;

				lblTab4B.Font = menuSheet.MenuSubTextFont;
				lblTab4B.ForeColor = menuSheet.MenuSubTextColor;
			}

			fDialog = null;
		}

		/// <summary>
		/// Refills m_BackgroundImages and passes it to imageSelector again, so the selector lists
		/// the current images.
		/// </summary>
		private void GetImageIndex()
		{
			clsBACK_IMAGES.GetImageList(m_BackgroundImages);
			imageSelector.ImagesList = m_BackgroundImages;
		}
		#endregion
	

		/// <summary>
		/// Changes the title font and colour on OK; Cancel leaves the sheet as it was.
		/// </summary>
		private void titleFont_Click(object sender, EventArgs e)
		{
			FontDialog fontDialog = new FontDialog();
			fontDialog.ShowColor = true;
			fontDialog.ShowEffects = true;
			fontDialog.Color = this.menuSheet.MenuTitleColor;
			if (this.menuSheet.MenuTitleFont != null)
			{
				fontDialog.Font = this.menuSheet.MenuTitleFont;
			}
			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				this.menuSheet.MenuTitleFont = fontDialog.Font;
				this.menuSheet.MenuTitleColor = fontDialog.Color;
			}
			fontDialog = null;
		}

		/// <summary>
		/// Each list position maps to a MenuTratteggioType value by cast, so the order of the list
		/// entries must match the enum's numbering.
		/// </summary>
		private void dashStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.menuSheet.MenuTratteggio = (MenuSheet.MenuTratteggioType)this.cboTab2.SelectedIndex;
		}

		/// <summary>
		/// The chosen image becomes the sheet background, and chkTab3E decides whether it is drawn.
		/// </summary>
		private void backImage_ImageSelected(object sender, ImageSelectedEventArgs e)
		{
			this.menuSheet.MenuBackImage = e._Image;
		}

		/// <summary>
		/// Each margin and spacing slider writes its value straight into the matching sheet
		/// property. The four margin sliders range from 0 to 800.
		/// </summary>
		private void marginRight_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.LayoutSheetMarginRight = this.trkTab1B.Value;
		}

		private void marginTop_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.LayoutSheetMarginTop = this.trkTab1A.Value;
		}

		private void marginLeft_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.LayoutSheetMarginLeft = this.trkTab1D.Value;
		}

		private void marginBottom_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.LayoutSheetMarginBottom = this.trkTab1C.Value;
		}

		private void rowsDistance_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.LayoutRowsDistance = this.trkTab2B.Value;
		}

		/// <summary>
		/// Ranges from -200 to 200 and is enabled only while the four-sheet or six-sheet layout is
		/// chosen.
		/// </summary>
		private void colsDistance_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.LayoutColsDistance = this.trkTab2A.Value;
		}

		/// <summary>
		/// Ranges from 0 to 400; the sheet starts at 16.
		/// </summary>
		private void paperMargins_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.LayoutPaperMargins = this.trkTab1E.Value;
		}

		/// <summary>
		/// The single-sheet layout disables the column spacing slider, and the other two layouts
		/// enable it.
		/// </summary>
		private void singleSheet_Click(object sender, EventArgs e)
		{
			// The radio button that is unchecked by the same click does nothing.
			if (!((RadioButton)sender).Checked)
				return;
			this.menuSheet.MenuLayout = MenuSheet.MenuLayoutType.SingleSheet;
			this.trkTab2A.Enabled = false;
		}

		private void fourSheets_Click(object sender, EventArgs e)
		{
			// CheckedChanged also fires for the radio button being unchecked, so the guard keeps
			// only the newly checked one.
			if (!((RadioButton)sender).Checked)
				return;
			this.menuSheet.MenuLayout = MenuSheet.MenuLayoutType.FourSheets;
			this.trkTab2A.Enabled = true;
		}

		private void sixSheets_Click(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			this.menuSheet.MenuLayout = MenuSheet.MenuLayoutType.SixSheets;
			this.trkTab2A.Enabled = true;
		}

		/// <summary>
		/// The show checkboxes write their state straight into the sheet.
		/// </summary>
		private void showImage_CheckedChanged(object sender, EventArgs e)
		{
			this.menuSheet.ImageShow = this.chkTab3A.Checked;
		}

		/// <summary>
		/// Unchecking hides the subtext by choosing the None type.
		/// </summary>
		private void showIngredients_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkTab3C.Checked)
			{
				this.menuSheet.MenuSubTextType = MenuSheet.eMenuSubTextType.Ingredients;
			}
			else
			{
				this.menuSheet.MenuSubTextType = MenuSheet.eMenuSubTextType.None;
			}
		}

		private void showBackImage_CheckedChanged(object sender, EventArgs e)
		{
			this.menuSheet.ShowBackImage = this.chkTab3E.Checked;
		}

		private void showPrice_CheckedChanged(object sender, EventArgs e)
		{
			this.menuSheet.ShowPrice = this.chkTab3B.Checked;
		}

		/// <summary>
		/// Checking fills the total text through UpdateTotals, and unchecking clears it. The text
		/// box can be edited only while the total is shown.
		/// </summary>
		private void showTotal_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkTab3D.Checked)
			{
				this.UpdateTotals();
			}
			else
			{
				this.txtTab3.Text = "";
			}
			this.txtTab3.Enabled = this.chkTab3D.Checked;
			this.menuSheet.ShowTotale = this.chkTab3D.Checked;
		}

		/// <summary>
		/// Ranges from 0 to 200; Load starts it at 40.
		/// </summary>
		private void imageSize_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.ImageInflateSize = this.trkTab3.Value;
		}

		/// <summary>
		/// Generation computes the totals and filter flags that UpdateTotals then shows.
		/// </summary>
		private void btnRandom_Click(object sender, EventArgs e)
		{
			this.GenerateRandomMenu();
			this.UpdateTotals();
		}

		private void print_Click(object sender, EventArgs e)
		{
			this.menuSheet.Print();
		}

		/// <summary>
		/// Returns null for a category with no items, otherwise one item picked with a new Random.
		/// </summary>
		private clsMENUITEM GetRandomItem(string category)
		{
			Random random = new Random();
			ArrayList listByCategory = clsMENUITEM.GetListByCategory(category);
			if (listByCategory.Count == 0)
			{
				return null;
			}
			return (clsMENUITEM)listByCategory[random.Next(0, listByCategory.Count)];
		}

		/// <summary>
		/// Colours the price and calorie labels green or red from the flags CheckFilter last set,
		/// then writes both totals. The total text box is filled only while chkTab3B is checked.
		/// When any currency entry other than the first is selected, the selected currency text is
		/// put in front of the format string.
		/// </summary>
		private void UpdateTotals()
		{
			if (this.m_bCalorieOk)
			{
				this.lblInfoD.ForeColor = Color.LimeGreen;
			}
			else
			{
				this.lblInfoD.ForeColor = Color.Red;
			}
			if (this.m_bPrezzoOk)
			{
				this.lblInfoA.ForeColor = Color.LimeGreen;
			}
			else
			{
				this.lblInfoA.ForeColor = Color.Red;
			}
			this.lblInfoD.Text = this.m_nTotCalorie.ToString();
			this.lblInfoA.Text = Miscellanea.Miscellanea.FormattaPrezzo(this.m_nTotPrezzo);
			if (this.chkTab3B.Checked)
			{
				if (this.cboTab3.SelectedIndex == 0)
				{
					this.txtTab3.Text = string.Format(A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20229), Miscellanea.Miscellanea.FormattaPrezzo(this.m_nTotPrezzo));
				}
				else
				{
					this.txtTab3.Text = string.Format(this.cboTab3.Text + A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20236), Miscellanea.Miscellanea.FormattaPrezzo(this.m_nTotPrezzo));
				}
			}
			else
			{
				this.txtTab3.Text = "";
			}
		}

		/// <summary>
		/// Sets and returns the calorie and price flags for the current totals. A limit of 0 means
		/// no limit on that side. With the filter off, both flags are true.
		/// </summary>
		private bool CheckFilter()
		{
			this.m_bCalorieOk = true;
			this.m_bPrezzoOk = true;
			if (!this.chkTab5.Checked)
			{
				return true;
			}
			// Example: with CALORIE_MIN 800 and CALORIE_MAX 0, a total of 650 sets m_bCalorieOk to
			// false, and a total of 900 passes because there is no maximum.
			if (clsRandomMenuFilterParam.CALORIE_MIN != 0 && this.m_nTotCalorie < clsRandomMenuFilterParam.CALORIE_MIN)
			{
				this.m_bCalorieOk = false;
			}
			if (clsRandomMenuFilterParam.CALORIE_MAX != 0 && this.m_nTotCalorie > clsRandomMenuFilterParam.CALORIE_MAX)
			{
				this.m_bCalorieOk = false;
			}
			if (clsRandomMenuFilterParam.PREZZO_MIN != 0.0M && this.m_nTotPrezzo < clsRandomMenuFilterParam.PREZZO_MIN)
			{
				this.m_bPrezzoOk = false;
			}
			if (clsRandomMenuFilterParam.PREZZO_MAX != 0.0M && this.m_nTotPrezzo > clsRandomMenuFilterParam.PREZZO_MAX)
			{
				this.m_bPrezzoOk = false;
			}
			return this.m_bPrezzoOk && this.m_bCalorieOk;
		}

		/// <summary>
		/// Works in three phases: prepare each slot's candidates by mode, retry random picks until
		/// the filter passes or the cap is reached, then copy the final picks into the layout list.
		/// </summary>
		private void GenerateRandomMenu()
		{
			Random random = new Random();
			int maxAttempts = 5000;
			// Clearing here means the list is always rebuilt from scratch, however the search
			// ends.
			this.m_MenuLayout.ResetList();
			for (int i = 0; i < MAX_MENU_AVAILABLE; i++)
			{
				switch (this.m_ArrayVoces[i].CurrentMultiState)
				{
					case 0:
						this.m_ArraySelectedMenuItems[i].Clear();
						// For random slots the candidates are loaded again from the slot's
						// category, with the filter checkbox state passed along with the category
						// key.
						clsMENUITEM.GetListByCategoryAndCriterio(this.m_ArraySelectedMenuItems[i], (string)this.m_ArrayCombo[i].SelectedValue, this.chkTab5.Checked);
						break;
					case 1:
						if (this.m_ArraySelectedMenuItems[i].Count > 0)
						{
							// Fixed slots keep their one chosen item for every attempt.
							this.m_ArrayRndMenuItems[i] = (clsMENUITEM)this.m_ArraySelectedMenuItems[i][0];
						}
						break;
					case 2:
						// Empty slots add nothing to any attempt.
						this.m_ArraySelectedMenuItems[i].Clear();
						this.m_ArrayRndMenuItems[i] = null;
						break;
				}
			}
			// Attempts are capped at maxAttempts. When no combination meets the limits, the last
			// attempt is kept and shown with red totals.
			int attempts = 0;
			// The bar counts attempts and is visible only during the search.
			this.progressBar.Value = 0;
			this.progressBar.Maximum = maxAttempts;
			this.progressBar.Visible = true;
			while (true)
			{
				// Totals and flags start again from zero on each attempt.
				this.m_nTotCalorie = 0;
				this.m_nTotPrezzo = 0.0M;
				this.m_bCalorieOk = true;
				this.m_bPrezzoOk = true;
				for (int j = 0; j < MAX_MENU_AVAILABLE; j++)
				{
					if (this.m_ArrayVoces[j].CurrentMultiState == 0)
					{
						if (this.m_ArraySelectedMenuItems[j].Count > 0)
						{
							// Only random slots are picked again on each attempt. Fixed slots keep
							// the item set above, and empty slots stay null.
							this.m_ArrayRndMenuItems[j] = (clsMENUITEM)this.m_ArraySelectedMenuItems[j][random.Next(0, this.m_ArraySelectedMenuItems[j].Count)];
						}
						else
						{
							this.m_ArrayRndMenuItems[j] = null;
						}
					}
					if (this.m_ArrayRndMenuItems[j] != null)
					{
						this.m_nTotCalorie += this.m_ArrayRndMenuItems[j].MNU_CALORIE;
						this.m_nTotPrezzo += this.m_ArrayRndMenuItems[j].MNU_PREZZO;
					}
				}
				if (this.CheckFilter())
				{
					break;
				}
				attempts++;
				// Example: with maxAttempts = 5000 the loop ends after at most 5000 attempts, and
				// the progress bar is raised at most 4999 times.
				if (attempts >= maxAttempts)
				{
					break;
				}
				try
				{
					this.progressBar.Value++;
				}
				catch
				{
				}
				// Handles pending window messages so the progress bar repaints during a long
				// search.
				Application.DoEvents();
			}
			// Slot order sets the order of the items on the sheet.
			for (int k = 0; k < MAX_MENU_AVAILABLE; k++)
			{
				if (this.m_ArrayRndMenuItems[k] != null)
				{
					this.m_MenuLayout.AddMenuListItem(this.m_ArrayRndMenuItems[k].MNU_DESCRIZIONE, this.m_ArrayRndMenuItems[k].MNU_INGREDIENTI, this.m_ArrayRndMenuItems[k].MNU_PREZZO, this.m_ArrayRndMenuItems[k].MNU_FOTO);
				}
			}
			this.progressBar.Visible = false;
			this.menuSheet.RefreshData();
		}

		/// <summary>
		/// Rebuilds the list and totals from the current picks without drawing new random items,
		/// then updates the filter flags.
		/// </summary>
		private void RefreshMenu()
		{
			this.m_MenuLayout.ResetList();
			this.m_nTotCalorie = 0;
			this.m_nTotPrezzo = 0.0M;
			this.m_bCalorieOk = true;
			this.m_bPrezzoOk = true;
			for (int i = 0; i < MAX_MENU_AVAILABLE; i++)
			{
				switch (this.m_ArrayVoces[i].CurrentMultiState)
				{
					case 0:
						// Random slots show their last pick, if they have one.
						if (this.m_ArrayRndMenuItems[i] != null)
						{
							this.m_MenuLayout.AddMenuListItem(this.m_ArrayRndMenuItems[i].MNU_DESCRIZIONE, this.m_ArrayRndMenuItems[i].MNU_INGREDIENTI, this.m_ArrayRndMenuItems[i].MNU_PREZZO, this.m_ArrayRndMenuItems[i].MNU_FOTO);
						}
						break;
					case 1:
						if (this.m_ArraySelectedMenuItems[i].Count > 0)
						{
							// Fixed slots take their single chosen item.
							this.m_ArrayRndMenuItems[i] = (clsMENUITEM)this.m_ArraySelectedMenuItems[i][0];
							this.m_MenuLayout.AddMenuListItem(this.m_ArrayRndMenuItems[i].MNU_DESCRIZIONE, this.m_ArrayRndMenuItems[i].MNU_INGREDIENTI, this.m_ArrayRndMenuItems[i].MNU_PREZZO, this.m_ArrayRndMenuItems[i].MNU_FOTO);
						}
						break;
					case 2:
						this.m_ArrayRndMenuItems[i] = null;
						break;
				}
				if (this.m_ArrayRndMenuItems[i] != null)
				{
					this.m_nTotCalorie += this.m_ArrayRndMenuItems[i].MNU_CALORIE;
					this.m_nTotPrezzo += this.m_ArrayRndMenuItems[i].MNU_PREZZO;
				}
			}
			// The return value is not used; UpdateTotals reads only the flags this call sets.
			this.CheckFilter();
			this.menuSheet.RefreshData();
		}

		/// <summary>
		/// The dialog's result is not checked, and the summary is rebuilt from
		/// clsRandomMenuFilterParam in any case.
		/// </summary>
		private void filterParams_Click(object sender, EventArgs e)
		{
			frmMenuFilterParam frmMenuFilterParam = new frmMenuFilterParam();
			frmMenuFilterParam.ShowDialog();
			frmMenuFilterParam.Dispose();
			this.UpdateFilterDescription();
		}

		private void useFilter_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateFilterDescription();
		}

		/// <summary>
		/// Builds the filter summary from clsRandomMenuFilterParam. A limit of 0 is left out, and a
		/// minimum gets a different ending depending on whether a maximum is set. Each set flag
		/// adds its own text, and the label is greyed while the filter is off.
		/// </summary>
		private void UpdateFilterDescription()
		{
			string text;
			if (!this.chkTab5.Checked)
			{
				text = A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20245);
			}
			else
			{
				text = A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20266);
			}
			this.chkTab5.DisplayedText = text;
			this.lblTab5.ForeColor = (this.chkTab5.Checked ? Color.White : Color.DarkGray);
			this.lblTab5.Text = "";
			if (clsRandomMenuFilterParam.PREZZO_MIN != 0.0M)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20279) + clsRandomMenuFilterParam.PREZZO_MIN.ToString();
				if (clsRandomMenuFilterParam.PREZZO_MAX == 0.0M)
				{
					this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20304);
				}
				else
				{
					this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20309);
				}
			}
			if (clsRandomMenuFilterParam.PREZZO_MAX != 0.0M)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20316) + clsRandomMenuFilterParam.PREZZO_MAX.ToString() + A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20304);
			}
			if (clsRandomMenuFilterParam.CALORIE_MIN != 0)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20341) + clsRandomMenuFilterParam.CALORIE_MIN.ToString();
				if (clsRandomMenuFilterParam.CALORIE_MAX == 0)
				{
					this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20304);
				}
				else
				{
					this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20309);
				}
			}
			if (clsRandomMenuFilterParam.CALORIE_MAX != 0)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20368) + clsRandomMenuFilterParam.CALORIE_MAX.ToString() + A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20304);
			}
			if (clsRandomMenuFilterParam.FLG_NO_GLUTINE)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20395);
			}
			if (clsRandomMenuFilterParam.FLG_NO_ZUCCHERO)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20426);
			}
			if (clsRandomMenuFilterParam.FLG_VEGETARIANO)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20459);
			}
			if (clsRandomMenuFilterParam.FLG_AFRODISIACO)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20486);
			}
			if (clsRandomMenuFilterParam.FLG_ALCOLICO)
			{
				this.lblTab5.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20513);
			}
		}

		/// <summary>
		/// The pad control's deltas move the printed total's position on the sheet.
		/// </summary>
		private void totalPrice_MoveItem(object sender, MoveItemEventArgs e)
		{
			this.menuSheet.MoveTotPrice(e.m_DeltaX, e.m_DeltaY);
		}

		/// <summary>
		/// Whatever the box holds, whether typed or set by UpdateTotals, becomes the sheet's total
		/// text.
		/// </summary>
		private void totalText_TextChanged(object sender, EventArgs e)
		{
			this.menuSheet.TotPrezzo = this.txtTab3.Text;
		}

		private void close_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Called when the categories change. A successful rebinding resets every combo to its
		/// first row.
		/// </summary>
		public override void CategoryChanged()
		{
			this.InitComboBoxes();
		}

		/// <summary>
		/// Called when the background images change; reloads the selector's list.
		/// </summary>
		public override void BackgroundChanged()
		{
			this.GetImageIndex();
		}

		/// <summary>
		/// Scroll fires only for moves made by the user, so setting trkZoom.Value in
		/// menuSheet_ZoomChanged does not call back into the sheet.
		/// </summary>
		private void zoom_ValueChanged(object sender, EventArgs e)
		{
			this.menuSheet.ZoomIndex = this.trkZoom.Value;
		}

		/// <summary>
		/// Keeps the slider in step when the sheet changes its own zoom. The index must stay within
		/// the slider's range of 0 to 11.
		/// </summary>
		private void menuSheet_ZoomChanged(object sender, ZoomEventArgs e)
		{
			this.trkZoom.Value = e.m_ZoomIndex;
		}

		/// <summary>
		/// Entry 0 turns the currency symbol off, and any other entry shows its text as the symbol.
		/// The totals are refreshed so the total text uses the new choice.
		/// </summary>
		private void currency_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cboTab3.SelectedIndex == 0)
			{
				this.menuSheet.ShowValuta = false;
			}
			else
			{
				this.menuSheet.ShowValuta = true;
				this.menuSheet.ValutaSymbol = this.cboTab3.Text;
			}
			this.UpdateTotals();
		}
	
	}
}
