using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using BraraTra.Database;

using FirebirdSql.Data.FirebirdClient;

namespace BraraTra
{
	public partial class frmManagerMenuRandom : FrameDialog
	{
		private void frmManagerMenuRandom_Load(object sender, EventArgs e)
		{
			InitComboBoxes();

			// Array position equals the slot index used by InitVoce and the selection lists, so
			// the order here must follow the control numbering.
			m_ArrayVoces[0] = menuRndVoce_1;
			m_ArrayVoces[1] = menuRndVoce_2;
			m_ArrayVoces[2] = menuRndVoce_3;
			m_ArrayVoces[3] = menuRndVoce_4;
			m_ArrayVoces[4] = menuRndVoce_5;
			m_ArrayVoces[5] = menuRndVoce_6;
			m_ArrayVoces[6] = menuRndVoce_7;
			m_ArrayVoces[7] = menuRndVoce_8;
			m_ArrayVoces[8] = menuRndVoce_9;
			m_ArrayVoces[9] = menuRndVoce_10;

			m_ArrayCombo[0] = cmbRndMenu_1;
			m_ArrayCombo[1] = cmbRndMenu_2;
			m_ArrayCombo[2] = cmbRndMenu_3;
			m_ArrayCombo[3] = cmbRndMenu_4;
			m_ArrayCombo[4] = cmbRndMenu_5;
			m_ArrayCombo[5] = cmbRndMenu_6;
			m_ArrayCombo[6] = cmbRndMenu_7;
			m_ArrayCombo[7] = cmbRndMenu_8;
			m_ArrayCombo[8] = cmbRndMenu_9;
			m_ArrayCombo[9] = cmbRndMenu_10;

			for (int i = 0; i < MAX_MENU_AVAILABLE; i++)
			{
				m_ArrayRndMenuItems[i] = null;
				// Every slot list must exist before InitVoce runs, because states other than 0
				// call Clear() on it and a null entry would throw.
				m_ArraySelectedMenuItems[i] = new ArrayList();
			}

			InitVoce(0, menuRndVoce_1, cmbRndMenu_1, lblRndSelDesc_1, btnRndSelCmd_1);
			InitVoce(1, menuRndVoce_2, cmbRndMenu_2, lblRndSelDesc_2, btnRndSelCmd_2);
			InitVoce(2, menuRndVoce_3, cmbRndMenu_3, lblRndSelDesc_3, btnRndSelCmd_3);
			InitVoce(3, menuRndVoce_4, cmbRndMenu_4, lblRndSelDesc_4, btnRndSelCmd_4);
			InitVoce(4, menuRndVoce_5, cmbRndMenu_5, lblRndSelDesc_5, btnRndSelCmd_5);
			InitVoce(5, menuRndVoce_6, cmbRndMenu_6, lblRndSelDesc_6, btnRndSelCmd_6);
			InitVoce(6, menuRndVoce_7, cmbRndMenu_7, lblRndSelDesc_7, btnRndSelCmd_7);
			InitVoce(7, menuRndVoce_8, cmbRndMenu_8, lblRndSelDesc_8, btnRndSelCmd_8);
			InitVoce(8, menuRndVoce_9, cmbRndMenu_9, lblRndSelDesc_9, btnRndSelCmd_9);
			InitVoce(9, menuRndVoce_10, cmbRndMenu_10, lblRndSelDesc_10, btnRndSelCmd_10);

			// Slots 4 and 5 start in the fixed-dish state. InitVoce runs again after the state
			// changes because it only applies the state the button has when it is called.
			menuRndVoce_4.CurrentMultiState = 1;
			menuRndVoce_5.CurrentMultiState = 1;
			InitVoce(3, menuRndVoce_4, cmbRndMenu_4, lblRndSelDesc_4, btnRndSelCmd_4);
			InitVoce(4, menuRndVoce_5, cmbRndMenu_5, lblRndSelDesc_5, btnRndSelCmd_5);

			fmBraraTra.MenuLayoutData = m_MenuLayout;
			fmBraraTra.ShowBackImage = true;

			this.cbxMenuLayout.SelectedIndex = 0;

			// The assignment expression puts 40 in the up-down and passes the same value on. Value
			// is decimal, so it is cast to int. A value outside the control's Minimum/Maximum
			// would throw.
			fmBraraTra.LayoutRowsDistance
				= (int)(udnRowDistance.Value = 40);

			fmBraraTra.ImageInflateSize
				= (int)(udnImageSize.Value = 40);

			// Stays disabled until EnableFormatMenu is called after a dish is chosen or a slot is
			// switched off.
			cbxMenuFormat.Enabled = false;

			lblSelectedVoceMenuText.Font = fmBraraTra.MenuTextFont;
			lblSelectedVoceMenuText.ForeColor = fmBraraTra.MenuTextColor;

			lblSelectedVoceMenuSubText.Font = fmBraraTra.MenuSubTextFont;
			lblSelectedVoceMenuSubText.ForeColor = fmBraraTra.MenuSubTextColor;

			if (!this.DesignMode)
			{
				// SelectedText only writes into the edit box and need not select a list entry.
				cbxCurrency.SelectedText = clsGlobal.m_Culture.NumberFormat.CurrencySymbol;
			}

			// If the culture's symbol did not select an entry, the first currency is used so a
			// currency is always set.
			if (cbxCurrency.SelectedIndex == -1)
				cbxCurrency.SelectedIndex = 0;

			GetImageIndex();
			// Filter parameters are reset after the controls are set up, so the filter starts from
			// defaults each time the dialog opens.
			clsRandomMenuFilterParam.Reset();
			ResetFilter();
		}
		#region GESTIONE ELENCO MENU
		private void InitComboBoxes()
		{
			string strSelect = clsGlobal.m_DataAccess.GetLocaleQuery("qMnuLoadCategoryNames");

			dsCategory tble_falVocieInCategoria_1 = new dsCategory();
			dsCategory tble_falVocieInCategoria_2 = new dsCategory();
			dsCategory tble_falVocieInCategoria_3 = new dsCategory();
			dsCategory tble_falVocieInCategoria_4 = new dsCategory();
			dsCategory tble_falVocieInCategoria_5 = new dsCategory();
			dsCategory tble_falVocieInCategoria_6 = new dsCategory();
			dsCategory tble_falVocieInCategoria_7 = new dsCategory();
			dsCategory tble_falVocieInCategoria_8 = new dsCategory();
			dsCategory tble_falVocieInCategoria_9 = new dsCategory();
			dsCategory tble_falVocieInCategoria_10 = new dsCategory();
			// Any failure here is swallowed, including SelectedIndex = 0 on an empty category
			// table. That combo and all later ones stay unbound, and the dialog still opens.
			try
			{
				FbDataAdapter datAdpt = new FbDataAdapter(strSelect, clsGlobal.m_DataAccess.GetActiveConnection());
				// Each combo gets its own dataset filled by the same query. Combos bound to one
				// shared source share a CurrencyManager, so picking a category in one would move
				// all ten.
				int iCount_1 = datAdpt.Fill(tble_falVocieInCategoria_1.CATEGORY);
				int iCount_2 = datAdpt.Fill(tble_falVocieInCategoria_2.CATEGORY);
				int iCount_3 = datAdpt.Fill(tble_falVocieInCategoria_3.CATEGORY);
				int iCount_4 = datAdpt.Fill(tble_falVocieInCategoria_4.CATEGORY);
				int iCount_5 = datAdpt.Fill(tble_falVocieInCategoria_5.CATEGORY);
				int iCount_6 = datAdpt.Fill(tble_falVocieInCategoria_6.CATEGORY);
				int iCount_7 = datAdpt.Fill(tble_falVocieInCategoria_7.CATEGORY);
				int iCount_8 = datAdpt.Fill(tble_falVocieInCategoria_8.CATEGORY);
				int iCount_9 = datAdpt.Fill(tble_falVocieInCategoria_9.CATEGORY);
				int iCount_10 = datAdpt.Fill(tble_falVocieInCategoria_10.CATEGORY);
				datAdpt.Dispose();

				cmbRndMenu_1.DataSource = tble_falVocieInCategoria_1;
				cmbRndMenu_1.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_1.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_1.SelectedIndex = 0;

				cmbRndMenu_2.DataSource = tble_falVocieInCategoria_2;
				cmbRndMenu_2.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_2.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_2.SelectedIndex = 0;

				cmbRndMenu_3.DataSource = tble_falVocieInCategoria_3;
				cmbRndMenu_3.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_3.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_3.SelectedIndex = 0;

				cmbRndMenu_4.DataSource = tble_falVocieInCategoria_4;
				cmbRndMenu_4.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_4.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_4.SelectedIndex = 0;

				cmbRndMenu_5.DataSource = tble_falVocieInCategoria_5;
				cmbRndMenu_5.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_5.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_5.SelectedIndex = 0;

				cmbRndMenu_6.DataSource = tble_falVocieInCategoria_6;
				cmbRndMenu_6.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_6.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_6.SelectedIndex = 0;

				cmbRndMenu_7.DataSource = tble_falVocieInCategoria_7;
				cmbRndMenu_7.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_7.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_7.SelectedIndex = 0;

				cmbRndMenu_8.DataSource = tble_falVocieInCategoria_8;
				cmbRndMenu_8.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_8.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_8.SelectedIndex = 0;

				cmbRndMenu_9.DataSource = tble_falVocieInCategoria_9;
				cmbRndMenu_9.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_9.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_9.SelectedIndex = 0;

				cmbRndMenu_10.DataSource = tble_falVocieInCategoria_10;
				cmbRndMenu_10.DisplayMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.CO_DESCRIZIONE;
				cmbRndMenu_10.ValueMember = clsGlobal.m_DataAccess.m_TableCATEGORY_Fields.PK_CATEGORY;
				cmbRndMenu_10.SelectedIndex = 0;
			}
			catch (Exception)
			{ }

			System.GC.Collect();
		}
		private void btnVoceMenuRndSel_Click(object sender, EventArgs e)
		{
			// Only BitmapButtonState controls may use this handler. The button itself is passed to
			// InitVoce so its new state decides the mode. A name that matches no case does
			// nothing.
			zaldaRex.BitmapButtonState senderToolStripButton = (zaldaRex.BitmapButtonState)sender;

			switch (senderToolStripButton.Name)
			{
				case "btnRndSelCmd_1":
					InitVoce(0, senderToolStripButton, cmbRndMenu_1, lblRndSelDesc_1, btnRndSelCmd_1);
					break;
				case "btnRndSelCmd_2":
					InitVoce(1, senderToolStripButton, cmbRndMenu_2, lblRndSelDesc_2, btnRndSelCmd_2);
					break;
				case "btnRndSelCmd_3":
					InitVoce(2, senderToolStripButton, cmbRndMenu_3, lblRndSelDesc_3, btnRndSelCmd_3);
					break;
				case "btnRndSelCmd_4":
					InitVoce(3, senderToolStripButton, cmbRndMenu_4, lblRndSelDesc_4, btnRndSelCmd_4);
					break;
				case "btnRndSelCmd_5":
					InitVoce(4, senderToolStripButton, cmbRndMenu_5, lblRndSelDesc_5, btnRndSelCmd_5);
					break;
				case "btnRndSelCmd_6":
					InitVoce(5, senderToolStripButton, cmbRndMenu_6, lblRndSelDesc_6, btnRndSelCmd_6);
					break;
				case "btnRndSelCmd_7":
					InitVoce(6, senderToolStripButton, cmbRndMenu_7, lblRndSelDesc_7, btnRndSelCmd_7);
					break;
				case "btnRndSelCmd_8":
					InitVoce(7, senderToolStripButton, cmbRndMenu_8, lblRndSelDesc_8, btnRndSelCmd_8);
					break;
				case "btnRndSelCmd_9":
					InitVoce(8, senderToolStripButton, cmbRndMenu_9, lblRndSelDesc_9, btnRndSelCmd_9);
					break;
				case "btnRndSelCmd_10":
					InitVoce(9, senderToolStripButton, cmbRndMenu_10, lblRndSelDesc_10, btnRndSelCmd_10);
					break;
			}
		}
		private void btnSelectMenuVoce_Click(object sender, EventArgs e)
		{

			frmSelectVoceMenu selVoceMenu = new frmSelectVoceMenu();
			if (selVoceMenu.ShowDialog() == DialogResult.OK)
			{
				int index = 0;
				switch (((Button)sender).Name)
				{
					case "btnRndMenu_1":
						lblRndSelDesc_1.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 0;
						break;
					case "btnRndMenu_2":
						lblRndSelDesc_2.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 1;
						break;
					case "btnRndMenu_3":
						lblRndSelDesc_3.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 2;
						break;
					case "btnRndMenu_4":
						lblRndSelDesc_4.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 3;
						break;
					case "btnRndMenu_5":
						lblRndSelDesc_5.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 4;
						break;
					case "btnRndMenu_6":
						lblRndSelDesc_6.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 5;
						break;
					case "btnRndMenu_7":
						lblRndSelDesc_7.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 6;
						break;
					case "btnRndMenu_8":
						lblRndSelDesc_8.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 7;
						break;
					case "btnRndMenu_9":
						lblRndSelDesc_9.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 8;
						break;
					case "btnRndMenu_10":
						lblRndSelDesc_10.Text = selVoceMenu.SelectedMenuItem.MNU_DESCRIZIONE;
						index = 9;
						break;
				}

				// A slot holds at most one fixed dish, so the list is emptied before the new pick
				// is added.
				m_ArraySelectedMenuItems[index].Clear();

				int i = m_ArraySelectedMenuItems[index].Add(selVoceMenu.SelectedMenuItem);

				EnableFormatMenu();
				RefreshBraraTraImage();
			}

			selVoceMenu.Dispose();
		}
		/// <summary>
		/// Applies slot _index's mode from the button's CurrentMultiState. 0 means a category is
		/// picked from the combo. 1 means one fixed dish is chosen through _Button and shown in
		/// _Label. Any other value leaves the slot with neither. States other than 0 drop both the
		/// fixed dish and any random item for the slot.
		/// </summary>
		private void InitVoce(int _index, zaldaRex.BitmapButtonState _senderToolStripButton, ComboBoxEx _cmbCombo, Label _Label, Button _Button)
		{

			//Gestisce il tipo di visualizzazione
			if (_senderToolStripButton.CurrentMultiState == 0)
			{
				_Label.Text = string.Empty;
				_Label.Visible = false;
				_cmbCombo.Visible = true;

				_Button.Enabled = false;

				// The combo can be empty when category loading failed, and then selecting index 0
				// throws.
				try { _cmbCombo.SelectedIndex = 0; }
				catch { }
			}
			else if (_senderToolStripButton.CurrentMultiState == 1)
			{
				_Label.Text = string.Empty;
				_Label.Visible = true;
				_cmbCombo.Visible = false;

				_Button.Enabled = true;

				// Clears the category so a hidden combo keeps no selection for this slot.
				_cmbCombo.SelectedIndex = -1;

				//Clear Selected Menu
				m_ArraySelectedMenuItems[_index].Clear();
				m_ArrayRndMenuItems[_index] = null;
			}
			else
			{
				_Label.Text = string.Empty;
				_Label.Visible = true;
				_cmbCombo.Visible = false;

				_Button.Enabled = false;

				_cmbCombo.SelectedIndex = -1;

				//Clear Selected Menu
				m_ArraySelectedMenuItems[_index].Clear();
				m_ArrayRndMenuItems[_index] = null;

				// Only this state refreshes the format menu, since removing a slot can change what
				// formats are allowed.
				EnableFormatMenu();
			}
		}

		#endregion

		#region GESTIONE FORMATO MENU (immagine di sfondo etc...)

		private void cbxMenuFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableMenuPreview();
			RefreshBraraTraImage();
		}
		private void btnMenuTextFont_Click(object sender, EventArgs e)
		{
			FontDialog fDialog = new FontDialog();

			fDialog.ShowColor = true;
			fDialog.ShowEffects = true;
			fDialog.Color = fmBraraTra.MenuTextColor;

			// A null font would leave the dialog on its default font instead of the current one.
			if (fmBraraTra.MenuTextFont != null)
				fDialog.Font = fmBraraTra.MenuTextFont;

			// Font and colour change only on OK, and Cancel keeps the previous values. The preview
			// label is updated here too so it matches the menu text.
			if (fDialog.ShowDialog() == DialogResult.OK)
			{
				fmBraraTra.MenuTextFont = fDialog.Font;
				fmBraraTra.MenuTextColor = fDialog.Color;

				lblSelectedVoceMenuText.Font = fmBraraTra.MenuTextFont;
				lblSelectedVoceMenuText.ForeColor = fmBraraTra.MenuTextColor;
			}

			fDialog = null;
		}
		private void btnMenuTextSubFont_Click(object sender, EventArgs e)
		{
			FontDialog fDialog = new FontDialog();

			fDialog.ShowColor = true;
			fDialog.ShowEffects = true;
			fDialog.Color = fmBraraTra.MenuSubTextColor;

			if (fmBraraTra.MenuSubTextFont != null)
				fDialog.Font = fmBraraTra.MenuSubTextFont;

			// Same rule as for the main text, applied to the sub-text font and colour.
			if (fDialog.ShowDialog() == DialogResult.OK)
			{
				fmBraraTra.MenuSubTextFont = fDialog.Font;
				fmBraraTra.MenuSubTextColor = fDialog.Color;

				lblSelectedVoceMenuSubText.Font = fmBraraTra.MenuSubTextFont;
				lblSelectedVoceMenuSubText.ForeColor = fmBraraTra.MenuSubTextColor;
			}

			fDialog = null;
		}

		private void GetImageIndex()
		{
			// The list is filled first, then handed to the combo, so the combo sees the loaded
			// images.
			clsBACK_IMAGES.GetImageList(m_BackgroundImages);
			cbxMenuBackImage.ImagesList = m_BackgroundImages;
		}
		#endregion
	}
}
