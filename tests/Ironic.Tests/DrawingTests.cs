/*
 * Pixel tests that render parts of a hosted ChartControl to bitmaps and inspect colours at
 * positions computed the way the axes compute them. Row maps a value on the default 0 to 100 range
 * to a strip row, and Spacing gives the pixel width of one X division. Loose colour predicates and
 * Count over whole bitmaps absorb antialiasing, and Same compares whole renderings when two states
 * must look alike or differ. The PaintingChart subclass covers painting into a Graphics the chart
 * does not own.
 */
using System;
using System.Drawing;
using Ironic;
using Xunit;

namespace Ironic.Tests
{
	public class DrawingTests
	{
		private static bool Red(Color c) { return c.R > 200 && c.G < 100 && c.B < 100; }
		private static bool Blue(Color c) { return c.B > 200 && c.R < 100 && c.G < 100; }
		/// <summary>
		/// Catches antialiased blends of red that the stricter Red test would miss.
		/// </summary>
		private static bool Reddish(Color c) { return c.R - c.G > 80; }

		/// <summary>
		/// Visits every pixel and passes its coordinates along, so predicates can test position as
		/// well as colour.
		/// </summary>
		private static int Count(Bitmap bitmap, Func<int, int, Color, bool> match)
		{
			int count = 0;
			for (int x = 0; x < bitmap.Width; x++)
				for (int y = 0; y < bitmap.Height; y++)
					if (match(x, y, bitmap.GetPixel(x, y)))
						count++;
			return count;
		}

		private static bool Same(Bitmap a, Bitmap b)
		{
			// The size check comes first because GetPixel on b would throw outside its bounds.
			return a.Size == b.Size && Count(a, (x, y, c) => c != b.GetPixel(x, y)) == 0;
		}

		/// <summary>The strip's row of a value on the 0 to 100 range, scaled as the Y axis scales it.</summary>
		private static int Row(Bitmap strip, float value)
		{
			// The top margin is 10% of the height but at least 30 px. For a 200 px strip it is 30,
			// so value 25 maps to 200 - 0.25 * 170 = 157.5, which rounds to 158.
			int top = Math.Max(strip.Height * 10 / 100, 30);
			return (int)Math.Round(strip.Height - value / 100 * (strip.Height - top));
		}

		/// <summary>The pixels between two X divisions, as the X axis spaces them from the Y axis width.</summary>
		private static float Spacing(Hosted host)
		{
			int width = host.Part<System.Windows.Forms.Control>("m_xAxis").Width;
			// For a 640 px axis with 4 divisions: (int)(614.4) = 614, minus the 55 px Y axis width
			// gives 559, and 559 / 4 = 139.75.
			return (float)((int)(width * 0.96) - 55) / host.Chart.XAxisDivisions;
		}

		/// <summary>A chart that paints one of its parts into a given Graphics, as a parent may.</summary>
		private sealed class PaintingChart : ChartControl
		{
			public void PaintPart(System.Windows.Forms.Control part, Graphics g)
			{
				// InvokePaint is protected on Control, so only a subclass can expose it to the
				// test.
				InvokePaint(part, new System.Windows.Forms.PaintEventArgs(g, part.ClientRectangle));
			}
		}

		[Fact]
		public void PaintingTheYAxisOrKeyLeavesTheCallersGraphicsUsable()
		{
			using (var chart = new PaintingChart())
			using (var bitmap = new Bitmap(200, 200))
			using (var g = Graphics.FromImage(bitmap))
			{
				chart.setPlotLine(1, Pens.Red, "one");
				// The key is the first child control inside panel10.
				var key = chart.Controls.Find("panel10", true)[0].Controls[0];
				foreach (var part in new[] { chart.Controls.Find("m_yAxis", true)[0], key })
				{
					chart.PaintPart(part, g);
					// Drawing after each paint throws if the part disposed of the caller's
					// Graphics or left it unusable.
					g.DrawLine(Pens.Black, 0, 0, 1, 1);
				}
			}
		}

		[Fact]
		public void TwoLinesAreDrawnAtTheirRowsInTheirColours()
		{
			using (var host = new Hosted())
			{
				host.Chart.XAxisDivisions = 4;
				host.Chart.setPlotLine(1, new Pen(Color.Red, 3), "one");
				host.Chart.setPlotLine(2, new Pen(Color.Blue, 3), "two");
				for (int i = 0; i < 3; i++)
					host.Chart.plotMultipleValues(new[] { 1, 2 }, new[] { 25f, 75f });
				host.Chart.plotMultipleValues(new[] { 1, 2 }, new[] { 90f });
				host.Chart.plotValue(9, 90);
				var strip = host.Snap("m_Strip");
				// Truncated to a whole pixel column one division in from the left.
				int x = (int)Spacing(host);
				Assert.True(Red(strip.GetPixel(x, Row(strip, 25))));
				Assert.True(Blue(strip.GetPixel(x, Row(strip, 75))));
				Assert.Equal(0, Count(strip, (px, y, c) => Reddish(c) && Math.Abs(y - Row(strip, 25)) > 3));

				host.Chart.setPlotLine(2, null);
				Assert.Equal(0, Count(host.Snap("m_Strip"), (px, y, c) => c.B - c.R > 80));
			}
		}

		[Fact]
		public void EachPlotStyleDrawsItsOwnMarks()
		{
			using (var host = new Hosted())
			{
				host.Chart.XAxisDivisions = 4;
				host.Chart.setPlotLine(1, new Pen(Color.Red, 1));
				for (int i = 0; i < 3; i++)
					host.Chart.plotValue(1, 50);
				float spacing = Spacing(host);
				var styles = new[] { LineStyles.LineStyle, LineStyles.PointStyle, LineStyles.LineAndPointStyle, LineStyles.FillStyle };
				// Expected marks per style: a line midway between samples within one row of the
				// value, a point mark two rows above a sample, and a fill below the line reaching
				// row 25.
				var lines = new[] { true, false, true, true };
				var points = new[] { false, true, true, false };
				var fills = new[] { false, false, false, true };
				for (int i = 0; i < styles.Length; i++)
				{
					host.Chart.PlotLineStyle = styles[i];
					var strip = host.Snap("m_Strip");
					int row = Row(strip, 50), middle = (int)(spacing / 2);
					Assert.Equal(lines[i], Reddish(strip.GetPixel(middle, row - 1)) || Reddish(strip.GetPixel(middle, row)) || Reddish(strip.GetPixel(middle, row + 1)));
					Assert.Equal(points[i], Red(strip.GetPixel((int)spacing, row - 2)));
					Assert.Equal(fills[i], Red(strip.GetPixel(middle, Row(strip, 25))));
				}
			}
		}

		[Fact]
		public void ALineTakesTheChartSmoothingUnlessItHasItsOwnTension()
		{
			using (var host = new Hosted())
			{
				host.Chart.XAxisDivisions = 4;
				host.Chart.setPlotLine(1, new Pen(Color.Red, 2));
				foreach (float value in new[] { 10f, 90f, 10f, 90f })
					host.Chart.plotValue(1, value);
				// A zigzag makes the two renderings differ once smoothing is applied.
				host.Chart.Smoothness = 0;
				var straight = host.Snap("m_Strip");
				host.Chart.Smoothness = 10;
				Assert.False(Same(straight, host.Snap("m_Strip")));

				host.Chart.setPlotLine(1, new Pen(Color.Red, 2), 0f);
				foreach (float value in new[] { 10f, 90f, 10f, 90f })
					host.Chart.plotValue(1, value);
				Assert.True(Same(straight, host.Snap("m_Strip")));
			}
		}

		[Fact]
		public void GridlinesAreDrawnOnlyWhenOn()
		{
			using (var host = new Hosted())
			{
				host.Chart.GridlinesColour = Color.Blue;
				host.Chart.Gridlines = true;
				// Blue gridlines are told apart from the background by blue exceeding red by more
				// than 60.
				Assert.True(Count(host.Snap("m_Strip"), (x, y, c) => c.B - c.R > 60) > 100);
				host.Chart.Gridlines = false;
				Assert.Equal(0, Count(host.Snap("m_Strip"), (x, y, c) => c.B - c.R > 60));
				host.Chart.GridlinesColour = Color.Gray;
			}
		}

		[Fact]
		public void ChartBackgroundShowsTheBlendOrTheImage()
		{
			using (var host = new Hosted())
			{
				host.Chart.ChartBackColour1 = Color.Red;
				host.Chart.ChartBackColour2 = Color.Blue;
				// Until UseChartBackground is set, the blend colours are ignored and the strip
				// stays AliceBlue.
				Assert.Equal(Color.AliceBlue.ToArgb(), host.Snap("m_Strip").GetPixel(1, 50).ToArgb());

				host.Chart.UseChartBackground = true;
				var strip = host.Snap("m_Strip");
				Assert.True(Red(strip.GetPixel(1, 50)));
				// The blend runs from red at the left edge to blue at the right edge.
				Assert.True(Blue(strip.GetPixel(strip.Width - 2, 50)));

				var image = new Bitmap(8, 8);
				using (var g = Graphics.FromImage(image))
					g.Clear(Color.Lime);
				host.Chart.ChartImage = image;
				// An image fills the strip; ResetChartImage returns the strip to the blend.
				Assert.Equal(Color.Lime.ToArgb(), host.Snap("m_Strip").GetPixel(strip.Width / 2, 50).ToArgb());
				host.Chart.ResetChartImage();
				Assert.True(Red(host.Snap("m_Strip").GetPixel(1, 50)));
			}
		}

		[Fact]
		public void XAxisValuesFollowThePlottedSamples()
		{
			using (var host = new Hosted())
			{
				host.Chart.XAxisDivisions = 4;
				host.Chart.StartTime = 1;
				var fromOne = host.Snap("m_xAxis");
				host.Chart.StartTime = 0;
				var fromZero = host.Snap("m_xAxis");
				Assert.False(Same(fromZero, fromOne));

				// five samples fill the five divisions; the sixth scrolls the first out
				for (int i = 0; i < 5; i++)
					host.Chart.plotValue(1, 50);
				// Five samples leave the labels as they start; the sixth shifts them by one,
				// matching the rendering that starts at 1.
				Assert.True(Same(fromZero, host.Snap("m_xAxis")));
				host.Chart.plotValue(1, 50);
				Assert.True(Same(fromOne, host.Snap("m_xAxis")));
				host.Chart.resetAll();
				Assert.True(Same(fromZero, host.Snap("m_xAxis")));

				// In manual mode plotting no longer advances the labels; six TimeIncrement calls
				// produce the same one-step shift as six samples.
				host.Chart.IncrementTime = IncrementXTime.Manually;
				for (int i = 0; i < 6; i++)
					host.Chart.plotValue(1, 50);
				Assert.True(Same(fromZero, host.Snap("m_xAxis")));
				for (int i = 0; i < 6; i++)
					host.Chart.TimeIncrement();
				Assert.True(Same(fromOne, host.Snap("m_xAxis")));

				host.Chart.TimeInterval = 0;
				var hidden = host.Snap("m_xAxis");
				// A TimeInterval of 0 leaves no dark pixel in the label band between rows 11 and
				// 24, where the labels of the rendering starting at 0 do appear.
				Assert.Equal(0, Count(hidden, (x, y, c) => y > 10 && y < 25 && c.R < 128));
				Assert.True(Count(fromZero, (x, y, c) => y > 10 && y < 25 && c.R < 128) > 0);
			}
		}

		[Fact]
		public void ResetAllClearsTheDrawnLines()
		{
			using (var host = new Hosted())
			{
				host.Chart.setPlotLine(1, new Pen(Color.Red, 2));
				// The strip is painted between plots, so red is already on it, including values
				// far outside the range, before resetAll must clear it.
				host.Snap("m_Strip");
				host.Chart.plotValue(1, 50);
				host.Snap("m_Strip");
				host.Chart.plotValue(1, 1000);
				host.Chart.plotValue(1, -1000);
				Assert.True(Count(host.Snap("m_Strip"), (x, y, c) => Reddish(c)) > 0);
				host.Chart.resetAll();
				Assert.Equal(0, Count(host.Snap("m_Strip"), (x, y, c) => Reddish(c)));
			}
		}
	}
}
