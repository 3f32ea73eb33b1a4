/*
 * Owner-drawn check box that paints a 22-by-22 image at the top-left corner, choosing the image by
 * its checked state, and draws DisplayedText in ForeColor to the right of it. A mouse click
 * anywhere on the control flips the state, raises CheckedChanged and repaints. Setting Checked in
 * code repaints without raising the event. With neither image set, only the text is drawn.
 */
using System;
using System.ComponentModel; 
using System.Windows.Forms; 
using System.Drawing;

namespace zaldaRex
{
	public class miravelCheckBox:UserControl
	{
		#region Vars
		Image _uncheckedImage = null;
		Image _checkedImage = null;
		StringFormat _sf = new StringFormat();
		/// <summary>
		/// Starts checked, so a new control shows ImageChecked until it is first clicked.
		/// </summary>
		bool _checked = true;
		string _text = "";

		#endregion



		#region Ctor
		public miravelCheckBox()
		{
			InitializeComponent();

		}

		#endregion


		#region Properties
		[Description("Image")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Category("Appearance")]
		public Image ImageUnchecked
		{
			get { return _uncheckedImage; }
			set
			{
				_uncheckedImage = value;
			}
		}
		[Category("Appearance")]
		[Description("Checked")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool Checked
		{
			get { return _checked; }
			set { _checked = value; Refresh(); }
		}
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Text")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string DisplayedText
		{
			get { return _text; }
			set { _text = value; Refresh(); }
		}

		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Image")]
		[Category("Appearance")]
		public Image ImageChecked
		{
			get { return _checkedImage; }
			set
			{
				_checkedImage = value;
			}
		}



		#endregion


		#region Events
		public event EventHandler CheckedChanged;

		#endregion


		#region OnPaint
		protected override void OnPaint(PaintEventArgs pevent)
		{
			Graphics g = pevent.Graphics;
			_sf.Alignment = StringAlignment.Near; 
			_sf.LineAlignment= StringAlignment.Center;

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			// The text area starts 22 pixels in, matching the drawn image width, and _sf centres
			// the text vertically; for a 150x22 control the text area spans X 22 to 150.
			RectangleF rect = new RectangleF(this.ClientRectangle.X + 22, this.ClientRectangle.Y, this.ClientRectangle.Width - 22, this.ClientRectangle.Height);
			Brush br = new SolidBrush(this.ForeColor);

			if (Checked)
			{
				if (_checkedImage != null)
				{
					g.DrawImage(_checkedImage, 0, 0, 22, 22);
				}
			}
			else
			{
				if (_uncheckedImage != null)
				{
					g.DrawImage(_uncheckedImage, 0, 0, 22, 22);
				}
			}


			g.DrawString(DisplayedText, Font, br, rect, _sf);


			
			br.Dispose();


		}

		#endregion


		#region init

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// miravelCheckBox
			// 
			this.DoubleBuffered = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "miravelCheckBox";
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.miravelCheckBox_MouseClick);
			this.ResumeLayout(false);

		}



		#endregion

		#region Mouse

		private void miravelCheckBox_MouseClick(object sender, MouseEventArgs e)
		{
			// The state flips before the event fires, so handlers that read Checked see the new
			// value.
			_checked = !_checked;
			if (CheckedChanged != null)
			{
				CheckedChanged(this, new EventArgs());
			}

			Refresh();
		}


		#endregion






	}
}
