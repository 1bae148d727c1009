using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ironic.LiveGraph
{
	#region YAxis
	/// <summary> 
	/// Representation of a Y-Axis for a Ironic.2D chart
	/// </summary>
	internal class YAxis : System.Windows.Forms.Control
	{
		#region Const variables
		/// <summary>
		/// Maximum Plotting value on the Y-Axis
		/// </summary>
		public static readonly double CONSTRANGEMAX = 100000;
		/// <summary>
		/// Minimum Plotting value on the Y-Axis
		/// </summary>
		public static readonly double CONSTRANGEMIN = -100000;
		/// <summary>
		/// Maximum number of divisions on the Y-Axis
		/// </summary>
		public const int MAXDIVISIONS = 30;
		/// <summary>
		/// Width of the Y-Axis label
		/// </summary>
		public const int Const_yAxisWidth = 95;
		/// <summary>
		/// Height of the beginning of the Y-Axis in percentage
		/// </summary>
		public const int Const_yAxisStartHeight = 100;
		/// <summary>
		/// Height of the end of the Y-Axis in percentage
		/// </summary>
		public const int Const_yAxisEndHeight = 10;
		/// <summary>
		/// Height of the Y-AXIS label
		/// </summary>
		public const int ConstyLabelHeight = 15;		
		#endregion // Const variables

		#region Private variables
		/// <summary>
		/// Range, divisions and spacing are computed again in OnPaint from the current size, so the
		/// values kept here lag until the next paint.
		/// </summary>
		private Color m_axiscolour;
		private Color m_labelcolour;
		private Color m_valuecolour;
		private string m_units;
		private Font m_labelFont;
		private Font m_valueFont;
		/// <summary>
		/// Pixel row of the bottom of the axis, i.e. the value m_yMin; y grows downward, so this is
		/// larger than m_yAxisEndHeight.
		/// </summary>
		private int m_yAxisStartHeight;
		private int m_yAxisEndHeight;
		private float m_pixelSpacingY;
		/// <summary>
		/// 5 at first and kept within 2..MAXDIVISIONS by setNumberPointsY.
		/// </summary>
		private int m_NumberPointsY;
		/// <summary>
		/// setMinRange and setMaxRange each check against the other bound, so the order in which
		/// they are called matters, e.g. a new min above the old max is refused.
		/// </summary>
		private float m_yMin;
		private float m_yMax;
		private bool m_invisible;
		#endregion //Private variables

		/// <summary>
		/// Constructs a Y-Axis with the default range, divisions, units, fonts and colours
		/// </summary>
		public YAxis ()
		{
			SetStyle (ControlStyles.ResizeRedraw , true);
			SetStyle (ControlStyles.UserPaint , true);
			SetStyle (ControlStyles.AllPaintingInWmPaint , true);
			SetStyle (ControlStyles.DoubleBuffer , true);

			m_axiscolour = Color.Black;
			m_labelcolour = Color.Black;
			m_valuecolour = Color.Black;
			m_labelFont = new Font ("Arial" , 10 , FontStyle.Bold);
			m_valueFont = new Font ("Arial" , 8);
			m_units = "Units";
			m_yMin = 0;
			m_yMax = 100;
			m_NumberPointsY = 5;
		}

		/// <summary>
		/// OnPaint override
		/// </summary>
		/// <param name="e">paint event arguments</param>
		protected override void OnPaint (System.Windows.Forms.PaintEventArgs e)
		{
		//backbuffer
			Bitmap backbuffer = null;
			Graphics g = null;
			Pen p = null;
			SolidBrush brush = null;
			SolidBrush valuebrush = null;
			StringFormat format = null;
			Rectangle cRect = ClientRectangle;
			int clientRectangleWidth = cRect.Width;
			int clientRectangleHeight = cRect.Height;
			// A bitmap of zero size cannot be created
			if (clientRectangleWidth < 1 || clientRectangleHeight < 1 )
				return;
		
			// Each paint draws into a fresh bitmap of the client size and copies it once, so the
			// axis never appears half drawn.
			backbuffer = new Bitmap (clientRectangleWidth, clientRectangleHeight);
			g = Graphics.FromImage (backbuffer);

			int yAxisWidth;
			float y;

			// Convert the percentage values to pixel co-ordinates
			yAxisWidth = convertToCoord (Const_yAxisWidth, clientRectangleWidth);
			// The bottom is 100% of the height, i.e. the last pixel row.
			m_yAxisStartHeight = convertToCoord (Const_yAxisStartHeight, clientRectangleHeight);
			// The top sits at 10% of the height, e.g. 20 for a 200 px control.
			m_yAxisEndHeight = convertToCoord (Const_yAxisEndHeight, clientRectangleHeight);
			// Add a minimum space for the bottom label
			if ( m_yAxisEndHeight < MAXDIVISIONS ) m_yAxisEndHeight = MAXDIVISIONS;

			// This pen is 2 px wide and draws both the tick marks and the axis line.
			p = new Pen (m_axiscolour, 2);
			valuebrush = new SolidBrush (m_valuecolour);
			brush = new SolidBrush (m_labelcolour);
			format = new StringFormat ();
			// Drawing right to left ends the value text at the given x, so labels line up on their
			// right edge just left of the axis.
			format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
			// Example: a height of 200 gives a bottom of 200 and a top of 30, since 20 is raised
			// to the 30 minimum; with 10 divisions that is 17 px each.
			m_pixelSpacingY = (float)(m_yAxisStartHeight - m_yAxisEndHeight)/m_NumberPointsY;
			// Value per division, e.g. min -50, max 50 and 10 divisions give 10.
			float interval = (m_yMax - m_yMin)/m_NumberPointsY;
			// Draw sections on the y-axis and the y-axis label 
			for (int i=0; i <= m_NumberPointsY; i++)
			{
				// To avoid bunching up of intervals, only display intervals that 
				// have a minimum spacing
				if ( (m_pixelSpacingY < 10) && (i%3) != 0 ) continue;
				// Ticks count upward from the bottom edge, so division 0 is m_yMin and the last is
				// m_yMax.
				y = m_yAxisStartHeight - i*m_pixelSpacingY;
				g.DrawLine (p, yAxisWidth-3f, y, yAxisWidth+3f, y);
				// Rounding to two decimals hides float noise such as 0.30000001 in the labels.
				string label = ((float) Math.Round(i*interval + m_yMin, 2)).ToString();
				// The label is raised by ConstyLabelHeight so it sits above its tick rather than
				// straddling it.
				g.DrawString (label, m_valueFont, valuebrush , yAxisWidth - 5, y - ConstyLabelHeight , format);
			}
			// Y-Axis line
			g.DrawLine (p, yAxisWidth, m_yAxisStartHeight, yAxisWidth, m_yAxisStartHeight - m_NumberPointsY*m_pixelSpacingY);

			// Draw the label at the top of the Y-Axis
			StringFormat format2 = new StringFormat();
			// Vertical text lets the units run down the left margin at (1,10).
			format2.FormatFlags = StringFormatFlags.DirectionVertical;
			// Y-Axis label
			g.DrawString( m_units, m_labelFont, brush, 1, 10, format2);
			// double buffering
			e.Graphics.DrawImage (backbuffer, 0,0);

			// Every GDI object made in this paint is released here, since a new set is created
			// each time.
			p.Dispose();
			format2.Dispose();
			brush.Dispose();
			valuebrush.Dispose();
			format.Dispose();
			backbuffer.Dispose();
			g.Dispose();
		}

		/// <summary>
		/// Sets the maximum value which can be plotted on the Y-Axis
		/// </summary>
		/// <param name="max"> The maximum value which can be plotted<b>float</b> </param>
		/// <returns> <b>true</b> if a valid value otherwise <b>false</b></returns>
		public bool setMaxRange ( float max )
		{
			// A max at or below the current min, or above CONSTRANGEMAX, is refused without
			// changing the range.
			if ( max <= m_yMin || max > CONSTRANGEMAX) 
				return false;
			// Values are kept to two decimals, e.g. 99.996 becomes 100.
			m_yMax = (float) Math.Round(max, 2);
			Invalidate();
			return true;
		}
		/// <summary>
		/// Sets the minimum value which can be plotted on the Y-Axis
		/// </summary>
		/// <param name="min"> The minimum value which can be plotted <b>float</b> </param>
		/// <returns> <b>true</b> if a valid value otherwise <b>false</b></returns>
		public bool setMinRange ( float min )
		{
			// A min at or above the current max, or below CONSTRANGEMIN, is refused without
			// changing the range.
			if ( min >= m_yMax || min < CONSTRANGEMIN)
				return false;
			m_yMin = (float) Math.Round(min, 2);
			Invalidate();
			return true;
		}
		/// <summary>
		/// Gets the minimum value for the Y-Axis
		/// </summary>
		/// <returns> The minimum value</returns>
		public float getYMin ()
		{
			return m_yMin;
		}
		/// <summary>
		/// Gets the maximum value for the Y-Axis
		/// </summary>
		/// <returns> The maximum value </returns>
		public float getYMax ()
		{
			return m_yMax;
		}
		/// <summary>
		/// Gets the spacing in pixels for each division on the Y-Axis
		/// </summary>
		/// <returns> The spacing in pixels </returns>
		public float getPixelSpacingY ()
		{
			return m_pixelSpacingY;
		}
		/// <summary>
		/// Gets the number of divisions on the Y-Axis
		/// </summary>
		/// <returns> The number of divisions as an <b>int</b></returns>
		public int getNumberPointsY ()
		{
			return m_NumberPointsY;
		}
		/// <summary>
		/// Sets the number of divisions on the Y-Axis
		/// </summary>
		/// <param name="divisions"> The number of divisions as an <b>int</b></param>
		/// <returns> <b>true</b> if a valid number otherwise <b>false</b></returns>
		/// <remarks> Maximum number of divisions is <b>30</b></remarks>
		public bool setNumberPointsY (int divisions)
		{
			// The same 2..MAXDIVISIONS rule as on the X-Axis; a refused value leaves the old
			// count.
			if ( divisions > 1 && divisions <= MAXDIVISIONS )
			{
				m_NumberPointsY = divisions;
				setSpacing();
				Invalidate();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Sets whether to display the Y-Axis or not
		/// </summary>
		/// <param name="invisible"> <b>true</b> to disable the Y-Axis otherwise <b>false</b></param>
		public void setYAxisInvisible ( bool invisible)
		{
			m_invisible = invisible;

			setSpacing ();
		}
		/// <summary>
		/// Check to see if Y-Axis display is invisible
		/// </summary>
		/// <returns> <b>true</b> if DISABLED otherwise <b>false</b></returns>
		public bool isInvisible ()
		{
			return m_invisible;
		}
		/// <summary>
		/// Gets the font for the label to use on the Y Axis
		/// </summary>
		/// <returns> The font</returns>
		public Font getLabelFont()
		{
			return m_labelFont;
		}
		/// <summary>
		/// Sets the font for the label for the Y-Axis
		/// </summary>
		/// <param name="font"> The font</param>
		public void setLabelFont(Font font)
		{
			m_labelFont = font;
		}
		/// <summary>
		/// Sets the font for the values on the Y-Axis
		/// </summary>
		/// <param name="font"> The font</param>
		public void setValueFont(Font font)
		{
			m_valueFont = font;
		}
		/// <summary>
		/// Gets the font to use for the values on the Y-Axis
		/// </summary>
		/// <returns>The font</returns>
		public Font getValueFont()
		{
			return m_valueFont;
		}
		/// <summary>
		/// Sets the plotting units for the Y-Axis
		/// </summary>
		/// <param name="units"> The units</param>
		public void setUnits (string units)
		{
			m_units = units;
		}
		/// <summary>
		/// Gets the units of the Y-Axis
		/// </summary>
		/// <returns> The units</returns>
		public string getUnits ()
		{
			return m_units;
		}
		/// <summary>
		/// Sets the colour for the Y-Axis label
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setLabelColour(Color colour)
		{
			m_labelcolour = colour;
		}
		/// <summary>
		/// Gets the value colour of the Y-Axis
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
		/// Gets the axis colour of the Y-Axis
		/// </summary>
		/// <returns>The colour</returns>
		public Color getAxisColour()
		{
			return m_axiscolour;
		}
		/// <summary>
		/// Sets the colour of the Y-Axis values
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setValueColour(Color colour)
		{
			m_valuecolour = colour;
		}
		/// <summary>
		/// Gets the colour of the Y-Axis values
		/// </summary>
		/// <returns>The colour</returns>
		public Color getValueColour ()
		{
			return m_valuecolour;
		}

		#region Helper functions
		/// <summary>
		/// Helper function to convert percentages to pixels
		/// </summary>
		/// <param name="percent"> The percentage to convert</param>
		/// <param name="frameSize">The frame size</param>
		/// <returns>The converted value as an <b>integer</b></returns>
		private int convertToCoord (float percent, int frameSize)
		{
			return (int)(percent/100.0*frameSize);
		}
		/// <summary>
		/// Helper function for calculating the spacing for the Y-Axis
		/// </summary>
		private void setSpacing ()
		{
			// With no axis drawn the plot uses the full height from the bottom row to 0; otherwise
			// it uses 100% to 10%. OnPaint later redoes this with its own 30 px minimum.
			if ( m_invisible)
			{
				m_yAxisStartHeight = Height;
				m_yAxisEndHeight = 0;
				m_pixelSpacingY = (float)(m_yAxisStartHeight - m_yAxisEndHeight)/m_NumberPointsY;
			}
			else
			{
				m_yAxisStartHeight = convertToCoord (Const_yAxisStartHeight, Height);
				m_yAxisEndHeight = convertToCoord (Const_yAxisEndHeight, Height);
				m_pixelSpacingY = (float)(m_yAxisStartHeight - m_yAxisEndHeight)/m_NumberPointsY;
			}
		}

		#endregion
	}
	#endregion // YAxis
}
