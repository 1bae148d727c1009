/*
 * Reads rows from standard input on a background thread and hands each row to the UI thread with
 * BeginInvoke, where it is parsed into floats and plotted on a chart docked to fill the form,
 * column k going to plot line k + 1. Plot lines are registered lazily as wider rows arrive, capped
 * by the chart's MaxPlotLines.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Ironic;

namespace LivePlot
{
	/// <summary>
	/// Hosts one ChartControl and plots the rows of numbers read from standard input: one sample
	/// per row, column k to line k.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Picked by line index modulo 10, so the eleventh line reuses red.
		/// </summary>
		private static readonly Color[] Colours = { Color.Red, Color.Blue, Color.Green, Color.DarkOrange,
			Color.Purple, Color.Teal, Color.Brown, Color.Magenta, Color.Olive, Color.Gray };
		private ChartControl chart;
		/// <summary>
		/// Count of plot lines registered so far; it only grows.
		/// </summary>
		private int lines;

		public MainForm()
		{
			Text = "LivePlot";
			Size = new Size(800, 600);
			chart = new ChartControl();
			chart.Dock = DockStyle.Fill;
			Controls.Add(chart);
			Thread reader = new Thread(ReadRows);
			reader.IsBackground = true;
			// BeginInvoke needs the form's window handle, which exists by Load, so the reader must
			// not start earlier.
			Load += delegate { reader.Start(); };
		}

		private void ReadRows()
		{
			string row;
			while ((row = Console.In.ReadLine()) != null)
			{
				// The copy gives each delegate its own string; capturing row itself would share
				// one variable that the loop keeps reassigning.
				string text = row;
				BeginInvoke((MethodInvoker)delegate { PlotRow(text); });
			}
		}

		private void PlotRow(string row)
		{
			string[] columns = row.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
			int[] line = new int[columns.Length];
			float[] value = new float[columns.Length];
			for (int k = 0; k < columns.Length; k++)
			{
				// One unparsable column drops the whole row before any line is registered.
				if (!float.TryParse(columns[k], NumberStyles.Float, CultureInfo.InvariantCulture, out value[k]))
					return;
				line[k] = k + 1;
			}
			for (; lines < columns.Length && lines < chart.MaxPlotLines; lines++)
				chart.setPlotLine(lines + 1, new Pen(Colours[lines % Colours.Length], 2), "Column " + (lines + 1));
			chart.plotMultipleValues(line, value);
		}

		[STAThread]
		public static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
