using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;

namespace Ironic.LiveGraph
{
	#region Keystruct
	/// <summary>
	/// Data structure for the storage of legend data on the chart
	/// </summary>
	internal class Keystruct 
	{
		/// <summary>
		/// Graphics pen used for the plot colour
		/// </summary>
		public Pen pen;
		/// <summary>
		/// The name of the line for the legend
		/// </summary>
		public string keyname;
		/// <summary>
		/// Initializes a new KeyStruct with the specified pen and keyname
		/// </summary>
		/// <param name="pen_"> The pen</param>
		/// <param name="keyname_"> The key name</param>
		public Keystruct (Pen pen_ , string keyname_){
			pen = pen_ ;
			keyname = keyname_;
		}
	}
	#endregion

	#region KeyControl
	/// <summary>
	/// Representation of a display for the legends/keys on the graph
	/// </summary>
	internal class Keycontrol : System.Windows.Forms.Control
	{
		#region Private variables

		//chart data
		private Hashtable m_keys;
	
		private Color colour1;
		private Color colour2;

		//label data
		private Color m_labelcolour;
                /// <summary>
                /// This field has no access modifier, so it is private.
                /// </summary>
                Font m_labelfont;
		#endregion

		#region Constructor

		/// <summary>
		/// Constructs a KeyControl with the standard properties
		/// </summary>
		public Keycontrol ()
		{
			base.SetStyle(ControlStyles.ResizeRedraw , true);
			base.SetStyle(ControlStyles.UserPaint , true);
			base.SetStyle (ControlStyles.AllPaintingInWmPaint , true);
			base.SetStyle (ControlStyles.Opaque , true);

			// Default legend font; setLabelFont replaces it without disposing it.
			m_labelfont = new Font ("Times New Roman" , 12 , FontStyle.Bold);
			m_labelcolour = Color.Black;
			
			//chart data
			m_keys = new Hashtable();

		}
	
		#endregion

		/// <summary>
		/// Sets the legends to be displayed on the graph
		/// </summary>
		/// <param name="keys"> The hashtable of legend data</param>
		/// <remarks> To ensure consistency between the displayed legend and the corresponding graph point,
		/// the keys should be the same hashtable used to initialize the line codes on the chart</remarks>
		public void setPlotlines (Hashtable keys)
		{
			// The table is kept by reference, so the owner's later changes to it show on the next
			// repaint.
			m_keys = keys;
		}


		/// <summary>
		/// Set first background colour
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setBackgroundColour1(Color colour)
		{
			colour1 = colour;
		}
		/// <summary>
		/// Gets the first background colour
		/// </summary>
		/// <returns> The colour</returns>
		public Color getBackgroundColour1()
		{
			return colour1;
		}
		/// <summary>
		/// Sets a second background colour
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setBackgroundColour2(Color colour)
		{
			colour2 = colour;
		}
		/// <summary>
		/// Gets the second background colour
		/// </summary>
		/// <returns> The colour</returns>
		public Color getBackgroundColour2()
		{
			return colour2;
		}
		/// <summary>
		/// Sets the colour of the legend keys
		/// </summary>
		/// <param name="colour"> The colour</param>
		public void setLabelColour(Color colour)
		{
			m_labelcolour = colour;
		}
		/// <summary>
		/// Gets the colour of the legend keys
		/// </summary>
		/// <returns> The colour</returns>
		public Color getLabelColour()
		{
			return m_labelcolour;
		}

		/// <summary>
		/// Sets the font to use for the keys
		/// </summary>
		/// <param name="font"> The font</param>
		public void setLabelFont(Font font)
		{
			m_labelfont = font;
		}
		/// <summary>
		/// Gets the font used for the keys
		/// </summary>
		/// <returns> The font</returns>
		public Font getLabelFont()
		{
			return m_labelfont;
		}

		#region Overrides
		/// <summary>
		/// Overload function OnPaint
		/// </summary>
		/// <param name="e">Paint event arguments</param>
		protected override void OnPaint (System.Windows.Forms.PaintEventArgs e)
		{
			Bitmap	backbuffer = null;
			Graphics g = null;
			float	yHeight;
			Keystruct key;
			string keyname;
			Pen	p;
			
			Rectangle cRect = ClientRectangle;
			int clientRectangleWidth = cRect.Width;
			int clientRectangleHeight = cRect.Height;
			// A bitmap of zero size cannot be created
			if (clientRectangleWidth < 1 || clientRectangleHeight < 1 )
				return;
			
			backbuffer = new Bitmap (clientRectangleWidth, clientRectangleHeight);
			g = Graphics.FromImage (backbuffer);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			//paint graph backgorund
			g.Clear (Color.White);
			// Left-to-right gradient from colour1 to colour2; with equal colours the fill is
			// plain.
			LinearGradientBrush bgBrush = new LinearGradientBrush (cRect, colour1, colour2 , LinearGradientMode.Horizontal);
			// Fill background
			g.FillRectangle(bgBrush, cRect);
			bgBrush.Dispose();

			StringFormat format = new StringFormat();
			SolidBrush labelbrush = new SolidBrush(m_labelcolour);
		
			//print keys here
			// store position of keys, line drawn relative to the top of h box
			
			IEnumerator ienum = m_keys.Values.GetEnumerator();
			//start at the is end of the chart line so line/keyname in correct location
			int keycount = m_keys.Values.Count-1;
			while ( ienum.MoveNext()) 
			{
				key = ienum.Current as Keystruct;
				if ( key == null ) continue;

				p = key.pen;
				keyname = key.keyname;

				// Entries without a pen or name are skipped, but their slot was already counted,
				// so a gap is left on the left side.
				if ( p == null || keyname == null ) 
				{
					continue;
				}
					//draw first key line
					g.DrawLine( p ,keycount*135+20,40,keycount*135+120,40);

					//Draw circle ends to keys
					g.FillEllipse(Brushes.Thistle, keycount*135+15 ,35, 10 , 10);
					g.DrawEllipse(Pens.Black , keycount*135+15 ,35, 10 , 10);
					
					//Draw circle ends to keys
					g.FillEllipse(Brushes.Thistle, keycount*135+115 ,35, 10 , 10);
					g.DrawEllipse(Pens.Black , keycount*135+115 ,35, 10 , 10);
					
					
					//begin text above the line, alternate keys below it
					yHeight =10;
					// Odd slots put their name below the line (y=45) and even slots above it
					// (y=10), so neighbouring names are less likely to overlap.
					if ( keycount%2 != 0 ) yHeight = 45;
					// The text box is one full slot wide, 135 px, so a long name is clipped
					// instead of spilling into the next slot.
					RectangleF rect = new RectangleF(keycount*135+20 , yHeight , 135 , 20);
					g.DrawString (keyname, m_labelfont, labelbrush, rect , format);
					keycount -= 1;
			}
			//render the graphics object to the screen in one pass
			e.Graphics.DrawImage (backbuffer, 0,0);
			format.Dispose();
			labelbrush.Dispose();
			backbuffer.Dispose();
			g.Dispose();

		}
		/// <summary>
		/// No background painting, painting restricted to OnPaint()
		/// </summary>
		protected override void OnPaintBackground (PaintEventArgs e)
		{
		}
		#endregion
	}
	#endregion
}
