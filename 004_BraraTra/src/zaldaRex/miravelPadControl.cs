/*
 * Custom-drawn drag pad. It paints a rounded frame filled with a horizontal two-colour gradient,
 * then a gray-shaded inner panel inset by a small gap, then a crosshair through the centre.
 * Pressing the left button stores the press point. While the button is held, each mouse move
 * records the pointer, raises DeltaMove with the offset from that press point when the pointer is
 * inside the inner panel, and repaints so OnPaint shifts the crosshair by the same offset. Moving
 * with no button held clears the drag flag, so that repaint puts the crosshair back at the centre.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zaldaRex
{
	public class miravelPadControl : UserControl
	{
		#region Vars

		/// <summary>
		/// Only the first angle, 0 degrees, is read, which gives a left-to-right gradient.
		/// </summary>
		private float[] _lineGradientAngles = new float[] { 0, 90, 180, 270 };
		// Color
		private Color _rightColor = Color.SteelBlue;
		private Color _leftColor = Color.SteelBlue;
		// for draging
		private int _oldX = 0;
		private int _oldY = 0;
		private bool _MouseDown = false;
		/// <summary>
		/// Backing store for DeltaMove; the explicit add and remove accessors combine handlers into
		/// it, and it stays null until a handler is attached.
		/// </summary>
		private DeltaMoveEventDelegate _move;
		// position
		private int _posX = -1;
		private int _posY = -1;
		// bounds
		private int _cornerRadius = 20;
		/// <summary>
		/// Set by each OnPaint and read by the mouse-move handler to decide whether to raise
		/// DeltaMove, so it is empty until the first paint.
		/// </summary>
		private Rectangle _innerBound = Rectangle.Empty;


		#endregion


		#region Events

		public delegate void DeltaMoveEventDelegate(object sender, MoveItemEventArgs e);
		public event DeltaMoveEventDelegate DeltaMove
		{
			add { _move = (DeltaMoveEventDelegate)Delegate.Combine(_move, value); }
			remove { _move = (DeltaMoveEventDelegate)Delegate.Remove(_move, value); }
		}


		#endregion


		#region Ctor

		public miravelPadControl()
		{
			InitializeComponent();
		}
		
		#endregion


		#region Properties

		[Description("GradientColor1")]
		[Category("Appearance")]
		public Color GradientColor1
		{
			get { return _rightColor; }
			set { _rightColor = value; Refresh(); }
		}
		[Description("GradientColor2")]
		[Category("Appearance")]
		public Color GradientColor2
		{
			get { return _leftColor; }
			set { _leftColor = value; Refresh(); }
		}


		#endregion


		#region Main

		private void miravelPadControl_Load(object sender, EventArgs e)
		{

		}
		private void miravelPadControl_Resize(object sender, EventArgs e)
		{
			Refresh();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			


			// BackGround

			int x = this.ClientRectangle.Width - _cornerRadius;
			int y = this.ClientRectangle.Height - _cornerRadius;

			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			path.StartFigure();
			path.AddArc(0, 0, _cornerRadius, _cornerRadius, 180, 90);
			path.AddArc(x, 0, _cornerRadius, _cornerRadius, 270, 90);
			path.AddArc(x, y, _cornerRadius, _cornerRadius, 360, 90);
			path.AddArc(0, y, _cornerRadius, _cornerRadius, 90, 90);
			path.CloseFigure();

			System.Drawing.Drawing2D.LinearGradientBrush br1 = new System.Drawing.Drawing2D.LinearGradientBrush(
				new Rectangle(0, 0, this.Width, this.Height),
				_rightColor,
				_leftColor,
				_lineGradientAngles[0]);

			System.Drawing.Drawing2D.PathGradientBrush br =
					new System.Drawing.Drawing2D.PathGradientBrush(path);
			br.CenterPoint = new Point(x / 2, y / 2);
            br.CenterColor = Color.DarkGray;
			br.SurroundColors = new Color[] { Color.Black };
			// The center color covers 90% of the shape, and it blends to black only in the outer
			// band. The frame itself is filled with the gradient colours (br1).
			br.FocusScales = new PointF(0.9F, 0.9F);
			g.FillPath(br1, path);
			br.Dispose();



			// Inner


			int gap = 2;
			System.Drawing.Drawing2D.GraphicsPath path2 = new System.Drawing.Drawing2D.GraphicsPath();
			// The two-pixel shift plus Inflate(-2,-2) moves the origin to 4,4 and shrinks each
			// side by 4, so 316x311 becomes 312x307 at 4,4.
			_innerBound = this.ClientRectangle;
			_innerBound.X += gap;
			_innerBound.Y += gap;
			_innerBound.Inflate(-gap, -gap);
			x = _innerBound.Width - _cornerRadius;
			y = _innerBound.Height - _cornerRadius;
			path2.StartFigure();
			path2.AddArc(_innerBound.X, _innerBound.Y, _cornerRadius, _cornerRadius, 180, 90);
			path2.AddArc(x, _innerBound.Y, _cornerRadius, _cornerRadius, 270, 90);
			path2.AddArc(x, y, _cornerRadius, _cornerRadius, 360, 90);
			path2.AddArc(_innerBound.X, y, _cornerRadius, _cornerRadius, 90, 90);
			path2.CloseFigure();


			br =
					new System.Drawing.Drawing2D.PathGradientBrush(path2);
			br.CenterPoint = new Point(this.Width / 2, this.Height / 2);
			br.CenterColor = Color.LightGray;
			br.SurroundColors = new Color[] { Color.Black };
			br.FocusScales = new PointF(0.9F, 0.9F);
			g.FillPath(br, path2);
			br.Dispose();


			int deltaX = 0;
			int deltaY = 0;
			if (_MouseDown)
			{
				// The offset is measured from the press point, not from the previous move, so the
				// crosshair tracks the whole drag.
				deltaX = _posX - _oldX;
				deltaY = _posY - _oldY;
			}
			

			//----- Lines
			// Vertical line
			g.DrawLine(Pens.DarkGray, Width/2 + deltaX, _innerBound.Y + gap, Width/2 + deltaX, _innerBound.Height - gap);
			//// Horizontal Line
			g.DrawLine(Pens.DarkGray, _innerBound.X + gap, Height/2 + deltaY, _innerBound.Width - gap, Height/2 + deltaY);




			path2.Dispose();
			path.Dispose();
			br1.Dispose();




		}


		#endregion

		#region Mouse

		private void miravelPadControl_MouseMove(object sender, MouseEventArgs e)
		{
			_posX = e.X;
			_posY = e.Y;

			if (e.Button == MouseButtons.Left)
			{
				_MouseDown = true;

				if (_move != null)
				{
					if (_innerBound.Contains(e.Location))
					{
						// Each event carries the total offset since the button went down, not the
						// step since the last move.
						_move(this, new MoveItemEventArgs(_posX - _oldX, _posY - _oldY));
					}
				}
			}
			else
			{
				_MouseDown = false;
			}

			Refresh();
		}
		private void miravelPadControl_MouseDown(object sender, MouseEventArgs e)
		{
			_MouseDown = true;
			_oldX = e.X;
			_oldY = e.Y;
		}
		private void miravelPadControl_MouseUp(object sender, MouseEventArgs e)
		{
			_MouseDown = false;
		}



		#endregion


		#region init

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// miravelPadControl
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.Transparent;
			this.Name = "miravelPadControl";
			this.Size = new System.Drawing.Size(316, 311);
			this.Load += new System.EventHandler(this.miravelPadControl_Load);
			this.Resize += new System.EventHandler(this.miravelPadControl_Resize);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miravelPadControl_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.miravelPadControl_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.miravelPadControl_MouseUp);
			this.ResumeLayout(false);

		}


		#endregion



	}
}
