/*
 * Draw shows a Form1, types into textBox1 and clicks buttonGO, and the tests then read
 * pictureBox1's bitmap or the box text. Row averages matching pixel rows in one column, which are
 * compared with curve heights one unit right of centre.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DrawLogistic
{
	public class Form1Tests
	{
		private Form1 Draw(string text)
		{
			Form1 form = new Form1();
			form.Show();
			form.Controls["textBox1"].Text = text;
			((Button)form.Controls["buttonGO"]).PerformClick();
			return form;
		}

		// mean row of the pixels of one colour in column x, below the legend and above the axis
		private double Row(Bitmap bmp, int x, int top, int bottom, bool red)
		{
			double sum = 0;
			int n = 0;
			for(int y = top; y < bottom; y++)
			{
				Color c = bmp.GetPixel(x, y);
				// Red needs R above 200 and dark needs R below 80, and both need G and B below 80.
				if( (red ? c.R > 200 : c.R < 80) && c.G < 80 && c.B < 80 )
				{
					sum += y;
					n++;
				}
			}
			// A column with no matching pixel fails here, before any division by zero.
			Assert.True(n > 0);
			return sum / n;
		}

		[Theory]
		[InlineData(3.0)]
		[InlineData(1.0)]
		public void DrawPlacesBothCurvesScaledByTheTallerPeak(double a)
		{
			Form1 form = Draw("" + a);
			Bitmap bmp = (Bitmap)((PictureBox)form.Controls["pictureBox1"]).Image;
			int x0 = bmp.Width / 2, y0 = (int)(0.8 * bmp.Height);
			int xu = (int)(0.18 * x0), yu = (int)(y0 * 0.9);
			double coeff = 1 / Math.Sqrt(2 * Math.PI);
			// The peaks are a/4 for the logistic and 1/sqrt(2π)≈0.399 for the normal, so a=3
			// scales by 0.75 and a=1 by 0.399.
			double factor = Math.Max(a / 4, coeff);
			double e = Math.Exp(-a);
			int top = (int)(y0 - 0.75 * yu);

			// At x=1 the red curve should sit coeff·e^-0.5≈0.242 of yu above the axis, before
			// scaling, within 2 px.
			Assert.Equal(y0 - yu * coeff * Math.Exp(-0.5) / factor, Row(bmp, x0 + xu, top, y0 - 3, true), 2.0);
			Assert.Equal(y0 - yu * a * e / ((1 + e) * (1 + e)) / factor, Row(bmp, x0 + xu, top, y0 - 3, false), 2.0);
			form.Close();
		}

		[Theory]
		[InlineData("abc")]
		[InlineData("-2")]
		public void DrawResetsAThatIsNotPositive(string text)
		{
			Form1 form = Draw(text);
			Assert.Equal("1.7", form.Controls["textBox1"].Text);
			Assert.NotNull(((PictureBox)form.Controls["pictureBox1"]).Image);
			form.Close();
		}

		[Fact]
		public void CloseClosesTheForm()
		{
			Form1 form = new Form1();
			form.Show();
			((Button)form.Controls["buttonClose"]).PerformClick();
			Assert.True(form.IsDisposed);
		}
	}
}
