using System;
using System.Windows.Forms;
using Ironic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ironic.Tests
{
	/// <summary>
	/// A shown form hosting one ChartControl docked to fill, as a program places it.
	/// </summary>
	public sealed class Hosted : IDisposable
	{
		public readonly Form Form = new Form();
		public readonly ChartControl Chart = new ChartControl();

		public Hosted()
		{
			Form.Size = new System.Drawing.Size(640, 520);
			Chart.Dock = DockStyle.Fill;
			Form.Controls.Add(Chart);
			Form.Show();
			Application.DoEvents();
		}

		/// <summary>A part of the control, found by its name.</summary>
		public T Part<T>(string name) where T : Control
		{
			return (T)Chart.Controls.Find(name, true)[0];
		}

		/// <summary>What a part of the control paints.</summary>
		public System.Drawing.Bitmap Snap(string name)
		{
			var part = Part<Control>(name);
			var bitmap = new System.Drawing.Bitmap(part.Width, part.Height);
			part.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, part.Width, part.Height));
			return bitmap;
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
