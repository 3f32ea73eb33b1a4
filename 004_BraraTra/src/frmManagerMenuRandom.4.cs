namespace BraraTra
{
    using zaldaRex;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class frmManagerMenuRandom : FrameDialog
    {
        private void titleFont_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.ShowColor = true;
            fontDialog.ShowEffects = true;
            fontDialog.Color = this.c678f6917ca9d14d9f107a355c1da7b32.MenuTitleColor;
            // The current font is passed in only when one is set. The colour is always passed.
            if (this.c678f6917ca9d14d9f107a355c1da7b32.MenuTitleFont != null)
            {
                fontDialog.Font = this.c678f6917ca9d14d9f107a355c1da7b32.MenuTitleFont;
            }
            // On cancel both the font and the colour stay unchanged.
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                this.c678f6917ca9d14d9f107a355c1da7b32.MenuTitleFont = fontDialog.Font;
                this.c678f6917ca9d14d9f107a355c1da7b32.MenuTitleColor = fontDialog.Color;
            }
            fontDialog = null;
        }

        private void dashStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is cast straight to the enum, so the combo entries must stay in the
            // same order as the enum values.
            this.c678f6917ca9d14d9f107a355c1da7b32.MenuTratteggio = (MenuSheet.MenuTratteggioType)this.cbbcbea26fdf516133c26a1e1b814b870.SelectedIndex;
        }

        private void backImage_ImageSelected(object sender, ImageSelectedEventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.MenuBackImage = e._Image;
        }

        private void marginRight_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.LayoutSheetMarginRight = this.cd0d2d128bad375cd10c9b9629b1e1733.Value;
        }

        private void marginTop_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.LayoutSheetMarginTop = this.c7d0d7650fde87e78786241ba4ae61395.Value;
        }

        private void marginLeft_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.LayoutSheetMarginLeft = this.cbb024dce304632d80fec8c9d31d06193.Value;
        }

        private void marginBottom_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.LayoutSheetMarginBottom = this.c313b8f8cc8b5645c04500ea13bc0e6ce.Value;
        }

        private void rowsDistance_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.LayoutRowsDistance = this.ca4e270cdc4da5786d4351ce452a95f83.Value;
        }

        private void colsDistance_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.LayoutColsDistance = this.c0a84defff7f8c03c14d00c3e440a5bcb.Value;
        }

        private void paperMargins_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.LayoutPaperMargins = this.c1a2b4dbaed3c947969da8d942e1554c2.Value;
        }

        private void singleSheet_Click(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.MenuLayout = MenuSheet.MenuLayoutType.SingleSheet;
            // Column spacing applies only to multi-sheet layouts, so its control is disabled for
            // the single sheet.
            this.c0a84defff7f8c03c14d00c3e440a5bcb.Enabled = false;
        }

        private void fourSheets_Click(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.MenuLayout = MenuSheet.MenuLayoutType.FourSheets;
            this.c0a84defff7f8c03c14d00c3e440a5bcb.Enabled = true;
        }

        private void sixSheets_Click(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.MenuLayout = MenuSheet.MenuLayoutType.SixSheets;
            this.c0a84defff7f8c03c14d00c3e440a5bcb.Enabled = true;
        }

        private void showImage_CheckedChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.ImageShow = this.c6208afac16ecede7bf76f57772945003.Checked;
        }

        private void showIngredients_CheckedChanged(object sender, EventArgs e)
        {
            if (this.c96591d61003b2e5c034576b4d8dfcc2d.Checked)
            {
                this.c678f6917ca9d14d9f107a355c1da7b32.MenuSubTextType = MenuSheet.eMenuSubTextType.Ingredients;
            }
            else
            {
                this.c678f6917ca9d14d9f107a355c1da7b32.MenuSubTextType = MenuSheet.eMenuSubTextType.None;
            }
        }

        private void showBackImage_CheckedChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.ShowBackImage = this.c4ce5e7b9a2a5973bf33677a92d5d7609.Checked;
        }

        private void showPrice_CheckedChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.ShowPrice = this.c7ca0a78810e6f703022f28db6adb8624.Checked;
        }

        private void showTotal_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the total on recomputes its text at once. Switching it off blanks the text
            // and disables editing it.
            if (this.cda924d63ea7602b4cb749d04c1b35330.Checked)
            {
                this.UpdateTotals();
            }
            else
            {
                this.c6ee46859a8689f0b69d9fb958eda91e7.Text = "";
            }
            this.c6ee46859a8689f0b69d9fb958eda91e7.Enabled = this.cda924d63ea7602b4cb749d04c1b35330.Checked;
            // Setting the flag last means the sheet already has the updated total text when it
            // starts showing it.
            this.c678f6917ca9d14d9f107a355c1da7b32.ShowTotale = this.cda924d63ea7602b4cb749d04c1b35330.Checked;
        }

        private void imageSize_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.ImageInflateSize = this.c3aa0e59709f2bf870cfb227b82d88d38.Value;
        }

        private void print_Click(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.Print();
        }

        /// <summary>
        /// Returns null when the category has no items. Any other result is a uniformly random item
        /// from the category list.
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
        /// Expects the flags from CheckFilter to be current. Green means the total is within the
        /// limit, red means it is outside.
        /// </summary>
        private void UpdateTotals()
        {
            if (this.cca0f9e7f62e14e88756b15d9bdee55bc)
            {
                this.cb2d597c26bfb65d15a5612b1837fe59f.ForeColor = Color.LimeGreen;
            }
            else
            {
                this.cb2d597c26bfb65d15a5612b1837fe59f.ForeColor = Color.Red;
            }
            if (this.cb8a2cebceccc40fdc8833378d6915801)
            {
                this.c4ebfc489b2ec11bb688e463cd1e8b090.ForeColor = Color.LimeGreen;
            }
            else
            {
                this.c4ebfc489b2ec11bb688e463cd1e8b090.ForeColor = Color.Red;
            }
            // The calorie total is raw and the price total is formatted, then it feeds the
            // total-price line through totalText_TextChanged.
            this.cb2d597c26bfb65d15a5612b1837fe59f.Text = this.c97589badc0529464b35836bcc82b73e3.ToString();
            this.c4ebfc489b2ec11bb688e463cd1e8b090.Text = A.c7a3929edcf9253c64523fc65413eeae1.c95b93d30b92413463bdb9d626eba706b(this.c9c011cecf386df4a3583915cffdd30f9);
            if (this.c7ca0a78810e6f703022f28db6adb8624.Checked)
            {
                // Currency index 0 stands for no symbol. Any other entry puts the chosen text in
                // front of the format string.
                if (this.c89c3c3bb537e7b3a23d68f99199a625b.SelectedIndex == 0)
                {
                    this.c6ee46859a8689f0b69d9fb958eda91e7.Text = string.Format(A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20229), A.c7a3929edcf9253c64523fc65413eeae1.c95b93d30b92413463bdb9d626eba706b(this.c9c011cecf386df4a3583915cffdd30f9));
                }
                else
                {
                    this.c6ee46859a8689f0b69d9fb958eda91e7.Text = string.Format(this.c89c3c3bb537e7b3a23d68f99199a625b.Text + A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20236), A.c7a3929edcf9253c64523fc65413eeae1.c95b93d30b92413463bdb9d626eba706b(this.c9c011cecf386df4a3583915cffdd30f9));
                }
            }
            else
            {
                // With prices hidden the total line is blanked, and the blank text also reaches
                // the sheet.
                this.c6ee46859a8689f0b69d9fb958eda91e7.Text = "";
            }
        }

        /// <summary>
        /// Sets one flag for calories and one for price so each total can be coloured on its own.
        /// Returns true only when both are within limits.
        /// </summary>
        private bool CheckFilter()
        {
            this.cca0f9e7f62e14e88756b15d9bdee55bc = true;
            this.cb8a2cebceccc40fdc8833378d6915801 = true;
            // With the filter off both flags stay true, so every draw is accepted at once and both
            // totals show green.
            if (!this.c51cb9706a050c46be81ea1f6ec16d288.Checked)
            {
                return true;
            }
            // A bound of zero means no limit. Example: minimum 0, maximum 800 and a total of 950
            // fails only the maximum check.
            if (clsRandomMenuFilterParam.CALORIE_MIN != 0 && this.c97589badc0529464b35836bcc82b73e3 < clsRandomMenuFilterParam.CALORIE_MIN)
            {
                this.cca0f9e7f62e14e88756b15d9bdee55bc = false;
            }
            if (clsRandomMenuFilterParam.CALORIE_MAX != 0 && this.c97589badc0529464b35836bcc82b73e3 > clsRandomMenuFilterParam.CALORIE_MAX)
            {
                this.cca0f9e7f62e14e88756b15d9bdee55bc = false;
            }
            if (clsRandomMenuFilterParam.PREZZO_MIN != 0.0M && this.c9c011cecf386df4a3583915cffdd30f9 < clsRandomMenuFilterParam.PREZZO_MIN)
            {
                this.cb8a2cebceccc40fdc8833378d6915801 = false;
            }
            if (clsRandomMenuFilterParam.PREZZO_MAX != 0.0M && this.c9c011cecf386df4a3583915cffdd30f9 > clsRandomMenuFilterParam.PREZZO_MAX)
            {
                this.cb8a2cebceccc40fdc8833378d6915801 = false;
            }
            return this.cb8a2cebceccc40fdc8833378d6915801 && this.cca0f9e7f62e14e88756b15d9bdee55bc;
        }

        private void GenerateRandomMenu()
        {
            // One generator serves every draw in the retry loop below, so successive attempts get
            // different picks instead of repeating a draw made from the same time-based seed.
            Random random = new Random();
            int num2 = 5000;
            // The sheet list is emptied first and refilled only after the loop, so the sheet never
            // shows an attempt that is still being tested.
            this.cfc0c1b48b9e33996dcc1363787ea7ffb.ResetList();
            // Each of the 10 category slots has a three-state selector. State 0 reloads the
            // candidate list, state 1 pins the slot to the first item of its list, and state 2
            // empties the slot.
            for (int i = 0; i < 10; i++)
            {
                switch (this.c4318a8f5317a2adc9f327fb3cdbad6de[i].CurrentMultiState)
                {
                    case 0:
                        this.c77815db0dbb408ece780c8b492d99670[i].Clear();
                        // The candidate list honours the filter checkbox, so the flag-based
                        // criteria can already narrow the items before any totals are checked.
                        clsMENUITEM.GetListByCategoryAndCriterio(this.c77815db0dbb408ece780c8b492d99670[i], (string)this.c970a74e6244244742cd73eb2a95c776a[i].SelectedValue, this.c51cb9706a050c46be81ea1f6ec16d288.Checked);
                        break;
                    case 1:
                        // A pinned slot takes the first item of whatever list was last loaded for
                        // it, not the item drawn last time. An empty list leaves the previous pick
                        // in place.
                        if (this.c77815db0dbb408ece780c8b492d99670[i].Count > 0)
                        {
                            this.c2b8683013389d260020823779a6b3d79[i] = (clsMENUITEM)this.c77815db0dbb408ece780c8b492d99670[i][0];
                        }
                        break;
                    case 2:
                        this.c77815db0dbb408ece780c8b492d99670[i].Clear();
                        this.c2b8683013389d260020823779a6b3d79[i] = null;
                        break;
                }
            }
            // Attempts are capped at num2. When no combination meets the limits, the last attempt
            // is kept and shown with red totals.
            int num3 = 0;
            this.c2b010cd9312589d958623092669ecdc3.Value = 0;
            this.c2b010cd9312589d958623092669ecdc3.Maximum = num2;
            this.c2b010cd9312589d958623092669ecdc3.Visible = true;
            while (true)
            {
                // Totals and both flags restart on every attempt, because CheckFilter and
                // UpdateTotals read them after the loop.
                this.c97589badc0529464b35836bcc82b73e3 = 0;
                this.c9c011cecf386df4a3583915cffdd30f9 = 0.0M;
                this.cca0f9e7f62e14e88756b15d9bdee55bc = true;
                this.cb8a2cebceccc40fdc8833378d6915801 = true;
                for (int j = 0; j < 10; j++)
                {
                    // Only state-0 slots are redrawn. Pinned slots keep their item but still count
                    // toward the totals below.
                    if (this.c4318a8f5317a2adc9f327fb3cdbad6de[j].CurrentMultiState == 0)
                    {
                        if (this.c77815db0dbb408ece780c8b492d99670[j].Count > 0)
                        {
                            this.c2b8683013389d260020823779a6b3d79[j] = (clsMENUITEM)this.c77815db0dbb408ece780c8b492d99670[j][random.Next(0, this.c77815db0dbb408ece780c8b492d99670[j].Count)];
                        }
                        else
                        {
                            // A category with no matching item leaves its slot empty rather than
                            // stopping the draw.
                            this.c2b8683013389d260020823779a6b3d79[j] = null;
                        }
                    }
                    if (this.c2b8683013389d260020823779a6b3d79[j] != null)
                    {
                        this.c97589badc0529464b35836bcc82b73e3 += this.c2b8683013389d260020823779a6b3d79[j].MNU_CALORIE;
                        this.c9c011cecf386df4a3583915cffdd30f9 += this.c2b8683013389d260020823779a6b3d79[j].MNU_PREZZO;
                    }
                }
                if (this.CheckFilter())
                {
                    break;
                }
                num3++;
                // Example: with num2 = 5000 the loop ends after at most 5000 attempts, and the
                // progress bar is raised at most 4999 times.
                if (num3 >= num2)
                {
                    break;
                }
                // Any exception from the progress bar is swallowed so a display problem never
                // stops the search.
                try
                {
                    this.c2b010cd9312589d958623092669ecdc3.Value++;
                }
                catch
                {
                }
                // Lets the form repaint the progress bar and process input during a long search.
                Application.DoEvents();
            }
            for (int k = 0; k < 10; k++)
            {
                if (this.c2b8683013389d260020823779a6b3d79[k] != null)
                {
                    this.cfc0c1b48b9e33996dcc1363787ea7ffb.AddMenuListItem(this.c2b8683013389d260020823779a6b3d79[k].MNU_DESCRIZIONE, this.c2b8683013389d260020823779a6b3d79[k].MNU_INGREDIENTI, this.c2b8683013389d260020823779a6b3d79[k].MNU_PREZZO, this.c2b8683013389d260020823779a6b3d79[k].MNU_FOTO);
                }
            }
            // The bar is hidden again only after the sheet list has been rebuilt from the final
            // picks.
            this.c2b010cd9312589d958623092669ecdc3.Visible = false;
            this.c678f6917ca9d14d9f107a355c1da7b32.RefreshData();
        }

        /// <summary>
        /// Rebuilds the sheet from the current picks without drawing again. Pinned slots are
        /// re-read and excluded slots are cleared.
        /// </summary>
        private void RefreshMenu()
        {
            this.cfc0c1b48b9e33996dcc1363787ea7ffb.ResetList();
            this.c97589badc0529464b35836bcc82b73e3 = 0;
            this.c9c011cecf386df4a3583915cffdd30f9 = 0.0M;
            this.cca0f9e7f62e14e88756b15d9bdee55bc = true;
            this.cb8a2cebceccc40fdc8833378d6915801 = true;
            for (int i = 0; i < 10; i++)
            {
                switch (this.c4318a8f5317a2adc9f327fb3cdbad6de[i].CurrentMultiState)
                {
                    case 0:
                        if (this.c2b8683013389d260020823779a6b3d79[i] != null)
                        {
                            this.cfc0c1b48b9e33996dcc1363787ea7ffb.AddMenuListItem(this.c2b8683013389d260020823779a6b3d79[i].MNU_DESCRIZIONE, this.c2b8683013389d260020823779a6b3d79[i].MNU_INGREDIENTI, this.c2b8683013389d260020823779a6b3d79[i].MNU_PREZZO, this.c2b8683013389d260020823779a6b3d79[i].MNU_FOTO);
                        }
                        break;
                    case 1:
                        if (this.c77815db0dbb408ece780c8b492d99670[i].Count > 0)
                        {
                            this.c2b8683013389d260020823779a6b3d79[i] = (clsMENUITEM)this.c77815db0dbb408ece780c8b492d99670[i][0];
                            this.cfc0c1b48b9e33996dcc1363787ea7ffb.AddMenuListItem(this.c2b8683013389d260020823779a6b3d79[i].MNU_DESCRIZIONE, this.c2b8683013389d260020823779a6b3d79[i].MNU_INGREDIENTI, this.c2b8683013389d260020823779a6b3d79[i].MNU_PREZZO, this.c2b8683013389d260020823779a6b3d79[i].MNU_FOTO);
                        }
                        break;
                    case 2:
                        this.c2b8683013389d260020823779a6b3d79[i] = null;
                        break;
                }
                if (this.c2b8683013389d260020823779a6b3d79[i] != null)
                {
                    this.c97589badc0529464b35836bcc82b73e3 += this.c2b8683013389d260020823779a6b3d79[i].MNU_CALORIE;
                    this.c9c011cecf386df4a3583915cffdd30f9 += this.c2b8683013389d260020823779a6b3d79[i].MNU_PREZZO;
                }
            }
            // The return value is ignored. The call only refreshes the two flags that colour the
            // totals.
            this.CheckFilter();
            this.c678f6917ca9d14d9f107a355c1da7b32.RefreshData();
        }

        private void filterParams_Click(object sender, EventArgs e)
        {
            frmMenuFilterParam frmMenuFilterParam = new frmMenuFilterParam();
            // The dialog edits the static clsRandomMenuFilterParam values, so the description is
            // rebuilt only after it closes. It is disposed explicitly because ShowDialog does not
            // dispose it.
            frmMenuFilterParam.ShowDialog();
            frmMenuFilterParam.Dispose();
            this.UpdateFilterDescription();
        }

        private void useFilter_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateFilterDescription();
        }

        /// <summary>
        /// Lists only the bounds that are set, since zero means unset. After a minimum, the joining
        /// text depends on whether a maximum follows.
        /// </summary>
        private void UpdateFilterDescription()
        {
            miravelCheckBox checkBox = this.c51cb9706a050c46be81ea1f6ec16d288;
            string text;
            if (!this.c51cb9706a050c46be81ea1f6ec16d288.Checked)
            {
                text = A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20245);
            }
            else
            {
                text = A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20266);
            }
            checkBox.DisplayedText = text;
            // The description stays visible but grey while the filter is off, so the stored limits
            // remain readable.
            this.c704dcf8be7c48423f53e5734b7a39a38.ForeColor = (this.c51cb9706a050c46be81ea1f6ec16d288.Checked ? Color.White : Color.DarkGray);
            this.c704dcf8be7c48423f53e5734b7a39a38.Text = "";
            if (clsRandomMenuFilterParam.PREZZO_MIN != 0.0M)
            {
                Label label = this.c704dcf8be7c48423f53e5734b7a39a38;
                label.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20279) + clsRandomMenuFilterParam.PREZZO_MIN.ToString();
                if (clsRandomMenuFilterParam.PREZZO_MAX == 0.0M)
                {
                    this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20304);
                }
                else
                {
                    this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20309);
                }
            }
            if (clsRandomMenuFilterParam.PREZZO_MAX != 0.0M)
            {
                Label label = this.c704dcf8be7c48423f53e5734b7a39a38;
                label.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20316) + clsRandomMenuFilterParam.PREZZO_MAX.ToString() + A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20304);
            }
            if (clsRandomMenuFilterParam.CALORIE_MIN != 0)
            {
                Label label = this.c704dcf8be7c48423f53e5734b7a39a38;
                label.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20341) + clsRandomMenuFilterParam.CALORIE_MIN.ToString();
                if (clsRandomMenuFilterParam.CALORIE_MAX == 0)
                {
                    this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20304);
                }
                else
                {
                    this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20309);
                }
            }
            if (clsRandomMenuFilterParam.CALORIE_MAX != 0)
            {
                Label label = this.c704dcf8be7c48423f53e5734b7a39a38;
                label.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20368) + clsRandomMenuFilterParam.CALORIE_MAX.ToString() + A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20304);
            }
            if (clsRandomMenuFilterParam.FLG_NO_GLUTINE)
            {
                this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20395);
            }
            if (clsRandomMenuFilterParam.FLG_NO_ZUCCHERO)
            {
                this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20426);
            }
            if (clsRandomMenuFilterParam.FLG_VEGETARIANO)
            {
                this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20459);
            }
            if (clsRandomMenuFilterParam.FLG_AFRODISIACO)
            {
                this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20486);
            }
            if (clsRandomMenuFilterParam.FLG_ALCOLICO)
            {
                this.c704dcf8be7c48423f53e5734b7a39a38.Text += A.cb18c95db09d46c620ab7705248d12b56.c95511fe997871c70964755aab989a34c(20513);
            }
        }

        private void totalPrice_MoveItem(object sender, MoveItemEventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.MoveTotPrice(e.m_DeltaX, e.m_DeltaY);
        }

        private void totalText_TextChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.TotPrezzo = this.c6ee46859a8689f0b69d9fb958eda91e7.Text;
        }

        private void close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        public override void CategoryChanged()
        {
            this.c3b7dee3e16b6f7ce97a42582d3997b1a();
        }

        public override void BackgroundChanged()
        {
            this.c0f8da2aff45d49741655633af5ec8fc6();
        }

        private void zoom_ValueChanged(object sender, EventArgs e)
        {
            this.c678f6917ca9d14d9f107a355c1da7b32.ZoomIndex = this.c6b10b7faea022300c91eaf53c8ca9d3a.Value;
        }

        private void menuSheet_ZoomChanged(object sender, ZoomEventArgs e)
        {
            this.c6b10b7faea022300c91eaf53c8ca9d3a.Value = e.m_ZoomIndex;
        }

        private void currency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The symbol is stored only for a real currency entry. Index 0 just hides the currency
            // and keeps the last symbol.
            if (this.c89c3c3bb537e7b3a23d68f99199a625b.SelectedIndex == 0)
            {
                this.c678f6917ca9d14d9f107a355c1da7b32.ShowValuta = false;
            }
            else
            {
                this.c678f6917ca9d14d9f107a355c1da7b32.ShowValuta = true;
                this.c678f6917ca9d14d9f107a355c1da7b32.ValutaSymbol = this.c89c3c3bb537e7b3a23d68f99199a625b.Text;
            }
            // Refreshes the total line so the new currency choice shows in it.
            this.UpdateTotals();
        }
    }
}
