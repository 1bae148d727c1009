using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace Ironic.LiveGraph
{
	#region StripIronic
	/// <summary>
	/// Representation of a Ironic.2D chart that excludes the axix
	/// </summary>
	/// <remarks> This would be used to allow the use of a separate X-Axis and Y-Axis</remarks>
	internal class StripIronic : System.Windows.Forms.Control
	{
		#region Const variables
		/// <summary>
		/// Default tension 0.5, the same scale setSmooth produces from 5.
		/// </summary>
		public static readonly float Const_SmoothingInit=0.5f;
		// Pen for the Grid
		public static Pen StaticPenGrid = new Pen(Color.Gray);
		/// <summary>
		/// These pens are static, so every chart instance shares them; changing the grid colour on
		/// one chart changes it on all.
		/// </summary>
		public static Pen StaticPenTarget	= new Pen (Color.DarkBlue, 2);
		public static Pen StaticPen1 = new Pen (Color.DarkBlue, 4);
		#endregion
		#region Private variables
		/// <summary>
		/// The line count of this chart; the arrays built in InitializeControl have this length.
		/// </summary>
		private int m_maxplotlines = 10;
		private Image m_image ;
		private Color m_colour1 = new Color();
		private Color m_colour2 = new Color();
		private YAxis m_YAxis;
		private XAxis m_XAxis;
		private bool m_GridLines;
		private Ironic.LineStyles m_PlotStyle;
		private bool m_colourmode;
		/// <summary>
		/// One queue per line, with index line-1; a null entry means the line is not active and its
		/// values are dropped.
		/// </summary>
		private Queue[] m_inputQueue;
		// Graphic coordinate data
		private int m_xAxisStartWidth;
		private int m_yAxisStartHeight;
		private int m_xAxisEndWidth;
		private int m_yAxisEndHeight;
		private float m_Smoothing;
		#endregion
		
		// Contains the structure for the plotting lines on the chart
		#region Line structure
		public class PlotLine 
		{
			// Normal line
			public Pen pen;
			// Smooth line
			public float tension;
			// Filling color
			public Brush brush;
			public PlotLine(Pen pen_ , float tension_ , Brush brush_){
				pen = pen_ ;
				tension = tension_;
				brush = brush_;
			}
		}
		#endregion
		// Line coordinate details
		private PlotLine[] plotLines;

		#region Constructor

		/// <summary>
		/// Constructor of the Ironic.2D chart
		/// </summary>
		/// <param name="xaxis"> The X-Axis</param>
		/// <param name="yaxis"> The Y-Axis</param>
		public StripIronic (XAxis xaxis, YAxis yaxis)
		{		
			m_YAxis = yaxis;
			m_XAxis = xaxis;
			
			// The line and queue arrays must exist before any plot or setPlotLine call indexes
			// them.
			InitializeControl ();

			SetStyle (ControlStyles.ResizeRedraw , true);
			SetStyle (ControlStyles.UserPaint , true);
			// Opaque together with the empty OnPaintBackground stops the background being erased
			// first, which prevents flicker.
			SetStyle (ControlStyles.Opaque , true);
			SetStyle (ControlStyles.AllPaintingInWmPaint, true);
			SetStyle (ControlStyles.UserMouse , true);
			SetStyle (ControlStyles.Selectable , true);
			
			// Default colours (hard-coded)
			m_colour1 = System.Drawing.Color.White;
			m_colour2 = System.Drawing.Color.White;
			m_image = null;
		}
	
	
		#endregion
		#region Function Calls
		/// <summary>
		/// Plots a data set on the ironic chart
		/// </summary>
		/// <param name="line">The lines to plot on</param>
		/// <param name="value">The values to plot</param>
		/// <remarks> The first element of the line array should correspond to the first element of the value array and so on</remarks>>
		public void plotValues (int[] line, float[] value)
		{
			// Only plot valid items which have a corresponding start enqueue instruction in 
			// the 
			for (int i=0; i < line.Length; ++i)
			{
				try
				{
					// Each value is tried on its own so one bad index or short value array skips
					// only that pair. A value array shorter than the line array loses its extra
					// lines without notice.
					addToQueue(value[i], line[i] );
				}
				catch (Exception)
				{
				}
			}
			Invalidate();
		}
		/// <summary>
		/// Sets the number of pixels which to use for plotting of a smooth curve
		/// </summary>
		/// <param name="smooth"> The number of pixels</param>
		public void setSmooth ( int smooth)
		{
			if ( smooth >= 0 && smooth <= 10 )
			{
				// Maps 0..10 to a tension of 0.0..1.0, e.g. 3 gives 0.3; values outside that range
				// are ignored.
				m_Smoothing = smooth/10.0f;
			}
		}
		/// <summary>
		/// Displays or hides the background grid lines
		/// </summary>
		/// <param name="gridlines"> <b>true</b> to display the background grid lines</param>
		public void setGridLines ( bool gridlines)
		{
			m_GridLines = gridlines;
			Invalidate();
		}
		/// <summary>
		/// Sets the details of the plotting curve use for the chart
		/// </summary>
		/// <param name="lineNo">The line number</param>
		/// <param name="pen">The pen to use for the line</param>
		/// <param name="tension">The tension of the line if the line is smooth</param>
		/// <param name="brush">The brush to use to fill the area under the line</param>
		public void setPlotLine ( int lineNo , Pen pen , float tension , Brush brush)
		{
			// Check the index is valid
			if ( lineNo < 1 || lineNo > m_maxplotlines ) return;
			if ( pen == null ) 
			{
				// A null pen turns the line off. Dropping its queue also discards any values
				// already queued.
				plotLines[lineNo-1] = null;
				m_inputQueue[lineNo-1] = null;
				return;
			}
			// Tension is capped at 1.0; negative values pass through unchanged.
			if ( tension > 1.0f ) tension = 1.0f;
			// With no fill brush given, the area is filled in the pen's own colour.
			if ( brush == null ) brush = new SolidBrush (pen.Color);
			plotLines[lineNo-1] = new PlotLine (pen , tension , brush );
			// Create another queue for the new line being added
			m_inputQueue[lineNo-1] = new Queue();
		}
		/// <summary>
		/// Defines the plotting type to use for the chart
		/// </summary>
		/// <param name="style"> The type to plot the figure <b>Ironic.LineStyles</b></param>
		public void setPlotStyle ( Ironic.LineStyles style )
		{
			m_PlotStyle = style;
			Invalidate();
		}
		/// <summary>
		/// Whether to display the chart background image/blend or the plain background colour
		/// </summary>
		/// <param name="colourmode"> <b>true</b> for the background image or, with none set, the blend of the background colours</param>
		public void setColourMode ( bool colourmode)
		{
			m_colourmode = colourmode;
			Invalidate();
		}
		/// <summary>
		/// Sets the colour of the gridlines
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setGridlineColour(Color colour)
		{
			// This writes the shared static pen, so the change affects every chart.
			StaticPenGrid.Color = colour;
		}
		/// <summary>
		/// Gets the gridline colour
		/// </summary>
		/// <returns> The colour</returns>
		public Color getGridlineColour()
		{
			return StaticPenGrid.Color;
		}
		/// <summary>
		/// Sets the first background colour of the chart
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setBackgroundColour1(Color colour)
		{
			m_colour1 = colour;
		}
		/// <summary>
		/// Gets the first background colour of the chart
		/// </summary>
		/// <returns> The colour</returns>
		public Color getBackgroundColour1()
		{
			return m_colour1;
		}
		/// <summary>
		/// Sets the second background colour of the chart
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setBackgroundColour2(Color colour)
		{
			m_colour2 = colour;
		}
		/// <summary>
		/// Gets the second background colour of the chart
		/// </summary>
		/// <returns> The colour</returns>
		public Color getBackgroundColour2()
		{
			return m_colour2;
		}
		/// <summary>
		/// Sets the background image to use which overrides the background colours
		/// </summary>
		/// <param name="image"> The image to use</param>
		/// <remarks> Use null to disable the background image</remarks>
		public void setChartImage(Image image)
		{
			m_image = image;
		}
		/// <summary>
		/// Gets the background image
		/// </summary>
		/// <returns> The image</returns>
		public Image getChartImage()
		{
			return m_image;
		}
		/// <summary>
		/// Gets the maximum number of plottable lines
		/// </summary>
		/// <returns> Maximum number of plottable lines as an <b>int</b></returns>
		public int getMaxLines()
		{
			return m_maxplotlines;
		}
		/// <summary>
		/// Sets the maximum number of plottable lines on the chart
		/// </summary>
		/// <param name="maxLines"> The maximum number of plottable lines</param>
		/// <remarks> The default value is <b>10</b></remarks>
		public void setMaxLines(int maxLines)
		{
			// Rebuilding the arrays wipes every line and queue and restores the default black line
			// 1; the value is not checked, so zero or less makes the array setup fail.
			m_maxplotlines = maxLines;
			InitializeControl();
		}
		/// <summary>
		/// Resets the queue used for storing and plotting the co-ordinates on the chart
		/// </summary>
		public void resetData()
		{
			for (int i=0; i < m_maxplotlines; ++i)
			{
				// Only active lines get a fresh queue, so lines that are off stay off.
				if ( m_inputQueue[i] != null ) m_inputQueue[i] = new Queue();
			}
			Invalidate();
		}

		#endregion

		#region Overrides

		/// <summary>
		/// OnPaint override: draws the background, the grid lines and each active line's values
		/// </summary>
		/// <param name="e"> Paint event arguments data</param>
		protected override void OnPaint (PaintEventArgs e)
		{
			Rectangle cRect = ClientRectangle;
			// A bitmap of zero size cannot be created
			if (cRect.Width < 1 || cRect.Height < 1 )
				return;

			Bitmap backbuffer = new Bitmap (cRect.Width, cRect.Height);
			Graphics g = Graphics.FromImage (backbuffer);
			g.SmoothingMode = SmoothingMode.AntiAlias;

			// Background: the chart image or the blend when the chart background is in use
			if ( m_colourmode && m_image != null )
				g.DrawImage (m_image, cRect);
			else if ( m_colourmode )
			{
				LinearGradientBrush bgBrush = new LinearGradientBrush (cRect, m_colour1, m_colour2, LinearGradientMode.Horizontal);
				g.FillRectangle (bgBrush, cRect);
				bgBrush.Dispose();
			}
			else
				g.Clear (BackColor);

			// The axes' scale: sample k at k X divisions, the Y range from the bottom (100%) to
			// 10% of the height, the top not under 30 px, as the Y-Axis draws its own
			int divisionsX = m_XAxis.getNumberPointsX ();
			int divisionsY = m_YAxis.getNumberPointsY ();
			float spacingX = m_XAxis.getPixelSpacingX ();
			m_xAxisStartWidth = 0;
			m_xAxisEndWidth = (int)(divisionsX * spacingX);
			m_yAxisStartHeight = convertToCoord (YAxis.Const_yAxisStartHeight, cRect.Height);
			m_yAxisEndHeight = convertToCoord (YAxis.Const_yAxisEndHeight, cRect.Height);
			if ( m_yAxisEndHeight < YAxis.MAXDIVISIONS ) m_yAxisEndHeight = YAxis.MAXDIVISIONS;
			float yMin = m_YAxis.getYMin ();
			float scaleY = (m_yAxisStartHeight - m_yAxisEndHeight) / (m_YAxis.getYMax () - yMin);

			if ( m_GridLines )
			{
				float spacingY = (float)(m_yAxisStartHeight - m_yAxisEndHeight) / divisionsY;
				for (int i=0; i <= divisionsX; i++)
					g.DrawLine (StaticPenGrid, m_xAxisStartWidth + i*spacingX, m_yAxisEndHeight, m_xAxisStartWidth + i*spacingX, m_yAxisStartHeight);
				for (int i=0; i <= divisionsY; i++)
					g.DrawLine (StaticPenGrid, m_xAxisStartWidth, m_yAxisStartHeight - i*spacingY, m_xAxisEndWidth, m_yAxisStartHeight - i*spacingY);
			}

			lock (m_inputQueue)
			{
				for (int line=1; line <= plotLines.Length; ++line)
				{
					PlotLine plotLine = plotLines[line-1];
					if ( plotLine == null || m_inputQueue[line-1] == null ) continue;
					// Values left over after the divisions were lowered are not shown
					while ( m_inputQueue[line-1].Count > divisionsX + 1 )
						deQueue (line);
					object[] values = m_inputQueue[line-1].ToArray ();
					PointF[] points = new PointF[values.Length];
					for (int k=0; k < values.Length; ++k)
						points[k] = new PointF (m_xAxisStartWidth + k*spacingX, m_yAxisStartHeight - ((float)values[k] - yMin)*scaleY);
					// A line at -1 (ignore) takes the chart's smoothing
					float tension = ( plotLine.tension >= 0 ) ? plotLine.tension : m_Smoothing;

					if ( points.Length > 1 && m_PlotStyle == Ironic.LineStyles.FillStyle )
					{
						GraphicsPath area = new GraphicsPath ();
						area.AddCurve (points, tension);
						area.AddLine (points[points.Length-1].X, m_yAxisStartHeight, points[0].X, m_yAxisStartHeight);
						area.CloseFigure ();
						g.FillPath (plotLine.brush, area);
						area.Dispose ();
					}
					if ( points.Length > 1 && m_PlotStyle != Ironic.LineStyles.PointStyle )
						g.DrawCurve (plotLine.pen, points, tension);
					if ( m_PlotStyle == Ironic.LineStyles.PointStyle || m_PlotStyle == Ironic.LineStyles.LineAndPointStyle )
					{
						SolidBrush marker = new SolidBrush (plotLine.pen.Color);
						foreach (PointF point in points)
							g.FillEllipse (marker, point.X - 3, point.Y - 3, 6, 6);
						marker.Dispose ();
					}
				}
			}
			// double buffering
			e.Graphics.DrawImage (backbuffer, 0, 0);
			g.Dispose ();
			backbuffer.Dispose ();
		}

		/// <summary>
		///  No painting on system requirements, Painting only done on request
		/// </summary>
		/// <param name="e"> Paint event arguments data</param>
		protected override void OnPaintBackground (PaintEventArgs e)
		{
		}

		#endregion

		// Internal data and auxillary functions

		#region Internal Data and Helper Functions

		/// <summary>
		/// Initializes constrols, default values
		/// </summary>
		private void InitializeControl()
		{
			// This is set on the shared static grid pen each time any chart is initialised.
			StaticPenGrid.DashStyle = DashStyle.Dash;
			m_inputQueue = new Queue[m_maxplotlines];
			m_Smoothing = Const_SmoothingInit;
			m_GridLines = false;
			m_PlotStyle = Ironic.LineStyles.LineStyle;
			m_colourmode = false;
			// Set default display
			plotLines = new PlotLine[m_maxplotlines];
			for (int i=0; i < m_maxplotlines; ++i)
			{
				plotLines[i] = null;
				m_inputQueue[i] = null;
			}
			// Line 1 starts active with a black 2 px pen. A tension of -1 is stored here, below
			// anything setSmooth can produce.
			plotLines[0] = new PlotLine(new Pen (Color.Black, 2), -1, Brushes.Black);
			m_inputQueue[0] = new Queue();
		}
		/// <summary>
		/// Helper function to convert percentages to pixel
		/// </summary>
		/// <param name="percent"> The percentage to convert to </param>
		/// <param name="frameSize"> The frame size</param>
		/// <returns> The converted value</returns>
		private int convertToCoord (float percent, int frameSize)
		{
			return (int)(percent/100.0*frameSize);
		}
		/// <summary>
		/// Function for adding points to queue for plotting
		/// </summary>
		/// <param name="obj">The value of object to plot</param>
		/// <param name="line">Which line to plot on the chart</param>
		private void addToQueue (object obj , int line)
		{
			// Values for an unknown, out-of-range or inactive line are dropped without notice.
			if ( line > m_maxplotlines || line < 1 || obj == null || plotLines[line-1] == null ) 
				return;
			// Dequeue x number of points if number of plots is different from m_NumberPointsX
			if ( ! Monitor.TryEnter (m_inputQueue) )
				return;
			int NoPoints = m_XAxis.getNumberPointsX();
			// Lose any extra points which may have been added but not dequeued, 
			// extra points don't actually get displayed because only less than m_NumberPointsX+1 are plotted
			while ( m_inputQueue[line-1].Count > NoPoints )
				m_inputQueue[line-1].Dequeue();
			m_inputQueue[line-1].Enqueue (obj);
			Monitor.Exit (m_inputQueue);
		}
		/// <summary>
		///  Function for removing points from queue for plotting
		/// </summary>
		/// <param name="line">The line to remove from</param>
		private void deQueue (int line)
		{
			// A busy lock skips the dequeue. An empty queue makes Dequeue throw while the lock is
			// held, and the lock is then never released.
			if ( ! Monitor.TryEnter (m_inputQueue)) return;
			m_inputQueue[line - 1].Dequeue();
			Monitor.Exit (m_inputQueue);
		}

		#endregion



	
	}
	#endregion //Ironic

}
