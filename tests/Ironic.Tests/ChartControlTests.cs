/*
 * xUnit tests that drive a ChartControl shown inside a Hosted form, reaching its inner controls by
 * name and its protected mouse handlers through reflection. They check autoscaling, the toolbar
 * button's panel cycle, the limits and dragging of the Y range, the per-chart line limit, license
 * key masking, and the PlotLineSet type converter. The expected numbers start from the defaults of
 * a fresh control: a Y range of 0 to 100 and 10 plot lines.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using Ironic;
using Xunit;

namespace Ironic.Tests
{
	public class ChartControlTests
	{
		[Fact]
		public void AutoscaleSetsTheRangeFromTheBufferedSamples()
		{
			using (var host = new Hosted())
			{
				host.Chart.Autoscale = true;
				host.Chart.AutoScaleSize = 20;
				// Twenty samples alternating between 40 and 60 fill an autoscale window of 20.
				for (int i = 0; i < 20; i++)
					host.Chart.plotValue(1, i % 2 == 0 ? 40 : 60);
				// mean 50, standard deviation sqrt(20 * 100 / 19) = 10.26
				Assert.Equal(61, host.Chart.MaxYAxisValue);
				// Both limits are 50 ± 10.26 rounded outward to whole numbers: 60.26 becomes 61
				// and 39.74 becomes 39.
				Assert.Equal(39, host.Chart.MinYAxisValue);
			}
		}

		[Fact]
		public void ToolbarButtonCyclesTheDisplayedPanels()
		{
			using (var host = new Hosted())
			{
				var button = host.Part<Button>("button1");
				var panel = host.Part<Panel>("panel1");
				var looks = new[] { ControlLook.NotVisible, ControlLook.ControlsOnly, ControlLook.KeyOnly, ControlLook.KeyAndControls };
				// Expected panel1 heights after each click, in the same order as looks; the first
				// click moves away from the starting look.
				var heights = new[] { 0, 104, 100, 204 };
				for (int i = 0; i < looks.Length; i++)
				{
					button.PerformClick();
					Assert.Equal(looks[i], host.Chart.DisplayControl);
					Assert.Equal(heights[i], panel.Height);
				}
				// Locking hides the button, so the user can no longer change the look.
				host.Chart.LockControl = true;
				Assert.False(button.Visible);
			}
		}

		/// <summary>
		/// The On* handlers are protected, so they are reached by reflection; x is fixed at 10 and
		/// the click count at 1.
		/// </summary>
		private static void Raise(Control strip, string handler, MouseButtons button, int y, int delta)
		{
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(strip, new object[] { new MouseEventArgs(button, 1, 10, y, delta) });
		}

		[Fact]
		public void WheelAndDragMoveTheYRangeUnlessScrollIsOff()
		{
			using (var host = new Hosted())
			{
				var strip = host.Part<Control>("m_Strip");
				// A wheel delta of +120 raises the maximum from 100 to 110.
				Raise(strip, "OnMouseWheel", MouseButtons.None, 10, 120);
				Assert.Equal(110, host.Chart.MaxYAxisValue);
				Raise(strip, "OnMouseDown", MouseButtons.Left, 50, 0);
				Raise(strip, "OnMouseMove", MouseButtons.Left, 60, 0);
				Raise(strip, "OnMouseUp", MouseButtons.Left, 60, 0);
				// Dragging 10 pixels down shifts both limits up by 1: the maximum goes from 110 to
				// 111 and the minimum from 0 to 1.
				Assert.Equal(111, host.Chart.MaxYAxisValue);
				Assert.Equal(1, host.Chart.MinYAxisValue);

				// With scrolling off, neither the wheel nor a drag may change either limit.
				host.Chart.EnableUserScroll = false;
				Raise(strip, "OnMouseWheel", MouseButtons.None, 10, -120);
				Raise(strip, "OnMouseDown", MouseButtons.Left, 50, 0);
				Raise(strip, "OnMouseMove", MouseButtons.Left, 40, 0);
				Assert.Equal(111, host.Chart.MaxYAxisValue);
				Assert.Equal(1, host.Chart.MinYAxisValue);
			}
		}

		[Fact]
		public void YRangeRefusesALimitThatCrossesTheOther()
		{
			using (var host = new Hosted())
			{
				// 150 is above the maximum of 100, so the minimum stays 0; likewise -5 below the
				// minimum is refused and the maximum stays 100.
				host.Chart.MinYAxisValue = 150;
				Assert.Equal(0, host.Chart.MinYAxisValue);
				host.Chart.MaxYAxisValue = -5;
				Assert.Equal(100, host.Chart.MaxYAxisValue);
			}
		}

		[Fact]
		public void MaxPlotLinesBelongsToEachChart()
		{
			using (var host = new Hosted())
			using (var other = new ChartControl())
			{
				// Changing another chart's limit must leave this chart at 10.
				other.MaxPlotLines = 20;
				Assert.Equal(10, host.Chart.MaxPlotLines);
				host.Chart.setPlotLine(15, Pens.Red, "dropped");
				host.Chart.resetAll();
			}
		}

		[Fact]
		public void WrongLicenseKeyKeepsTheTrialLabel()
		{
			using (var host = new Hosted())
			{
				host.Chart.LicenseKey = "ABCDE-FGHI-JKLM";
				// The key reads back masked, with each character replaced by '#' and the dashes
				// kept, and a wrong key leaves the trial label visible.
				Assert.Equal("#####-####-####", host.Chart.LicenseKey);
				Assert.True(host.Part<Label>("trialLabel").Visible);
			}
		}

		[Fact]
		public void PlotLineConverterRebuildsThePlotLineThroughTheImageConstructor()
		{
			var image = new Bitmap(4, 4);
			var line = new PlotLineSet("Trace", DashStyle.Dash, Color.Blue, image, 0.5f, 3f);
			// Designer serialization emits the constructor named by an InstanceDescriptor; the
			// fourth parameter being Image shows the converter chose the image overload.
			var descriptor = (InstanceDescriptor)TypeDescriptor.GetConverter(line).ConvertTo(line, typeof(InstanceDescriptor));
			Assert.Equal(typeof(Image), ((ConstructorInfo)descriptor.MemberInfo).GetParameters()[3].ParameterType);
			var copy = (PlotLineSet)descriptor.Invoke();
			Assert.Equal(new object[] { "Trace", DashStyle.Dash, Color.Blue, image, 0.5f, 3f },
				new object[] { copy.Name, copy.DashStyle, copy.Colour, copy.FillImage, copy.LineTension, copy.LineWidth });

			// Out-of-range values are ignored: a tension of 12 and a width of 0 leave 0.5 and 3.
			copy.LineTension = 12;
			copy.LineWidth = 0;
			Assert.Equal(0.5f, copy.LineTension);
			Assert.Equal(3f, copy.LineWidth);
		}
	}
}
