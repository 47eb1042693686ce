/*
 * Plots the standard normal density in red and the logistic density with slope a in black, over x
 * from -5 to 5, on a bitmap shown in a picture box. Clicking Draw maximizes the window and
 * stretches the picture box beside the buttons. It then reads a from the text box and sets the
 * origin and unit fields that xpos and ypos use to map graph coordinates to pixels. Both curves
 * are divided by one shared factor so that the taller peak reaches height 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawLogistic
{
	/// <summary>
	/// Form1 ‚ÌŠT—v‚Ì਎‚Å‚·B
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonGO;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// •K—v‚ÈƒfƒUƒCƒi –¼‚Å‚·B
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Pixel origin of the graph and pixels per graph unit; buttonGO_Click sets them before any
		/// xpos or ypos call.
		/// </summary>
		private int x0, y0;
		private int xu, yu;
		/// <summary>
		/// Peak height of the standard normal density, 1/sqrt(2*pi), about 0.399.
		/// </summary>
		private double coeff;
		private double a;

		public Form1()
		{
			//
			// Windows Form ƒfƒUƒCƒi ƒTƒ|[ƒg‚É•K—v‚Å‚·B
			//
			InitializeComponent();
		}

		/// <summary>
		/// g—p’†‚ÌƒŠƒ\[ƒX‚ğ‘S‚ÄƒNƒŠ[ƒ“ƒAƒbƒv‚µ‚Ü‚·B
		/// </summary>
		private void ReleaseComponents()
		{
			if(components!=null)
			{
				components.Dispose();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					ReleaseComponents();
				}
				finally
				{
					// Being in finally, base disposal still runs if releasing the components
					// throws.
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

		#region Windows Form ƒfƒUƒCƒi‚Ì‚½‚ß‚Ì made 
		/// <summary>
		/// ƒfƒUƒCƒi ƒTƒ|[ƒg‚É•K—v‚Èƒƒ\ƒbƒh‚Å‚·B‚±‚Ì ƒƒ\ƒbƒh‚Ì“à—e‚ğ 
		/// ƒR[ƒh ƒGƒfƒBƒ^‚Å•ÏX‚µ‚È‚¢‚Å‚­‚¾‚³‚¢B
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonGO = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonGO
			// 
			this.buttonGO.Location = new System.Drawing.Point(2, 66);
			this.buttonGO.Name = "buttonGO";
			this.buttonGO.Size = new System.Drawing.Size(75, 23);
			this.buttonGO.TabIndex = 1;
			this.buttonGO.Text = "Draw";
			this.buttonGO.UseVisualStyleBackColor = true;
			this.buttonGO.Click += new System.EventHandler(this.buttonGO_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(2, 127);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(146, 55);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 50);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "a = ";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(2, 24);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(75, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "1.7";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(398, 307);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonGO);
			this.Name = "Form1";
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private int xpos(double x)
		{
			return (int)(x0 + x * xu);
		}

		private int ypos(double y)
		{
			// Subtracts because pixel y grows downward.
			return (int)(y0 - y * yu);
		}
				
		private double func_normal(double z)
		{
			return coeff * Math.Exp(-0.5 * z * z);
		}
	
		private double sqr(double v)
		{
			return v * v;
		}

		private double logistic(double x)
		{
			double e = Math.Exp(-a * x);
			// Derivative of 1/(1+e^(-ax)), which peaks at x=0 with height a/4; for example, a=1.7
			// gives 0.425.
			return a * e / sqr( 1 + e );
		}

		private void buttonGO_Click(object sender, System.EventArgs e)
		{
			Graphics g = null;
			string s = null;
			Pen p = null;
			Font f = null;
			Brush b = null, dummybrush = null;
			int i;
			SizeF size;
			int picwidth, picheight;
			Point[] ps = null, pd = null;
			double factor;

			WindowState = FormWindowState.Maximized;
			pictureBox1.Top = 0;
			pictureBox1.Left = buttonGO.Width + buttonGO.Left + 2;
			pictureBox1.Width = this.ClientSize.Width - buttonGO.Width - buttonGO.Left - 2;
			pictureBox1.Height = this.ClientSize.Height;
			// Rejects text that does not parse and any value not above zero, restores 1.7 and
			// shows it again.
			if( !double.TryParse( textBox1.Text, out a ) || a <= 0 ) {
				a = 1.7;
				textBox1.Text = "" + a;
			}
			picwidth = pictureBox1.Width;
			picheight = pictureBox1.Height;
			pictureBox1.Image = new Bitmap(picwidth, picheight);
			g = Graphics.FromImage(pictureBox1.Image);
			dummybrush = new SolidBrush(Color.White);
			g.FillRectangle(dummybrush, 0, 0, picwidth, picheight);
			
			x0 = picwidth / 2;
			// The origin sits at the horizontal center and 80% of the way down.
			y0 = (int)(0.8 * picheight);
			// With 0.18 of the half-width per unit, x = ±5.5 spans 99% of each half.
			xu = (int)(0.18 * x0);
			// y=1 lands at 0.1*y0, which is 8% of the height from the top.
			yu = (int)(y0 * 0.9);
	
			p = new Pen( Color.Black, 2);

			g.DrawLine(p, xpos(-5.5), ypos(0), xpos(5.5), ypos(0));
			g.DrawLine(p, xpos(0), ypos(-0.1), xpos(0), ypos(1.1));
			
			g.DrawLine(p, xpos(-5), ypos(0), xpos(-5), ypos(-0.03));
			g.DrawLine(p, xpos(5), ypos(0), xpos(5), ypos(-0.03));
			
			coeff = 1 / Math.Sqrt( 2 * Math.PI );
			// Divides by the larger peak. With a=1.7, 0.425 beats 0.399, so the normal peak is
			// drawn at 0.94. With a=1, the normal peak is drawn at 1 and the logistic peak at
			// 0.627.
			factor = ((a / 4) > coeff) ? (a / 4): coeff;
			p.Width = 3;
			p.Color = Color.Red;
			ps = new Point[1001];
			// Takes 1001 samples in steps of 0.01, with index i+500 running from 0 to 1000.
			for(i = -500; i <= 500; i++)
				ps[i + 500] = new Point( xpos(i / 100.0), ypos(func_normal(i / 100.0) / factor) );
			p.DashCap = System.Drawing.Drawing2D.DashCap.Round;
			g.DrawLines(p, ps);

			// Legend swatch for the red curve, at y=1 from x=-5 to -4.
			g.DrawLine(p, xpos(-5), ypos(1), xpos(-4), ypos(1));

			s = "Normal distribution";
			// Text height in pixels equals 0.05 graph units.
			f = new Font("ＭＳ ゴシック", ypos(0) - ypos(0.05), GraphicsUnit.Pixel);
			b = new SolidBrush(Color.Black);
			size = g.MeasureString(s, f);
			g.DrawString(s, f, b, xpos(-3.9), (float)(ypos(1) - size.Height / 2.0));
			
			pd = new Point[1001];
			for(i = -500; i <= 500; i++)
				pd[i + 500] = new Point( xpos(i / 100.0), ypos(logistic(i / 100.0) / factor) );
			p.DashCap = System.Drawing.Drawing2D.DashCap.Round;
			p.Color = Color.Black;
			g.DrawLines(p, pd);

			g.DrawLine(p, xpos(-5), ypos(0.85), xpos(-4), ypos(0.85));
			s = "Logistic (a = " + a + ")";
			size = g.MeasureString(s, f);
			g.DrawString(s, f, b, xpos(-3.9), (float)(ypos(0.85) - size.Height / 2.0));

			// Tick labels are centered under their ticks, while "0" is shifted left of the
			// vertical axis.
			s = "-5";
			size = g.MeasureString(s, f);
			g.DrawString(s, f, b, (float)(xpos(-5) - size.Width / 2.0) , ypos(0) + (int)(size.Height * 0.8) );

			s = "0";
			size = g.MeasureString(s, f);
			g.DrawString(s, f, b, xpos(0) - (int)(size.Width * 1.5) , ypos(0) + (int)(size.Height * 0.5) );

			s = "5";
			size = g.MeasureString(s, f);
			g.DrawString(s, f, b, (float)(xpos(5) - size.Width / 2.0) , ypos(0) + (int)(size.Height * 0.8) );

	}
	}
}
