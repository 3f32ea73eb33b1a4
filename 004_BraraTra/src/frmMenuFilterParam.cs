/*
 * A borderless dialog for editing the random-menu filter settings, which are kept in static
 * members of clsRandomMenuFilterParam. On load it copies those values into four numeric text boxes
 * and five checkboxes. OK converts the text back and writes all nine values. Cancel closes without
 * writing anything. The clear button only blanks the controls, so nothing is saved unless OK
 * follows. Since the form has no title bar, dragging inside the group box moves the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraraTra
{
	public class frmMenuFilterParam : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Drag state: intX and intY hold the grab point in group-box client coordinates, set when
		/// the button goes down.
		/// </summary>
		bool blnMouseDown=false;
		int intX=0,intY=0;

    private zaldaRex.miravelGroup grpFilterMenu;
    private Label lblPrezzoMinimo;
    private zaldaRex.miravelIconLabel lblCalorie;
    private zaldaRex.miravelIconLabel lblFiltri;
    private Label lblPrezzoMassimo;
    private Label lblCalorieMinime;
    private Label lblCalorieMassime;
    private TextBox txtPREZZO_MAX;
    private TextBox txtCALORIE_MAX;
    private TextBox txtCALORIE_MIN;
    private TextBox txtPREZZO_MIN;
    private zaldaRex.miravelCheckBox chkFLG_ALCOLICO;
    private zaldaRex.miravelCheckBox chkFLG_AFRODISIACO;
    private zaldaRex.miravelCheckBox chkFLG_VEGETARIANO;
    private zaldaRex.miravelCheckBox chkFLG_NO_ZUCCHERO;
    private zaldaRex.miravelCheckBox chkFLG_NO_GLUTINE;
    private Button btnCancella;
    private Button btnCancel;
    private Button btnOk;

		public frmMenuFilterParam()
		{
			// The culture must be set before InitializeComponent, because ApplyResources picks the
			// localized texts and layout for the current UI culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture=clsGlobal.m_Culture;
			InitializeComponent();
		}

		private void frmMenuFilterParam_Load(object sender, System.EventArgs e)
		{
      // These stored values replace the designer's defaults, which check all five boxes.
      txtCALORIE_MIN.Text = clsRandomMenuFilterParam.CALORIE_MIN.ToString();
      txtCALORIE_MAX.Text = clsRandomMenuFilterParam.CALORIE_MAX.ToString();
      txtPREZZO_MIN.Text = clsRandomMenuFilterParam.PREZZO_MIN.ToString();
      txtPREZZO_MAX.Text = clsRandomMenuFilterParam.PREZZO_MAX.ToString();
      chkFLG_AFRODISIACO.Checked = clsRandomMenuFilterParam.FLG_AFRODISIACO;
      chkFLG_ALCOLICO.Checked = clsRandomMenuFilterParam.FLG_ALCOLICO;
      chkFLG_NO_GLUTINE.Checked = clsRandomMenuFilterParam.FLG_NO_GLUTINE;
      chkFLG_NO_ZUCCHERO.Checked = clsRandomMenuFilterParam.FLG_NO_ZUCCHERO;
      chkFLG_VEGETARIANO.Checked = clsRandomMenuFilterParam.FLG_VEGETARIANO;

      this.txtCALORIE_MIN.Focus();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Prices are read as double and then cast to decimal. Calories are read as integers.
      clsRandomMenuFilterParam.CALORIE_MIN = miravelLib.clsConvertType.ConvertToInteger(this.txtCALORIE_MIN);
      clsRandomMenuFilterParam.CALORIE_MAX = miravelLib.clsConvertType.ConvertToInteger(this.txtCALORIE_MAX);
      clsRandomMenuFilterParam.PREZZO_MIN = (decimal)miravelLib.clsConvertType.ConvertToDouble(this.txtPREZZO_MIN);
      clsRandomMenuFilterParam.PREZZO_MAX = (decimal)miravelLib.clsConvertType.ConvertToDouble(this.txtPREZZO_MAX);
      clsRandomMenuFilterParam.FLG_AFRODISIACO = this.chkFLG_AFRODISIACO.Checked;
      clsRandomMenuFilterParam.FLG_ALCOLICO = this.chkFLG_ALCOLICO.Checked;
      clsRandomMenuFilterParam.FLG_NO_GLUTINE = this.chkFLG_NO_GLUTINE.Checked;
      clsRandomMenuFilterParam.FLG_NO_ZUCCHERO = this.chkFLG_NO_ZUCCHERO.Checked;
      clsRandomMenuFilterParam.FLG_VEGETARIANO = this.chkFLG_VEGETARIANO.Checked;
      // Setting DialogResult on a modal form closes it and hands OK to the caller.
      DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }
    
    /// <summary>
    /// Resets only the controls. The stored filter stays unchanged until OK writes these cleared
    /// values.
    /// </summary>
    private void btnCancella_Click(object sender, EventArgs e)
    {
      this.txtCALORIE_MIN.Text = "";
      this.txtCALORIE_MAX.Text = "";
      this.txtPREZZO_MIN.Text = "";
      this.txtPREZZO_MAX.Text = "";
      this.chkFLG_AFRODISIACO.Checked = false;
      this.chkFLG_ALCOLICO.Checked = false;
      this.chkFLG_NO_GLUTINE.Checked = false;
      this.chkFLG_NO_ZUCCHERO.Checked = false;
      this.chkFLG_VEGETARIANO.Checked = false;
    }

    /// <summary>
    /// One handler is shared by all four text boxes, and key filtering is delegated.
    /// </summary>
    private void Text_KeyDown(object sender, KeyEventArgs e)
    {
      zaldaRex.miravelClass.TextBox_NumericKeyDown(sender, e);
    }

    /// <summary>
    /// Only the first press records the grab point, so a second button cannot move the anchor
    /// mid-drag.
    /// </summary>
    private void grpFilterMenu_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (blnMouseDown==false)
			{
				blnMouseDown=true;
				intX=e.X;
				intY=e.Y;
			}
		}

		private void grpFilterMenu_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			blnMouseDown=false;
		}

		private void grpFilterMenu_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (blnMouseDown)
			{
				// The group box does not move within the form, so e minus the grab point is how
				// far the pointer travelled. For example, grabbing at (10,5) and moving to (14,9)
				// shifts the form by (4,4).
				this.Location=new Point(Location.X+(e.X-intX),Location.Y+e.Y-intY);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare il 
		/// contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuFilterParam));
      this.grpFilterMenu = new zaldaRex.miravelGroup();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancella = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.chkFLG_ALCOLICO = new zaldaRex.miravelCheckBox();
      this.chkFLG_AFRODISIACO = new zaldaRex.miravelCheckBox();
      this.chkFLG_VEGETARIANO = new zaldaRex.miravelCheckBox();
      this.chkFLG_NO_ZUCCHERO = new zaldaRex.miravelCheckBox();
      this.chkFLG_NO_GLUTINE = new zaldaRex.miravelCheckBox();
      this.lblPrezzoMinimo = new System.Windows.Forms.Label();
      this.lblPrezzoMassimo = new System.Windows.Forms.Label();
      this.lblCalorieMinime = new System.Windows.Forms.Label();
      this.lblCalorieMassime = new System.Windows.Forms.Label();
      this.txtPREZZO_MAX = new System.Windows.Forms.TextBox();
      this.txtCALORIE_MAX = new System.Windows.Forms.TextBox();
      this.txtCALORIE_MIN = new System.Windows.Forms.TextBox();
      this.txtPREZZO_MIN = new System.Windows.Forms.TextBox();
      this.lblCalorie = new zaldaRex.miravelIconLabel();
      this.lblFiltri = new zaldaRex.miravelIconLabel();
      this.grpFilterMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpFilterMenu
      // 
      resources.ApplyResources(this.grpFilterMenu, "grpFilterMenu");
      this.grpFilterMenu.BackgroundColor = System.Drawing.Color.Silver;
      this.grpFilterMenu.BackgroundGradientColor = System.Drawing.Color.Black;
      this.grpFilterMenu.BackgroundGradientMode = zaldaRex.miravelGroup.GroupBoxGradientMode.Vertical;
      this.grpFilterMenu.BorderColor = System.Drawing.Color.Black;
      this.grpFilterMenu.BorderThickness = 1F;
      this.grpFilterMenu.Controls.Add(this.btnOk);
      this.grpFilterMenu.Controls.Add(this.btnCancel);
      this.grpFilterMenu.Controls.Add(this.btnCancella);
      this.grpFilterMenu.Controls.Add(this.chkFLG_ALCOLICO);
      this.grpFilterMenu.Controls.Add(this.chkFLG_AFRODISIACO);
      this.grpFilterMenu.Controls.Add(this.chkFLG_VEGETARIANO);
      this.grpFilterMenu.Controls.Add(this.chkFLG_NO_ZUCCHERO);
      this.grpFilterMenu.Controls.Add(this.chkFLG_NO_GLUTINE);
      this.grpFilterMenu.Controls.Add(this.lblPrezzoMinimo);
      this.grpFilterMenu.Controls.Add(this.lblPrezzoMassimo);
      this.grpFilterMenu.Controls.Add(this.lblCalorieMinime);
      this.grpFilterMenu.Controls.Add(this.lblCalorieMassime);
      this.grpFilterMenu.Controls.Add(this.txtCALORIE_MAX);
      this.grpFilterMenu.Controls.Add(this.txtPREZZO_MAX);
      this.grpFilterMenu.Controls.Add(this.txtCALORIE_MIN);
      this.grpFilterMenu.Controls.Add(this.txtPREZZO_MIN);
      this.grpFilterMenu.Controls.Add(this.lblCalorie);
      this.grpFilterMenu.Controls.Add(this.lblFiltri);
      this.grpFilterMenu.CustomGroupBoxColor = System.Drawing.Color.SteelBlue;
      this.grpFilterMenu.CustomGroupBoxGradientColor = System.Drawing.Color.Azure;
      this.grpFilterMenu.ForeColor = System.Drawing.Color.White;
      this.grpFilterMenu.GroupImage = null;
      this.grpFilterMenu.GroupImageSize = zaldaRex.miravelGroup.GroupTitleImageSize.Size16x16;
      this.grpFilterMenu.GroupTitleRoundCorners = 16;
      this.grpFilterMenu.GroupTitleShadowControl = false;
      this.grpFilterMenu.Name = "grpFilterMenu";
      this.grpFilterMenu.PaintGroupBox = false;
      this.grpFilterMenu.RoundCorners = 5;
      this.grpFilterMenu.ShadowColor = System.Drawing.Color.DarkGray;
      this.grpFilterMenu.ShadowControl = false;
      this.grpFilterMenu.ShadowThickness = 3;
      this.grpFilterMenu.Style = zaldaRex.miravelGroup.GroupBoxStyle.FullTitle;
      this.grpFilterMenu.TabStop = false;
      this.grpFilterMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grpFilterMenu_MouseDown);
      this.grpFilterMenu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grpFilterMenu_MouseMove);
      this.grpFilterMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grpFilterMenu_MouseUp);
      // 
      // btnOk
      // 
      resources.ApplyResources(this.btnOk, "btnOk");
      this.btnOk.ForeColor = System.Drawing.Color.Black;
      this.btnOk.Image = global::BraraTra.Properties.Resources.button_ok;
      this.btnOk.Name = "btnOk";
      this.btnOk.TabStop = false;
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnCancella
      // 
      resources.ApplyResources(this.btnCancella, "btnCancella");
      this.btnCancella.ForeColor = System.Drawing.Color.Black;
      this.btnCancella.Image = global::BraraTra.Properties.Resources.LEGREYS_SHUTDOWN2;
      this.btnCancella.Name = "btnCancella";
      this.btnCancella.TabStop = false;
      this.btnCancella.UseVisualStyleBackColor = true;
      this.btnCancella.Click += new System.EventHandler(this.btnCancella_Click);
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.ForeColor = System.Drawing.Color.Black;
      this.btnCancel.Image = global::BraraTra.Properties.Resources.button_cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // chkFLG_ALCOLICO
      // 
      resources.ApplyResources(this.chkFLG_ALCOLICO, "chkFLG_ALCOLICO");
      this.chkFLG_ALCOLICO.BackColor = System.Drawing.Color.Transparent;
      this.chkFLG_ALCOLICO.Checked = true;
      this.chkFLG_ALCOLICO.ForeColor = System.Drawing.Color.White;
      this.chkFLG_ALCOLICO.ImageChecked = global::BraraTra.Properties.Resources.GLOBES_GREEN1;
      this.chkFLG_ALCOLICO.ImageUnchecked = global::BraraTra.Properties.Resources.GLOBES_GREY;
      this.chkFLG_ALCOLICO.Name = "chkFLG_ALCOLICO";
      this.chkFLG_ALCOLICO.TabStop = false;
      // 
      // chkFLG_AFRODISIACO
      // 
      resources.ApplyResources(this.chkFLG_AFRODISIACO, "chkFLG_AFRODISIACO");
      this.chkFLG_AFRODISIACO.BackColor = System.Drawing.Color.Transparent;
      this.chkFLG_AFRODISIACO.Checked = true;
      this.chkFLG_AFRODISIACO.ForeColor = System.Drawing.Color.White;
      this.chkFLG_AFRODISIACO.ImageChecked = global::BraraTra.Properties.Resources.GLOBES_GREEN1;
      this.chkFLG_AFRODISIACO.ImageUnchecked = global::BraraTra.Properties.Resources.GLOBES_GREY;
      this.chkFLG_AFRODISIACO.Name = "chkFLG_AFRODISIACO";
      this.chkFLG_AFRODISIACO.TabStop = false;
      // 
      // chkFLG_VEGETARIANO
      // 
      resources.ApplyResources(this.chkFLG_VEGETARIANO, "chkFLG_VEGETARIANO");
      this.chkFLG_VEGETARIANO.BackColor = System.Drawing.Color.Transparent;
      this.chkFLG_VEGETARIANO.Checked = true;
      this.chkFLG_VEGETARIANO.ForeColor = System.Drawing.Color.White;
      this.chkFLG_VEGETARIANO.ImageChecked = global::BraraTra.Properties.Resources.GLOBES_GREEN1;
      this.chkFLG_VEGETARIANO.ImageUnchecked = global::BraraTra.Properties.Resources.GLOBES_GREY;
      this.chkFLG_VEGETARIANO.Name = "chkFLG_VEGETARIANO";
      this.chkFLG_VEGETARIANO.TabStop = false;
      // 
      // chkFLG_NO_ZUCCHERO
      // 
      resources.ApplyResources(this.chkFLG_NO_ZUCCHERO, "chkFLG_NO_ZUCCHERO");
      this.chkFLG_NO_ZUCCHERO.BackColor = System.Drawing.Color.Transparent;
      this.chkFLG_NO_ZUCCHERO.Checked = true;
      this.chkFLG_NO_ZUCCHERO.ForeColor = System.Drawing.Color.White;
      this.chkFLG_NO_ZUCCHERO.ImageChecked = global::BraraTra.Properties.Resources.GLOBES_GREEN1;
      this.chkFLG_NO_ZUCCHERO.ImageUnchecked = global::BraraTra.Properties.Resources.GLOBES_GREY;
      this.chkFLG_NO_ZUCCHERO.Name = "chkFLG_NO_ZUCCHERO";
      this.chkFLG_NO_ZUCCHERO.TabStop = false;
      // 
      // chkFLG_NO_GLUTINE
      // 
      resources.ApplyResources(this.chkFLG_NO_GLUTINE, "chkFLG_NO_GLUTINE");
      this.chkFLG_NO_GLUTINE.BackColor = System.Drawing.Color.Transparent;
      this.chkFLG_NO_GLUTINE.Checked = true;
      this.chkFLG_NO_GLUTINE.ForeColor = System.Drawing.Color.White;
      this.chkFLG_NO_GLUTINE.ImageChecked = global::BraraTra.Properties.Resources.GLOBES_GREEN1;
      this.chkFLG_NO_GLUTINE.ImageUnchecked = global::BraraTra.Properties.Resources.GLOBES_GREY;
      this.chkFLG_NO_GLUTINE.Name = "chkFLG_NO_GLUTINE";
      this.chkFLG_NO_GLUTINE.TabStop = false;
      // 
      // lblPrezzoMinimo
      // 
      resources.ApplyResources(this.lblPrezzoMinimo, "lblPrezzoMinimo");
      this.lblPrezzoMinimo.BackColor = System.Drawing.Color.Transparent;
      this.lblPrezzoMinimo.ForeColor = System.Drawing.Color.Black;
      this.lblPrezzoMinimo.Name = "lblPrezzoMinimo";
      // 
      // lblPrezzoMassimo
      // 
      resources.ApplyResources(this.lblPrezzoMassimo, "lblPrezzoMassimo");
      this.lblPrezzoMassimo.BackColor = System.Drawing.Color.Transparent;
      this.lblPrezzoMassimo.ForeColor = System.Drawing.Color.Black;
      this.lblPrezzoMassimo.Name = "lblPrezzoMassimo";
      // 
      // lblCalorieMinime
      // 
      resources.ApplyResources(this.lblCalorieMinime, "lblCalorieMinime");
      this.lblCalorieMinime.BackColor = System.Drawing.Color.Transparent;
      this.lblCalorieMinime.ForeColor = System.Drawing.Color.Black;
      this.lblCalorieMinime.Name = "lblCalorieMinime";
      // 
      // lblCalorieMassime
      // 
      resources.ApplyResources(this.lblCalorieMassime, "lblCalorieMassime");
      this.lblCalorieMassime.BackColor = System.Drawing.Color.Transparent;
      this.lblCalorieMassime.ForeColor = System.Drawing.Color.Black;
      this.lblCalorieMassime.Name = "lblCalorieMassime";
      // 
      // txtPREZZO_MAX
      // 
      resources.ApplyResources(this.txtPREZZO_MAX, "txtPREZZO_MAX");
      this.txtPREZZO_MAX.Name = "txtPREZZO_MAX";
      this.txtPREZZO_MAX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
      // 
      // txtCALORIE_MAX
      // 
      resources.ApplyResources(this.txtCALORIE_MAX, "txtCALORIE_MAX");
      this.txtCALORIE_MAX.Name = "txtCALORIE_MAX";
      this.txtCALORIE_MAX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
      // 
      // txtCALORIE_MIN
      // 
      resources.ApplyResources(this.txtCALORIE_MIN, "txtCALORIE_MIN");
      this.txtCALORIE_MIN.Name = "txtCALORIE_MIN";
      this.txtCALORIE_MIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
      // 
      // txtPREZZO_MIN
      // 
      resources.ApplyResources(this.txtPREZZO_MIN, "txtPREZZO_MIN");
      this.txtPREZZO_MIN.Name = "txtPREZZO_MIN";
      this.txtPREZZO_MIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
      // 
      // lblCalorie
      // 
      resources.ApplyResources(this.lblCalorie, "lblCalorie");
      this.lblCalorie.BackColor = System.Drawing.Color.Transparent;
      this.lblCalorie.BackgroundColor = System.Drawing.Color.DarkGray;
      this.lblCalorie.BackgroundGradientMode = zaldaRex.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
      this.lblCalorie.ForeColor = System.Drawing.Color.White;
      this.lblCalorie.GradientColor = System.Drawing.Color.Black;
      this.lblCalorie.ImageAlign = zaldaRex.miravelIconLabel.ImageAlignMode.Left;
      this.lblCalorie.LabelImage = null;
      this.lblCalorie.Name = "lblCalorie";
      this.lblCalorie.RoundCorners = 4;
      this.lblCalorie.ShadowColor = System.Drawing.Color.DarkGray;
      this.lblCalorie.ShadowThickness = 0;
      this.lblCalorie.Shape = zaldaRex.miravelIconLabel.ShapeType.Rectagle;
      this.lblCalorie.TabStop = false;
      this.lblCalorie.Text3D = false;
      this.lblCalorie.TextAlign = System.Drawing.StringAlignment.Near;
      this.lblCalorie.TextDirection = zaldaRex.miravelIconLabel.TextDirectionMode.Horizontal;
      this.lblCalorie.TextShadowColor = System.Drawing.Color.White;
      // 
      // lblFiltri
      // 
      resources.ApplyResources(this.lblFiltri, "lblFiltri");
      this.lblFiltri.BackColor = System.Drawing.Color.Transparent;
      this.lblFiltri.BackgroundColor = System.Drawing.Color.DarkGray;
      this.lblFiltri.BackgroundGradientMode = zaldaRex.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
      this.lblFiltri.ForeColor = System.Drawing.Color.White;
      this.lblFiltri.GradientColor = System.Drawing.Color.Black;
      this.lblFiltri.ImageAlign = zaldaRex.miravelIconLabel.ImageAlignMode.Left;
      this.lblFiltri.LabelImage = null;
      this.lblFiltri.Name = "lblFiltri";
      this.lblFiltri.RoundCorners = 4;
      this.lblFiltri.ShadowColor = System.Drawing.Color.DarkGray;
      this.lblFiltri.ShadowThickness = 0;
      this.lblFiltri.Shape = zaldaRex.miravelIconLabel.ShapeType.Rectagle;
      this.lblFiltri.TabStop = false;
      this.lblFiltri.Text3D = false;
      this.lblFiltri.TextAlign = System.Drawing.StringAlignment.Near;
      this.lblFiltri.TextDirection = zaldaRex.miravelIconLabel.TextDirectionMode.Horizontal;
      this.lblFiltri.TextShadowColor = System.Drawing.Color.White;
      // 
      // frmMenuFilterParam
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpFilterMenu);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmMenuFilterParam";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.frmMenuFilterParam_Load);
      this.grpFilterMenu.ResumeLayout(false);
      this.grpFilterMenu.PerformLayout();
      this.ResumeLayout(false);
	}
		#endregion
	}
}
