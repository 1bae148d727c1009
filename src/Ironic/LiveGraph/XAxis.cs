using System;
using System.Drawing;


namespace Ironic.LiveGraph
{
	#region Enums
	#endregion
	#region XAxis
	/// <summary>
	/// Representation of a X-Axis for a Ironic.2D chart
	/// </summary>
	internal class XAxis :System.Windows.Forms.Control
	{
		#region Public variables

		/// <summary>
		/// Default starting width of the X-Axis in percentage
		/// </summary>
		public const int Const_xAxisStartWidth = 0;
		/// <summary>
		/// Default ending width of the X-Axis in percentage
		/// </summary>
		public const int Const_xAxisEndWidth = 96;
		/// <summary>
		/// Default height of the X-Axis in percentage
		/// </summary>
		public const int Const_xAxisHeight = 5;
		/// <summary>
		/// Default X-Coordinate of the label of the X-Axis in percentage
		/// </summary>
		public const int ConstxAxisLabelX = 98;
		/// <summary>
		/// Default Y-Coordinate of the label of the X-Axis in percentage
		/// </summary>
		public const int ConstxAxisLabelY = 50;
		// Maximum number of divisions on the X-Axis
		public const int MAXDIVISIONS = 100;
		/// <summary>
		/// Smallest width and height in pixels for this control; nothing in this class enforces
		/// them.
		/// </summary>
		public const int m_minXSize = 150;
		public const int m_minYSize = 50;

		#endregion
		#region Private variables

		private Color m_axiscolour;
		private Color m_labelcolour;
		private Color m_valuecolour;
		private float m_time;
		private Font m_labelFont;
		private Font m_valueFont;
		private float m_starttime;
		private float m_timeinterval;
		/// <summary>
		/// Number of divisions, 30 at first and kept within 2..MAXDIVISIONS by setNumberPointsX.
		/// </summary>
		private int m_NumberPointsX;
		/// <summary>
		/// Left edge of the axis in pixels, although setStartWidth's doc speaks of a percentage; it
		/// is stored without conversion.
		/// </summary>
		private int m_xAxisStartWidth;
		/// <summary>
		/// Right edge of the axis in pixels; it becomes the full width when the axis is invisible,
		/// and 96% of it otherwise.
		/// </summary>
		private int m_xAxisEndWidth;
		private int m_xAxisHeight;
		private float m_pixelSpacingX;
		private string m_units;
		private bool m_invisible;

		#endregion

		/// <summary>
		/// Constructs an X-Axis with the default divisions, time values, units, fonts and colours
		/// </summary>
		public XAxis()
		{
			SetStyle (System.Windows.Forms.ControlStyles.ResizeRedraw , true);
			SetStyle (System.Windows.Forms.ControlStyles.UserPaint , true);
			SetStyle (System.Windows.Forms.ControlStyles.AllPaintingInWmPaint , true);
			SetStyle (System.Windows.Forms.ControlStyles.DoubleBuffer , true);

			m_axiscolour = Color.Black;
			m_labelcolour = Color.Black;
			m_valuecolour = Color.Black;
			m_labelFont = new Font ("Arial" , 10 , FontStyle.Bold);
			m_valueFont = new Font ("Arial" , 8);
			m_units = "Samples";
			m_starttime = 0;
			m_time = 0;
			m_timeinterval = 1;
			m_xAxisStartWidth = Const_xAxisStartWidth;
			m_NumberPointsX = 30;
			Resize += new EventHandler (Ctrl_Resize);
		}

		/// <summary>
		/// Sets the start width of the X-Axis
		/// </summary>
		/// <param name="width"> The width in percentage</param>
		public void setStartWidth( int width )
		{
			// The value is used as a pixel offset in setSpacing, so a percentage passed here is
			// not scaled.
			m_xAxisStartWidth = width;
			setSpacing();
		}
		/// <summary>
		/// Gets the number of divisions on the X-Axis
		/// </summary>
		/// <returns> The number of divsisions</returns>
		public int getNumberPointsX ()
		{
			return m_NumberPointsX;
		}
		/// <summary>
		/// Sets the number of divisions on the X-Axis
		/// </summary>
		/// <param name="divisions"> The number of divisions</param>
		/// <returns> <b> true</b> if a valid number otherwise <b>false</b></returns>
		public bool setNumberPointsX (int divisions)
		{
			// A single division would give one point per screen, so values below 2 or above
			// MAXDIVISIONS are rejected and the old count stays.
			if (divisions >1 && divisions <= MAXDIVISIONS)
			{
				m_NumberPointsX = divisions;
				// The spacing depends on the division count, so it is recomputed before the
				// repaint.
				setSpacing();
				Invalidate();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Gets the spacing in pixels for each division of the X-Axis
		/// </summary>
		/// <returns> The spacing in pixels</returns>
		public float getPixelSpacingX ()
		{
			return m_pixelSpacingX;
		}
		/// <summary>
		/// Sets the X-Axis plotting units
		/// </summary>
		/// <param name="units"> The units</param>
		public void setUnits (string units)
		{
			m_units = units;
		}
		/// <summary>
		/// Gets the units of the X-Axis
		/// </summary>
		/// <returns> The units</returns>
		public string getUnits ()
		{
			return m_units;
		}
		/// <summary>
		/// Sets whether to display the X-Axis or not
		/// </summary>
		/// <param name="invisible"> <b>true</b> to hide the x-axis otherwise <b>false</b></param>
		public void setXAxisInvisible ( bool invisible)
		{
			m_invisible = invisible;
			if (invisible)
			{
				// With no axis drawn the plot can use the whole width, so the end edge becomes
				// Width. Turning it visible again restores the 96% edge.
				m_xAxisEndWidth = Width;
			}
			else
				m_xAxisEndWidth = convertToCoord(Const_xAxisEndWidth, Width );
			setSpacing();
		}
		/// <summary>
		/// Check to see if the X-Axis display is invisible
		/// </summary>
		/// <returns> <b>true</b> if DISABLED otherwise <b>false</b></returns>
		public bool isInvisible ()
		{
			return m_invisible;
		}

		/// <summary>
		/// Resets the X-Axis data by setting the curernt time to the start time
		/// </summary>
		public void resetData()
		{
			m_time = m_starttime;
			Invalidate();
		}
		/// <summary>
		/// Sets the starting time
		/// </summary>
		/// <param name="time"> The starting time</param>
		public void setStartTime(float time)
		{
			m_starttime = time;
			m_time =time;
		}
		/// <summary>
		/// Sets the interval to plot the data on the X-Axis
		/// </summary>
		/// <param name="interval">The interval</param>
		public void setTimePlotInterval(float interval)
		{
			m_timeinterval = interval;
		}
		/// <summary>
		/// Gets the starting time
		/// </summary>
		/// <returns> The starting time</returns>
		public float getStartTime()
		{
			return m_starttime;
		}
		/// <summary>
		/// Gets the plotting interval
		/// </summary>
		/// <returns> The plotting interval</returns>
		public float getTimePlotInterval()
		{
			return m_timeinterval;
		}
		/// <summary>
		/// Increments the time to plot the data
		/// </summary>
		public void IncrementTime()
		{
			// Advances by one interval per call; repeated float adds pile up rounding, e.g. 0.1
			// added ten times need not equal exactly 1.0.
			m_time = m_time + m_timeinterval;
		}
		/// <summary>
		/// Gets the font for the label on the X Axis
		/// </summary>
		/// <returns> The font</returns>
		public Font getLabelFont()
		{
			return m_labelFont;
		}
		/// <summary>
		/// Sets the font for the label to use on the X-Axis
		/// </summary>
		/// <param name="font">The font</param>
		public void setLabelFont(Font font)
		{
			m_labelFont = font;
		}
		/// <summary>
		/// Sets the font for the values on the X-Axis
		/// </summary>
		/// <param name="font"> The font</param>
		public void setValueFont(Font font)
		{
			m_valueFont = font;
		}
		/// <summary>
		/// Gets the font to use for the values on the X-Axis
		/// </summary>
		/// <returns>The font</returns>
		public Font getValueFont()
		{
			return m_valueFont;
		}
		/// <summary>
		/// Sets the colour for the X-Axis label
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setLabelColour(Color colour)
		{
			m_labelcolour = colour;
		}
		/// <summary>
		/// Gets the colour of the X-Axis label
		/// </summary>
		/// <returns>The colour</returns>
		public Color getLabelColour()
		{
			return m_labelcolour;
		}
		/// <summary>
		/// Sets the colour for the axis line
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setAxisColour(Color colour)
		{
			m_axiscolour= colour;
		}
		/// <summary>
		/// Gets the colour for the X-Axis line
		/// </summary>
		/// <returns>The colour</returns>
		public Color getAxisColour()
		{
			return m_axiscolour;
		}
		/// <summary>
		/// Sets the colour of the X-Axis values
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setValueColour(Color colour)
		{
			m_valuecolour = colour;
		}
		/// <summary>
		/// Gets the value colour of the X-Axis
		/// </summary>
		/// <returns>The colour</returns>
		public Color getValueColour ()
		{
			return m_valuecolour;
		}

		/// <summary>
		/// OnPaint override
		/// </summary>
		/// <param name="e">paint event arguments</param>
		protected override void OnPaint (System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle cRect = ClientRectangle;
			// A bitmap of zero size cannot be created
			if (cRect.Width < 1 || cRect.Height < 1 )
				return;

			Bitmap backbuffer = new Bitmap (cRect.Width, cRect.Height);
			Graphics g = Graphics.FromImage (backbuffer);
			Pen p = new Pen (m_axiscolour, 2);
			SolidBrush valuebrush = new SolidBrush (m_valuecolour);
			SolidBrush brush = new SolidBrush (m_labelcolour);
			StringFormat format = new StringFormat ();
			format.Alignment = StringAlignment.Center;
			StringFormat format2 = new StringFormat ();
			format2.Alignment = StringAlignment.Far;

			m_xAxisHeight = convertToCoord (Const_xAxisHeight, cRect.Height);
			// X-Axis line
			g.DrawLine (p, m_xAxisStartWidth, m_xAxisHeight, m_xAxisEndWidth, m_xAxisHeight);

			// The divisions hold the last m_NumberPointsX+1 samples, so the first shows the start
			// time until the chart is full, then the time of the oldest sample still drawn
			float first = m_time - (m_NumberPointsX + 1)*m_timeinterval;
			if ( (first - m_starttime)*m_timeinterval < 0 ) first = m_starttime;
			// To avoid values running into each other, only every step-th division is labelled
			string widest = ((float) Math.Round(first + m_NumberPointsX*m_timeinterval, 2)).ToString();
			int step = Math.Max (1, (int)Math.Ceiling ((g.MeasureString (widest, m_valueFont).Width + 4)/m_pixelSpacingX));
			for (int i=0; i <= m_NumberPointsX; i++)
			{
				float x = m_xAxisStartWidth + i*m_pixelSpacingX;
				g.DrawLine (p, x, m_xAxisHeight, x, m_xAxisHeight + 5);
				// An interval of zero hides the values
				if ( m_timeinterval == 0 || (i%step) != 0 ) continue;
				string label = ((float) Math.Round(first + i*m_timeinterval, 2)).ToString();
				g.DrawString (label, m_valueFont, valuebrush, x, m_xAxisHeight + 7, format);
			}
			// X-Axis label, ending at its place so that it stays inside the control
			g.DrawString (m_units, m_labelFont, brush, convertToCoord (ConstxAxisLabelX, cRect.Width), convertToCoord (ConstxAxisLabelY, cRect.Height), format2);
			// double buffering
			e.Graphics.DrawImage (backbuffer, 0, 0);

			p.Dispose();
			valuebrush.Dispose();
			brush.Dispose();
			format.Dispose();
			format2.Dispose();
			g.Dispose();
			backbuffer.Dispose();
		}

		/// <summary>
		/// Event for resizing the X-Axis
		/// </summary>
		private void Ctrl_Resize(object sender, EventArgs e)
		{
			// The resize handler repeats the rule in setXAxisInvisible so the end edge follows the
			// new width.
			if ( m_invisible)
			{
				m_xAxisEndWidth = Width;
			} 
			else 
			{
				// Example: a width of 500 gives 96/100*500 = 480 pixels.
				m_xAxisEndWidth = convertToCoord(Const_xAxisEndWidth, Width );
			}

			setSpacing();
		}
		/// <summary>
		/// Helper function for calculating the spacing for the X-Axis
		/// </summary>
		private void setSpacing ()
		{
			// An end edge below 1 means it was never set or the width was zero, so it falls back
			// to 96% of the current width.
			if (m_xAxisEndWidth < 1)
			{
				m_xAxisEndWidth = convertToCoord(Const_xAxisEndWidth, Width);
			}
			// Pixels per division, e.g. (480 - 0) / 10 = 48.
			m_pixelSpacingX = (float)( m_xAxisEndWidth - m_xAxisStartWidth ) / m_NumberPointsX;
		}
		/// <summary>
		/// Helper function to convert percentages to pixels
		/// </summary>
		/// <param name="percent"> The percentage to convert</param>
		/// <param name="frameSize">The frame size</param>
		/// <returns>The converted value as an <b>integer</b></returns>
		private int convertToCoord (float percent, int frameSize)
		{
			// The cast truncates toward zero, e.g. 96% of 333 = 319.68 becomes 319.
			return (int)(percent/100.0*frameSize);
		}
	}
	#endregion // XAxis
}
