using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;


namespace BraraTra
{
	public partial class frmManagerMenuRandom : FrameDialog
	{
		private const int m_iTableCount = 10;
        /// <summary>
        /// The three first-level tap codes must stay distinct. Each one names one behavior offered
        /// by the rb_L1Restriction radio buttons.
        /// </summary>
        private const int m_iL1ClickNoAction = 0;
        private const int m_iL1ClickCartDetails = 1;
        private const int m_iL1ClickMultipleItemSelection = 2;
				
		private System.ComponentModel.IContainer components;
		
		#region Fields
		private zaldaRex.miravelGroup grp_SelectedCatogries;
		private zaldaRex.miravelGroup grp_Selected;
		private zaldaRex.BitmapButtonState btn_Cat_01;
		private zaldaRex.BitmapButtonState btn_Cat_02;
		private zaldaRex.BitmapButtonState btn_Cat_03;
		private zaldaRex.BitmapButtonState btn_Cat_04;
		private zaldaRex.BitmapButtonState btn_Cat_05;
		private zaldaRex.BitmapButtonState btn_Cat_06;
		private zaldaRex.BitmapButtonState btn_Cat_07;
		private zaldaRex.BitmapButtonState btn_Cat_08;
		private zaldaRex.BitmapButtonState btn_Cat_09;
		private zaldaRex.BitmapButtonState btn_Cat_10;
		private zaldaRex.miravelGroup grp_Options;
		private System.Windows.Forms.Button btnl1Item01;
		private ComboBoxEx cbl1Item02;
		private ComboBoxEx cbl1Item01;
		private ComboBoxEx cbl1Item03;
		private ComboBoxEx cbl1Item04;
		private System.Windows.Forms.Button btnl2Item01;
		private System.Windows.Forms.Button btnl3Item01;
		private System.Windows.Forms.Button btnl5Item01;
		private ComboBoxEx cbl2Item02;
		private ComboBoxEx cbl2Item01;
		private ComboBoxEx cbl2Item03;
		private ComboBoxEx cbl2Item04;
		private ComboBoxEx cbl2Item05;
		private ComboBoxEx cbl2Item06;
		private System.Windows.Forms.Button btnl3Item02;
		private System.Windows.Forms.Button btnl3Item03;
		private System.Windows.Forms.Button btnl4Item01;
		private System.Windows.Forms.Button btnl4Item02;
		private System.Windows.Forms.Button btnl5Item02;
		private System.Windows.Forms.Button btnl5Item03;
		private MenuSheet sht_publish;
		private System.Windows.Forms.Button btn_Clear;
		private System.Windows.Forms.Label lblAddFinished;
		private System.Windows.Forms.TrackBar trkMenuItemHeight;
		private System.Windows.Forms.Label lblSpace;
		private System.Windows.Forms.TrackBar trkMenuItemSpace;
		private System.Windows.Forms.Button btnRoundsLeft;
		private System.Windows.Forms.Button btnRoundsRight;
		private System.Windows.Forms.ComboBox cbo_Fonts;
		private zaldaRex.miravelImageSelector cImageSelectorMainPad;
		private System.Windows.Forms.Label lblMainPadHeight;
		private System.Windows.Forms.Label lblMainPadWidth;
		private System.Windows.Forms.TrackBar trkCellAndMainPadWidth;
		private System.Windows.Forms.TrackBar trkPadItemSpace;
		private System.Windows.Forms.TrackBar trkCellAndPadHeitht;
		private System.Windows.Forms.Label lblMenuItemSpace;
		private System.Windows.Forms.Label lblCellWidth;
		private System.Windows.Forms.GroupBox grb_NextLevelsHight;
		private System.Windows.Forms.TrackBar trkNextLevelHeight;
		private System.Windows.Forms.Label lblNextLevelHeight;
		private System.Windows.Forms.GroupBox grb_Level1Restriction;
		private System.Windows.Forms.RadioButton rb_L1Restriction_CartDetails;
		private System.Windows.Forms.RadioButton rb_L1Restriction_NoAction;
		private System.Windows.Forms.RadioButton rb_L1Restriction_MultiOrder;
		private System.Windows.Forms.GroupBox grb_CartPad;
		private System.Windows.Forms.TrackBar trkCartFontSize;
		private System.Windows.Forms.Button btnCartFontColor;
		private System.Windows.Forms.GroupBox grb_ShowHidden;
		private zaldaRex.miravelCheckBox chk_ShowCoverCells;
		private zaldaRex.miravelCheckBox chk_ShowAdditionalCells;
		private zaldaRex.miravelCheckBox chk_ShowMainPad;
		private System.Windows.Forms.ProgressBar prg_NoOfItemCreated;
		private System.Windows.Forms.Label lbl_item0;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbl_item0width;
		private System.Windows.Forms.Label lbl_coverwidth;
		private System.Windows.Forms.Label lbl_item1width;
		private System.Windows.Forms.Label lbl_item3width;
		private System.Windows.Forms.Label lbl_item4height;
		private System.Windows.Forms.Label lbl_item4width;
		private System.Windows.Forms.Label lblAddText;
		private System.Windows.Forms.Label lblAddGroup;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btn_ImportMenuItems;
		private System.Windows.Forms.Label lblDelete;
		private zaldaRex.miravelCheckBox chk_ShowMenuItems;
		private System.Windows.Forms.GroupBox grb_MenuItems;
		private System.Windows.Forms.GroupBox grb_MinimalUnitPadRestriction;
		private System.Windows.Forms.Label lblMinUnitValue;
		private System.Windows.Forms.Label lblMinUnit;
		private zaldaRex.miravelCheckBox chk_MinUnitRestriction;
		private System.Windows.Forms.Label lblPadDetails;
		private zaldaRex.miravelCheckBox chk_ShowPadDetails;
		private System.Windows.Forms.TextBox txtMinUnitValue;
		private zaldaRex.miravelPadControl pad_MenuDetails;
		private System.Windows.Forms.Button btnMenuItemsFontSelect;
		private System.Windows.Forms.Label lblMenuWidthMein;
		private System.Windows.Forms.TrackBar tk_MI_W_MainHeight;
		private System.Windows.Forms.TrackBar tk_MI_H_MainWidth;
		private System.Windows.Forms.Label lblMenuItemMargin;
		private System.Windows.Forms.Label lblMenuItemHeight;
		private System.Windows.Forms.ComboBox cb_MenuItemsBorders;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_Colors;
		private System.Windows.Forms.TabPage tabPage_General;
		private System.Windows.Forms.TabPage tabPage_Positioning;
		private System.Windows.Forms.TabPage tabPage_MenuItems;
		private System.Windows.Forms.TabPage tabPage_Display;
		#endregion
			
		/// <summary>
		/// This indexes the per-category arrays, so its valid range is 0 to m_iTableCount - 1.
		/// </summary>
		private int m_iTableIndex = 0;
		private decimal m_nFrameScale;
		private MenuLayoutData m_cMenuLayoutData = new MenuLayoutData();
		private ArrayList m_cSpinL1Items = new ArrayList();

		/// <summary>
		/// These four arrays have one slot per category button, btn_Cat_01 to btn_Cat_10. Their
		/// length of 10 must stay equal to m_iTableCount.
		/// </summary>
		private zaldaRex.BitmapButtonState[] m_pBtnCategories = new zaldaRex.BitmapButtonState[10];
		private ComboBoxEx[] m_pCBL1 = new ComboBoxEx[10];
		private clsMENUITEM[] m_pData = new clsMENUITEM[10];
		/// <summary>
		/// Creating the array does not create the lists. Each element stays null until it is
		/// assigned, and so does each m_pData entry.
		/// </summary>
		private ArrayList[] m_pDataL2L5 = new ArrayList[10];
		private bool m_bStarted = true;
		private bool m_bOkPress = true;

		
		public frmManagerMenuRandom()
		{
			// The UI culture is set before InitializeComponent because the designer code looks up
			// localized resources through the current UI culture. This changes the culture for the
			// whole calling thread, not just this form.
			System.Threading.Thread.CurrentThread.CurrentUICulture = clsGlobal.m_Culture;
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			// A form can only be placed inside another control's Controls collection when TopLevel
			// is false. Otherwise adding it throws, so this must stay false for the embedded,
			// docked use.
			TopLevel = false;
			
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			// Managed members are released only on an explicit dispose. On the finalizer path they
			// may already have been finalized.
			if (disposing)
			{
				// components holds designer-created non-control components, which the Controls
				// collection does not dispose.
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// The base call runs on both paths, so the form's own window and controls are always
			// released.
			base.Dispose(disposing);
		}
	}
}
