using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Ironic.LiveGraph;

namespace Ironic
{
	/// <summary>
	/// The ChartControl is used to display data with time as the X Axis.
	/// The control is easy to use and provides a good range of properties and methods that control the look and 
	/// feel of the chart.
	/// </summary>
	public partial class ChartControl : System.Windows.Forms.UserControl
	{
		#region data
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;

		private XAxis m_xAxis;                      //our representation of the x axis
		private YAxis m_yAxis;                      //our representation of the y axis
		private StripIronic m_Strip;                      //our main drawing area

		private Queue m_autoQueue;                  //queue for the autoscale function
		private bool m_Autoscale;                   //flag used to denote autoscale is on
		private bool m_MouseDown;                   //left mouse button being used (for drag scroll)
		private int m_yCoordinate;                  //y mouse coordinate
		private int m_AutoScaleSize;                //number of 'samples' to use in the autoscale

		private ControlLook m_bToggle;              //flag to handle the bottom tool bar visibility
		private Hashtable m_keys;                   //small grapic keys for each line

		private Keycontrol m_keycontrol;            //the key control area
		private int m_yaxiswidth;                   //width of the Y axis area - default
		private int m_xaxisheight;                  //height of the X axis area - default
		private int m_keydisplaywidth;              //the width of the key display area
		private IncrementXTime m_incrementtime;     //when to increment the x axis time line
		private bool m_enablescroll;                //mouse wheel and dragging on main chart
		private PlotLineSet[] m_plotlinearray;      //pre-configured lines
        private string m_lucky;

		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.NumericUpDown numericUpDown3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.NumericUpDown numericUpDown4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label trialLabel;
		private System.Windows.Forms.Panel panel10;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region intialisation
		/// <summary>
		/// Constructor.
		/// Simply initialise the control
		/// </summary>
		public ChartControl()
		{
			//set the styles used
			this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer,true);
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

			//setup the key table
			m_keys = new Hashtable();

			// This is set before InitializeComponent and CustomInit so that LicenseKey always
			// returns a non-null string, even while the designer is restoring properties.
			m_lucky = "#####-####-####";                                //set the license key to be invalid default
            
            //initialise the form/user control
			InitializeComponent();
			// CustomInit relies on the axis controls that InitializeComponent creates, because it
			// passes them to the strip it builds. It must therefore run second.
			CustomInit();
			// Runs last so the axes and the strip are all in place before the first label spacing
			// and repaint.
			stagedUpdate();
		}
		#endregion

		#region instance properties
        /// <summary>
        /// Use to activate the control
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        CategoryAttribute("Ironic Chart License Key"), Description("License Key to activate the control")]
        public string LicenseKey
        {
                //set property
            set{
                // Once the stored key matches, every later assignment returns here, so an
                // activated control cannot be switched back to trial mode. The comparison is exact
                // and case-sensitive.
                if(m_lucky.Equals("PtEwB-dAWB-PLC2") == true)       //has the control been activated?
                    return;                                         //yes.  cannot be changed
                else if(value.Equals("PtEwB-dAWB-PLC2") == true)    //does the key match?
                {                                                   //yes.
                    m_lucky = value;                                //activate
                    trialLabel.Visible = false;                     //hide 'evaluation' disclaimer
                }
                else
                    m_lucky = "#####-####-####";                    //invalid - set to default and remind user of trial version
            }
            //get property
            get{
                return (m_lucky);
                
            }
        }

        /// <summary>
		/// Sets or Gets the font to be used for the control groupbox labels
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Display Controls"), Description("Controls label font")]
		public System.Drawing.Font ControlLabelFont{
			set{	
				groupBox1.Font = value;
				groupBox2.Font = value;
				groupBox3.Font = value;}				
			get{	
				return(groupBox1.Font);}}
		
		/// <summary>
		/// Sets or Gets the colour of the groupbox labels
		/// </summary>		
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Colours"), Description("Controls label colour")]
		public System.Drawing.Color ControlLabelColour{
			set{	
				groupBox1.ForeColor = value;
				groupBox2.ForeColor = value;
				groupBox3.ForeColor = value;}				
			get{	
				return(groupBox1.ForeColor);}}

		/// <summary>
		/// Sets or gets the background colour of the Key text window
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Colours"), Description("Key label background colour")]
		public System.Drawing.Color KeyLabelBackColour{
			set{					
				label8.BackColor = value;}				
			get{	
				return(label8.BackColor);}}
		
		/// <summary>
		/// Sets or gets the font for the Key text window
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Key"), Description("Key Section label font")]
		public System.Drawing.Font KeyLabelFont{
			set{					
				label8.Font = value;
				label8.Invalidate();}				
			get{	
				return(label8.Font);}}
		
		/// <summary>
		/// Sets or gets the font for the Key area line names
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Key"), Description("Key Plot Line names font")]
		public System.Drawing.Font KeyNameFont{
			set{					
				m_keycontrol.setLabelFont(value);
				m_keycontrol.Invalidate();}				
			get{	
				return(m_keycontrol.getLabelFont());}}
		
		/// <summary>
		/// Sets or gets the colour of the Key area label
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Colours"), Description("Key label Colour")]
		public System.Drawing.Color KeyLabelColour{
			set{					
				label8.ForeColor = value;
				label8.Invalidate();}				
			get{	
				return(label8.ForeColor);}}

		/// <summary>
		/// Sets or gets the colour of the Key area name
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Colours"), Description("Key Name Colour")]
		public System.Drawing.Color KeyNameColour{
			set{					
				m_keycontrol.setLabelColour(value);
				m_keycontrol.Invalidate();}				
			get{	
				return(m_keycontrol.getLabelColour());}}

		/// <summary>
		/// Controls wheter the display is locked to the user or can be used for display of the key area/toolbars
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(false),
		Description("Lock the display so that a user cannot change the view (i.e. visibility of Key window and Controls display)")]		
		public bool LockControl
		{			
			set{
				// The lock is stored only as the button's Enabled state, and the getter reads it
				// back from there.
				button1.Enabled = (value==true?false:true);
				button1.Visible=(value==true?false:true);
				this.Invalidate();}
			get{
				return((button1.Enabled==true)?false:true);}}
		
		/// <summary>
		/// Controls wether the display is locked to the user with regards to scrolling and panning with the mouse, or whether the user can alter the axis
		/// </summary>
		[Browsable(true),  DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(true),
		Description("Lock the display so that a User cannot change the display range through dragging the Mouse or use of the Scroll Wheel")]		
		public bool EnableUserScroll
		{			
			set{
				m_enablescroll = value;}
			get{
				return(m_enablescroll);}}
		
		/// <summary>
		/// gets or sets the maximum number of lines that may be plotted on the chart
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(10),
		Description("Maximum number of Plot Lines required")]				
		public int MaxPlotLines
		{			
			set{m_Strip.setMaxLines(value);}
			get{return(m_Strip.getMaxLines());}}
		
		/// <summary>
		/// Sets or gets whether the x axis is to be displayed
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), DefaultValue(false),
		Description("Hide the X Axis")]				
		public bool HideXAxis
		{			
			set{
				// The remembered height is kept, so showing the axis again restores the last valid
				// XAxisHeight rather than a fixed size.
				panel2.Height = (value==true?0:m_xaxisheight);
				m_xAxis.setXAxisInvisible(value);
				m_yAxis.Invalidate();
				m_Strip.Invalidate();}
			get{
				// A height of zero or less is what the getter reports as hidden.
				return((panel2.Height<=0)?true:false);}}


		/// <summary>
		/// Sets or gets whether the y axis is to be displayed
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Y Axis"), DefaultValue(false),
		Description("Hide the Y Axis")]				
		public bool HideYAxis
		{			
			set{
				panel4.Width = (value==true?0:m_yaxiswidth);
				// The X axis start offset follows the Y axis width so that the X labels line up
				// with the chart area when the Y axis is hidden.
				m_xAxis.setStartWidth(value==true?0:m_yaxiswidth);
				m_yAxis.setYAxisInvisible(value);
				m_xAxis.Invalidate();
				m_Strip.Invalidate();}
			get{
				return((panel4.Width<=0)?true:false);}}
		
		/// <summary>
		/// Sets or gets the unit of measurement for the Y Axis
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Y Axis"), DefaultValue("Units"),
		Description("Sets the Y Axis units")]				
		public string YAxisUnits
		{			
			set{	
				m_yAxis.setUnits(value);
				m_yAxis.Invalidate();}
			get{
				return(m_yAxis.getUnits());}}

		
		/// <summary>
		/// Sets or gets the unit of measurement for the X Axis
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), DefaultValue("Samples"),
		Description("Sets the X Axis units")]				
		public string XAxisUnits
		{			
			set{					
				m_xAxis.setUnits(value);
				this.Invalidate();}
			get{
				return(m_xAxis.getUnits());}}

		
		/// <summary>
		/// Sets or gets the number of samples used by the autoscale function
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(50),
		Description("Sets the Autoscale sample size")]				
		public int AutoScaleSize
		{			
			set{	
				// Only values from 2 to 199 are kept; anything else is silently ignored. The lower
				// bound keeps the n-1 in calculateSD above zero.
				if((value>1) && (value<200))
					m_AutoScaleSize = value;}				
			get{	
				return(m_AutoScaleSize);}}
		
		/// <summary>
		/// Sets or gets the number of X axis divisions
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), DefaultValue(30),
		Description("Sets the number of divisions on the X Axis")]				
		public int XAxisDivisions
		{			
			set{	
				// The value is range-checked against the up-down control, which throws when out of
				// range. The axis itself is updated through that control's ValueChanged handler.
				if((value>=numericUpDown1.Minimum)&&(value<=numericUpDown1.Maximum))
					numericUpDown1.Value = value;}				
			get{	
				return(m_xAxis.getNumberPointsX());}}

		
		/// <summary>
		/// Sets or gets the number of Y axis divisions
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Y Axis"), DefaultValue(5),
		Description("Sets the number of divisions on the Y Axis")]				
		public int YAxisDivisions
		{			
			set{	
				if((value>=numericUpDown4.Minimum)&&(value<=numericUpDown4.Maximum))
					numericUpDown4.Value = value;}				
			get{	
				return(m_yAxis.getNumberPointsY());}}
		
		
		/// <summary>
		/// Sets or gets the maximum range of value for the Y Axis
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Y Axis"), DefaultValue(100),
		Description("Sets the maximum range value on the Y Axis")]				
		public float MaxYAxisValue
		{			
			set{	
				// The axis is not set directly. The value goes through the up-down control, whose
				// handler applies it and reverts it if it is refused.
				numericUpDown2.Value = (decimal)value;}	
			get{			
				return((float)numericUpDown2.Value);}
		}
		
		/// <summary>
		/// Sets or gets the minimum range of value for the Y Axis
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Y Axis"), DefaultValue(0),
		Description("Sets the minimum range value on the Y Axis")]				
		public float MinYAxisValue
		{			
			set{	
				numericUpDown3.Value = (decimal)value;}	
			get{			
				return((float)numericUpDown3.Value);}
		}
		
		/// <summary>
		/// Sets or gets whether to show or hide the axis gridlne
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(true),
		Description("Display Gridlines")]				
		public bool Gridlines
		{			
			set{	
				checkBox1.Checked = value;}	
			get{			
				return(checkBox1.Checked);}
		}
		
		/// <summary>
		/// Sets or gets whether to display the background image or the 'normal' background colours
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(false),
		Description("Display Chart background image/blend")]				
		public bool UseChartBackground
		{			
			set{	
				checkBox3.Checked = value;}				
			get{				
				return(checkBox3.Checked);}}
		
		/// <summary>
		/// Sets or gets whether to display in autoscale mode (determined by the AutoScaleSize property)
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(false),
		Description("Use the Chart Autoscale function (varies the X Axis range according to a number of previous samples - as determined by the AutoScaleSize property)")]				
		public bool Autoscale
		{			
			set{	
				checkBox2.Checked = value;}				
			get{
				return(checkBox2.Checked);}}
		
		/// <summary>
		/// Sets or gets how much smoothing should be performed on the chart area
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(5),
		Description("Set the degree of line smoothing")]				
		public int Smoothness
		{			
			set{	
				// Values outside 0..trackBar1.Maximum are ignored, so the slider and the strip
				// always hold the same smoothing value.
				if((value>=0)&&(value<=trackBar1.Maximum))
				{
					trackBar1.Value = value;
					m_Strip.setSmooth(value);
					m_Strip.Invalidate();
				}}				
			get{
				return(trackBar1.Value);}}


		/// <summary>
		/// Sets or gets the background colour of the control
		/// </summary>		
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Colours"), Description("Set the background colour")]
		public Color Background{			
			set{	base.BackColor = value;
				trackBar1.BackColor = value;
				m_xAxis.BackColor = value;
				m_yAxis.BackColor = value;
				m_xAxis.Invalidate();
				m_yAxis.Invalidate();
				trackBar1.Invalidate();
				this.Update();}				
			get{	
				return(base.BackColor);}}

		/// <summary>
		/// Sets or gets the gridlines colour - to be used if UserChartBackground property is not set
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		CategoryAttribute("Ironic Chart Colours"), Description("Set the Gridlines colour")]
		public Color GridlinesColour{			
			set{
				m_Strip.setGridlineColour(value);
				m_Strip.Invalidate();}				
			get{
				return(m_Strip.getGridlineColour());}}

		/// <summary>
		/// Sets or gets the Key area back colour 1
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Set the Key Area background colour (blend colour 1)")]				
		public Color KeyBackColour1{
			set{
				m_keycontrol.setBackgroundColour1(value);
				m_keycontrol.Invalidate();}				
			get{
				return(m_keycontrol.getBackgroundColour1());}}			

		/// <summary>
		/// Sets or gets the Key area back colour 2 - used if UseChartBackground property not set to true
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Set the Key Area background colour (blend colour 2)")]				
		public Color KeyBackColour2{
			set{
				m_keycontrol.setBackgroundColour2(value);
				m_keycontrol.Invalidate();}				
			get{
				return(m_keycontrol.getBackgroundColour2());}}
		
		/// <summary>
		/// Sets or gets the Chart area back colour 1 - used if UseChartBackground property not set to false
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Set the Chart Area background colour (blend colour 1)")]				
		public Color ChartBackColour1{
			set{
				m_Strip.setBackgroundColour1(value);
				m_Strip.Invalidate();}				
			get{
				return(m_Strip.getBackgroundColour1());}}			
		


		/// <summary>
		/// Sets or gets the Chart area back colour 2
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Set the Chart Area background blend colour (blend colour 2)Set the Chart Area background colour (blend colour 1). NB only visible when UseChartBackground property is enabled\"\"")]				
		public Color ChartBackColour2{
			set{
				m_Strip.setBackgroundColour2(value);
				m_Strip.Invalidate();}				
			get{
				return(m_Strip.getBackgroundColour2());}}

		/// <summary>
		/// Sets or gets the Chart area back image - overriden by use use of colour properties
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), Description("Set the Chart Area background image")]
		public Image ChartImage{
			set{
				m_Strip.setChartImage(value);
				m_Strip.Invalidate();}				
			get{
				return(m_Strip.getChartImage());}}	
		
		/// <summary>
		/// Resets the chart image after a user has set an image
		/// </summary>
		public void ResetChartImage()
		{
			m_Strip.setChartImage(null);
			m_Strip.Invalidate();
		}	

		/// <summary>
		/// Sets or gets the toggle button image when the bottom toolbar is open
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), Description("Set the Toggle Control Button image (open)")]
		public Image ButtonImageOpen{
			set{
				// The open image is kept in slot 0 of the image list. ResetButtonImageOpen copies
				// the default back into that slot from slot 2.
				imageList1.Images[0] = imageList1.Images[4];
				imageList1.Images[0] = value;
				button1.Invalidate();}			
			get{	
				return(imageList1.Images[0]);}}	
		
		/// <summary>
		/// Resets the button image to the default 'open' image
		/// </summary>
		public void ResetButtonImageOpen()
		{
			imageList1.Images[0] = imageList1.Images[2];
			button1.Invalidate();
		}	

		/// <summary>
		/// Sets or gets the toggle button image when the bottom toolbar is closed
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), Description("Set the Toggle Control Button image (closed)")]
		public Image ButtonImageClosed{
			set{
				// The closed image is kept in slot 1, and its default is restored from slot 3.
				imageList1.Images[1] = imageList1.Images[4];
				imageList1.Images[1] = value;
				button1.Invalidate();}				
			get{	
				return(imageList1.Images[1]);}}	
		
		/// <summary>
		/// Resets the button image to the default 'closed' image
		/// </summary>
		public void ResetButtonImageClosed()
		{
			imageList1.Images[1] = imageList1.Images[3];
			button1.Invalidate();
		}	

		/// <summary>
		/// Sets or gets the style of display or whether or not to display any controls
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(ControlLook.KeyAndControls),
		Description("Display Control styles - controls the view available to the User")]				
		public ControlLook DisplayControl
		{			
			set{	
				this.setDisplayControl(value);
				this.Invalidate();}				
			get{
				// toggleToolBar applies the look and then advances m_bToggle, so the stored value
				// is always one step ahead of what is shown. Subtracting one recovers the current
				// look, and a stored NotVisible means KeyAndControls was the last one applied.
				return((m_bToggle==ControlLook.NotVisible)? ControlLook.KeyAndControls : m_bToggle - 1);}}
		
		/// <summary>
		/// Sets or gets how the data works plotted on screen (with static defined colours/shapes)
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), DefaultValue(LineStyles.LineStyle),
		Description("Plot Line styles for the display")]				
		public LineStyles PlotLineStyle
		{			
			set{
				switch(value)
				{
					case LineStyles.LineStyle:
						radioButton1.Checked=true;
						break;
					
					case LineStyles.PointStyle:
						radioButton2.Checked=true;
						break;
					
					case LineStyles.LineAndPointStyle:
						radioButton3.Checked=true;
						break;
					
					case LineStyles.FillStyle:
						radioButton4.Checked=true;
						break;
					
					// Undefined enum values fall back to the plain line style.
					default:
						radioButton1.Checked=true;
						break;
				}
			}
			get{
				return((radioButton2.Checked==true)? LineStyles.PointStyle :
				((radioButton3.Checked==true)? LineStyles.LineAndPointStyle :
				((radioButton4.Checked==true)? LineStyles.FillStyle : LineStyles.LineStyle)));}}
		
		/// <summary>
		/// Sets or gets the start time for the X Axis
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), DefaultValue(0.0),
		Description("Sets the initial start time on the X Axis Labels")]				
		public float StartTime
		{			
			set{	
				m_xAxis.setStartTime(value);
				m_xAxis.Invalidate();}				
			get{				
				return(m_xAxis.getStartTime());}}
		
		/// <summary>
		/// Sets or gets the time interval for the X Axis - 0 hide the values
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), DefaultValue(1.0),
		Description("Sets the X Axis time interval (NB set to zero to hide the time values)")]				
		public float TimeInterval
		{			
			set{	
				m_xAxis.setTimePlotInterval(value);
				m_xAxis.Invalidate();}				
			get{	
				return(m_xAxis.getTimePlotInterval());}}
		
		/// <summary>
		/// Sets or gets the X Axis values font
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), Description("Sets the X Axis time values font")]				
		public Font XAxisValuesFont
		{			
			set{	
				m_xAxis.setValueFont(value);
				m_xAxis.Invalidate();}				
			get{	
				return(m_xAxis.getValueFont());}}
		
		/// <summary>
		/// Sets or gets the X Axis labels font
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), Description("Sets the X Axis label font")]				
		public Font XAxisLabelFont
		{			
			set{	
				m_xAxis.setLabelFont(value);
				m_xAxis.Invalidate();}				
			get{	
				return(m_xAxis.getLabelFont());}}
		
		/// <summary>
		/// Sets or gets the X Axis height
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), DefaultValue(60),
		Description("Sets the X Axis Height")]				
		public int XAxisHeight
		{			
			set{	
				// Heights outside 30..100 are ignored, but the control still repaints.
				if((value>=30)&&(value<=100))
				{
					panel2.Height = value;
					m_xaxisheight = value;}
				this.Invalidate();}				

			get{	
				return(panel2.Height);}}

		/// <summary>
		/// Sets or gets the width of the Y Axis
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Y Axis"), DefaultValue(55),
		Description("Sets the Y Axis Width")]				
		public int YAxisWidth
		{			
			set{	
				// Widths under 30 are ignored. An accepted width also moves the X axis start
				// offset to keep the two axes aligned.
				if(value>=30)
				{
					panel4.Width = value;
					m_yaxiswidth = value;
					m_xAxis.setStartWidth(value);}
				m_xAxis.Invalidate();
				m_yAxis.Invalidate();}				
			get{	
				return(panel4.Width);}}

		/// <summary>
		/// Sets or gets the Y Axis values font
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Y Axis"), Description("Sets the Y Axis values font")]				
		public Font YAxisValuesFont
		{			
			set{	
				m_yAxis.setValueFont(value);
				m_yAxis.Invalidate();}				
			get{	
				return(m_yAxis.getValueFont());}}
		
		/// <summary>
		/// Sets or gets the font for the Y Axis labels
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Y Axis"), Description("Sets the Y Axis label font")]				
		public Font YAxisLabelFont
		{			
			set{	
				m_yAxis.setLabelFont(value);
				m_yAxis.Invalidate();}				
			get{	
				return(m_yAxis.getLabelFont());}}
		
		/// <summary>
		/// Sets or gets the colour of the Y Axis labels
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Sets the Y Axis label colour")]				
		public Color YAxisLabelColour
		{			
			set{	
				m_yAxis.setLabelColour(value);
				m_yAxis.Invalidate();}				
			get{	
				return(m_yAxis.getLabelColour());}}
		
		/// <summary>
		/// Sets or gets the colour of the X Axis labels
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Sets the X Axis - label colour")]				
		public Color XAxisLabelColour
		{			
			set{	
				m_xAxis.setLabelColour(value);
				m_xAxis.Invalidate();}				
			get{	
				return(m_xAxis.getLabelColour());}}		
		
		/// <summary>
		/// Sets or gets the colour of the X Axis values
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Sets the X Axis value colour")]				
		public Color XAxisValueColour
		{			
			set{	
				m_xAxis.setValueColour(value);
				m_xAxis.Invalidate();}				
			get{	
				return(m_xAxis.getValueColour());}}
		
		/// <summary>
		/// Sets or gets the colour of the Y Axis values
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Sets the Y Axis - value colour")]				
		public Color YAxisValueColour
		{			
			set{	
				m_yAxis.setValueColour(value);
				m_yAxis.Invalidate();}				
			get{	
				return(m_yAxis.getValueColour());}}
		
		/// <summary>
		/// Sets or gets the colour of the Y Axis graph line
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Sets the Y Axis - axis colour")]				
		public Color YAxisAxisColour
		{			
			set{	
				m_yAxis.setAxisColour(value);
				m_yAxis.Invalidate();}				
			get{	
				return(m_yAxis.getAxisColour());}}
		
		/// <summary>
		/// Sets or gets the colour of the X Axis graph line
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart Colours"), Description("Sets the X Axis - axis colour")]				
		public Color XAxisAxisColour
		{			
			set{	
				m_xAxis.setAxisColour(value);
				m_xAxis.Invalidate();}				
			get{	
				return(m_xAxis.getAxisColour());}}
		
		/// <summary>
		/// Sets or gets when to incrememnt the time - either manually or automatically on plot/samples
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart X Axis"), DefaultValue((int)IncrementXTime.OnPlotLine1),
		Description("How to Increment the time value - either on any call to plot 'PlotLine Number 1', or manually, i.e. a call to the IncrementTime method")]				
		public IncrementXTime IncrementTime
		{			
			set{
			m_incrementtime = value;}
			get{
				return(m_incrementtime);}}

		
		/// <summary>
		/// Sets or gets an array of pre-defined plotlines
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
		CategoryAttribute("Ironic Chart General"), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		Description("Pre-defined Plot Line collection")]				
		public PlotLineSet[] PlotLineCollection
		{			
			set{
			m_plotlinearray = value;
			UpdatePlotArray();}
			get{
				return(m_plotlinearray);}}
				

		#endregion
		
		#region instance methods

		/// <summary>
		/// Method to dispose of the class instance
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Method to plot a single value to a chart line
		/// </summary>
		/// <param name="line">the line to plot to</param>
		/// <param name="value">the value to be plotted</param>
		public void plotValue(int line, float value)
		{
			int[] lines = new int[1];
			float[] values = new float[1];
			lines[0] = line;                       //our line number to be plotted to
			values[0] = value;                     //the value
            plotMultipleValues(lines,values);      //call the multiple points function
		}
	
		/// <param name="line">An array of integer data to denote the lines to be plotted to. 
		/// The no. of lines plotted on the chart is equivalent to the array length.  I.E. one array can contain 
		/// down to a minimum of 1 #</param>
		/// <param name="value">The values to be plotted.  The array needs to be the same length as the line array</param>
		/// <summary>
		/// Method to plot a set of lines and values.
		/// </summary>
		public void plotMultipleValues(int[] line,float[] value)
		{
			int linecount = 0;                          //the no. of lines
			float[] temp = null;
			int lowValue,highValue;
			float meanValue;
			double SDvalue;
			int pointcount;
			int loop;
	
			linecount = line.Length;					//no. of lines
			pointcount = value.Length;                  //the no. of points

			// The call is ignored when either array is empty or the lengths differ, so each line
			// number always has a value to pair with.
			if((linecount>=1) && (pointcount>=1) && (linecount==pointcount))
			{
				m_Strip.plotValues(line,value);              //send to our main chart
                // Only the first entry of the line array is checked. A batch advances the time
                // once when it starts with line 1, wherever else line 1 appears in it.
                if((line[0]==1) && (m_incrementtime == IncrementXTime.OnPlotLine1))    //have we asked for an increment?
					this.TimeIncrement();            //yes.  increment the time

				if(m_Autoscale == true)             //autoscale on?		
				{                                   //yes.
					// Only the first value of each call feeds the autoscale buffer, so the range
					// follows whichever line is listed first.
					addToQueue(value[0]);               //add data to the buffer
					// Nothing is recalculated until the buffer holds at least AutoScaleSize
					// samples.
					if(m_autoQueue.Count>=m_AutoScaleSize)  //current size of buffer
					{
						temp = new float[m_autoQueue.Count];   //new local buffer
						
						for(loop=0;loop<temp.Length;loop++)
							temp[loop] = popFromQueue();    //copy data
						
						meanValue = calculateMean(temp);    //mean figure
						SDvalue = calculateSD(temp,meanValue);  //Std dev figure
						// The new range is the mean plus or minus 1.1 standard deviations, rounded
						// to whole units. For example, a mean of 50 with a deviation of 10 gives a
						// maximum of 61 and a minimum of 39.
						highValue = (int)Math.Round((meanValue + (SDvalue*1.1)),0);     //calculate chart range max limit
						lowValue = (int)Math.Round((meanValue - (SDvalue*1.1)),0);  //calculate chart range min limit
						
						// Each limit is clamped into its up-down control's own range before it is
						// assigned, because setting NumericUpDown.Value outside Minimum..Maximum
						// throws.
						if(highValue>=numericUpDown2.Minimum)   //data valid?
						{
							if(highValue<=numericUpDown2.Maximum)   //data valid?
								numericUpDown2.Value = highValue;   //yes
							else
								numericUpDown2.Value = numericUpDown2.Maximum;  //no, default
						}
						else
							numericUpDown2.Value = numericUpDown2.Minimum;  //no, default
						
						if(lowValue<=numericUpDown3.Maximum)    //data valid ?
						{
							if(lowValue>=numericUpDown3.Minimum) //data valid?
								numericUpDown3.Value = lowValue; //yes
							else
								numericUpDown3.Value = numericUpDown3.Minimum;  //no, default
						}
						else
							numericUpDown3.Value = numericUpDown3.Maximum;  //no, default
					}
				}
			}
		}


        /// <summary>
		/// Method to reset the entire control to it's default state
		/// </summary>
        public void resetAll()
        {
            // Clearing the autoscale buffer stops samples plotted before the reset from affecting
            // the next range calculation.
            m_autoQueue.Clear();
            m_Strip.resetData();
            m_xAxis.resetData();
        }


		/// <summary>
		/// Method used to increment the time at a point in the code (depending on the IncrementTime property)
		/// <remarks>TimeIncrement/samples are based on number, not time value</remarks>
		/// </summary>
		public void TimeIncrement()
		{
			m_xAxis.IncrementTime();          //increment
			m_xAxis.Invalidate();             //and draw
		}


		/// <summary>
		/// Method to set the chart line attributes
		/// </summary>
		/// <param name="lineNo">The line number</param>
		/// <param name="pen">The GDI style pen to be used on the chart line</param>
		/// <param name="tension">The tension to be used for this line</param>
		/// <param name="keyname">The text to be shown in the Key area</param>
		/// <param name="brush">The GDI style brush (optional) to be used for this line</param>
		public void setPlotLine(int lineNo,Pen pen, float tension, string keyname, Brush brush)
		{
			m_Strip.setPlotLine(lineNo,pen,tension,brush);
				// Setting a line number that is already present replaces its key entry rather than
				// adding a duplicate, so the width calculation below counts each line only once.
				if(m_keys.Contains(lineNo)==true)
					m_keys[lineNo] = new Keystruct(pen,keyname);
				else
					m_keys.Add(lineNo,new Keystruct(pen,keyname));

				// Each key entry gets 135 pixels plus a 30 pixel margin. For example, three lines
				// give 3*135+30 = 435. The raw figure is kept in m_keydisplaywidth so that
				// key_Resizing can tell whether the panel is wider than the content.
				int size = m_keys.Count * 135 + 30;

				m_keydisplaywidth = size;

				// The key control never gets narrower than the panel minus 106 pixels, so its
				// background still fills the area when there are few lines.
				if(size < (panel9.Width-106))
					size = (panel9.Width-106);

				m_keycontrol.Width = size;
			m_keycontrol.Invalidate();
		}

		/// <summary>
		/// Method to set the chart line attributes
		/// </summary>
		/// <param name="lineNo">The line number</param>
		/// <param name="pen">The GDI style pen to be used on the chart line</param>
		/// <param name="tension">The tension to be used for this line</param>
		/// <param name="keyname">The text to be shown in the Key area</param>
		public void setPlotLine(int lineNo,Pen pen, float tension, string keyname)
		{
			this.setPlotLine(lineNo,pen,tension,keyname,null);
		}
		
		/// <summary>
		/// Method to set the chart line attributes
		/// </summary>
		/// <param name="lineNo">The line number</param>
		/// <param name="pen">The GDI style pen to be used on the chart line</param>
		/// <param name="tension">The tension to be used for this line</param>
		public void setPlotLine(int lineNo,Pen pen, float tension)
		{
			this.setPlotLine(lineNo,pen,tension,null);
		}

		/// <summary>
		/// Method to set the chart line attributes
		/// </summary>
		/// <param name="lineNo">The line number</param>
		/// <param name="pen">The GDI style pen to be used on the chart line</param>
		/// <param name="keyname">The text to be shown in the Key area</param>
		/// <param name="brush">The GDI style brush (optional) to be used for this line</param>
		public void setPlotLine(int lineNo,Pen pen, string keyname, Brush brush)
		{
			// A tension of -1 is passed when the caller gives none. How it is handled is up to the
			// strip's setPlotLine.
			this.setPlotLine(lineNo,pen,-1,keyname,brush);
		}

		/// <summary>
		/// Method to set the chart line attributes
		/// </summary>
		/// <param name="lineNo">The line number</param>
		/// <param name="pen">The GDI style pen to be used on the chart line</param>
		public void setPlotLine(int lineNo,Pen pen)
		{
			this.setPlotLine(lineNo,pen,-1,null);
		}
		
		/// <summary>
		/// Method to set the chart line attributes
		/// </summary>
		/// <param name="lineNo">The line number</param>
		/// <param name="pen">The GDI style pen to be used on the chart line</param>
		/// <param name="keyname">The text to be shown in the Key area</param>
		public void setPlotLine(int lineNo,Pen pen, string keyname)
		{
			this.setPlotLine(lineNo,pen,-1,keyname);
		}

		/// <summary>
		/// Method to set the chart line attributes
		/// </summary>
		/// <param name="lineNo">The line number</param>
		/// <param name="pen">The GDI style pen to be used on the chart line</param>
		/// <param name="brush">The GDI style brush (optional) to be used for this line</param>
		public void setPlotLine(int lineNo,Pen pen, Brush brush)
		{
			this.setPlotLine(lineNo,pen,-1,null,brush);
		}
		
		/// <summary>
		/// Method to handle the pre-confiugred plot lines (if any) defined by a user
		/// </summary>
		private void UpdatePlotArray()
		{
			PlotLineSet plotline = null;            //plot line
			int loop;
			Pen pen;
			Brush fill = null;

			pen = null;
			// The keys are cleared first so that lines from an earlier, longer collection do not
			// stay in the legend.
			m_keys.Clear();

			// The loop starts at 1 because plot lines are numbered from 1. Array element 0 becomes
			// line 1, which is the line that drives the time increment in plotMultipleValues.
			for(loop=1;loop<=m_plotlinearray.Length;loop++)
			{
				plotline = m_plotlinearray[loop-1];
				fill = null;

				// A texture brush is only made when the set has a fill image; otherwise the line
				// gets a null brush.
				if(plotline.FillImage != null)          //is there a background image defined?
					fill = new TextureBrush(plotline.FillImage);
				
				pen = new Pen(plotline.Colour,plotline.LineWidth);
				pen.DashStyle = plotline.DashStyle;

				this.setPlotLine(loop,pen,plotline.LineTension,plotline.Name,fill);
			}
		}
		#endregion
		
		#region instance worker methods
		/// <summary>
		/// Method to set the chart top level range value.  Called by the numeric up down
		/// </summary>
        /// <param name="max">Max value</param>
		private bool setMaxRange(float max)
		{		
			return(m_yAxis.setMaxRange(max));
		}
		
		/// <summary>
		/// Method to set the chart bottom level range value.  Called by the numeric up down
		/// </summary>
		/// <param name="min">Min value</param>
		private bool setMinRange(float min)
		{		
			return(m_yAxis.setMinRange(min));
		}
		
		/// <summary>
		/// Method to set the X axis divisions.  Calls by the numeric up down
		/// </summary>
		/// <param name="divisions">Number of divisions</param>
		private bool setXAxisDivision(int divisions)
		{
			return(m_xAxis.setNumberPointsX(divisions));
		}
		
		/// <summary>
		/// Method to set the Y axis divisions.  Called by the numeric up down
		/// </summary>
		/// <param name="divisions">Number of divisions</param>
		private bool setYAxisDivision(int divisions)
		{			
			return(m_yAxis.setNumberPointsY(divisions));
		}
		
		/// <summary>
		/// Mehtod to toggle the bottom user control area
		/// </summary>
		private void setDisplayControl(ControlLook look)
		{
			// Values outside the NotVisible..KeyAndControls range are ignored, which leaves the
			// current look in place.
			if((look>=ControlLook.NotVisible)&&(look<=ControlLook.KeyAndControls))
			{
				m_bToggle = look;
				this.toggleToolBar();
			}
		}
	
		/// <summary>
		/// Method to perform custom initialization of the control
		/// </summary>
		private void CustomInit()
		{
			this.m_Strip = new StripIronic(this.m_xAxis,this.m_yAxis);
			// Layout is suspended while the strip and key control are added, and resumed at the
			// end without forcing a layout pass.
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			
			PlotLineSet plotline = null;

			// The default collection has one unnamed-style line, so a newly placed control already
			// shows one key entry.
			m_plotlinearray = new PlotLineSet[1];
			plotline = new PlotLineSet();
			plotline.Name = "Plot Line #1";

			m_plotlinearray[0] = plotline;

			m_bToggle = ControlLook.NotVisible;                               //default
			m_enablescroll = true;                                            //default
			m_incrementtime = IncrementXTime.OnPlotLine1;
			
			m_yaxiswidth = 55;                          //default width of y axis area
			m_xaxisheight = 60;                         //default height of x axis area

			m_MouseDown = false;
			m_AutoScaleSize = 50;
			m_yCoordinate = 0;
			m_Autoscale = false;

			m_autoQueue = new Queue();                  //queue for buffering used for Autoscale

			// The slider holds the initial smoothing constant multiplied by ten, because a track
			// bar only takes integers.
			trackBar1.Value = (int)(StripIronic.Const_SmoothingInit*10);

			this.m_Strip.BackColor = System.Drawing.Color.AliceBlue;
			this.m_Strip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_Strip.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_Strip.Location = new System.Drawing.Point(0, 0);
			this.m_Strip.Name = "m_Strip";
			this.m_Strip.Size = new System.Drawing.Size(60, 272);
			this.m_Strip.TabIndex = 0;
			this.m_Strip.MouseWheel+=new System.Windows.Forms.MouseEventHandler(m_Strip_MouseWheel);
			this.m_Strip.MouseDown+=new System.Windows.Forms.MouseEventHandler(m_Strip_MouseDown);
			this.m_Strip.MouseUp+=new System.Windows.Forms.MouseEventHandler(m_Strip_MouseUp);
			this.m_Strip.MouseMove+=new System.Windows.Forms.MouseEventHandler(m_Strip_MouseMove);
			
			// The up-down limits are set before their values so that the axis's starting range is
			// inside the allowed bounds.
			numericUpDown2.Maximum = (decimal)YAxis.CONSTRANGEMAX;   //Y Axis max range in chart - determined by NumericUpdown controls
			numericUpDown3.Minimum = (decimal)YAxis.CONSTRANGEMIN;   //Y Axis min range in chart - determined by NumericUpdown controls
			numericUpDown2.Value = (decimal)m_yAxis.getYMax();       //Y Axis max range in chart - determined by NumericUpdown controls
			numericUpDown3.Value = (decimal)m_yAxis.getYMin();       //Y Axis min range in chart - determined by NumericUpdown controls
			
            m_keycontrol = new Keycontrol();                         //key control for graphs

			m_keydisplaywidth = 0;
			// The key control starts exactly as wide as its panel. m_keydisplaywidth is 0 until a
			// line is set.
			m_keycontrol.Width = panel10.Width;
			m_keycontrol.Dock = DockStyle.Left;

			panel10.Controls.Add(m_keycontrol);
			
			m_keycontrol.setPlotlines(m_keys);
			
			m_xAxis.BackColor = this.BackColor;
			m_yAxis.BackColor = this.BackColor;
			
			panel6.Controls.Add(this.m_Strip);
			
			trackBar1.BackColor = this.BackColor;	 
		
			//now call config, and resume layout - layout is suspended
			//during this function in the interests of speed
						
			UpdatePlotArray();
			
			this.panel6.ResumeLayout(false);
			this.ResumeLayout(false);
		}	

		/// <summary>
		/// Internal - added to Autoscale queue
		/// </summary>
		/// <param name="value">Value</param>
		private void addToQueue(float value)
		{
			// The enqueue is locked on the queue itself, so any other code that takes the same
			// lock is serialised with it.
			System.Threading.Monitor.Enter(m_autoQueue);
			m_autoQueue.Enqueue(value);
			System.Threading.Monitor.Exit(m_autoQueue);
		}

		/// <summary>
		/// Internal - take the oldest value off the Autoscale queue
		/// </summary>
		private float popFromQueue()
		{
			System.Threading.Monitor.Enter(m_autoQueue);
			float value = (float)m_autoQueue.Dequeue();
			System.Threading.Monitor.Exit(m_autoQueue);
			return(value);
		}
		
		/// <summary>
		/// Internal - calculate the standard deviation
		/// </summary>
		/// <param name="mean">the mean value to be used in calculation</param>
		/// <param name="buffer">the Autoscale buffer</param>
		private double calculateSD(float[] buffer,float mean)
		{
			double temp = 0;

			for(int loop=0;loop<buffer.Length;loop++)
			{
				double work = buffer[loop]-mean;
				temp += (work*work);
			}
			
			// This is the sample deviation, dividing by n-1. AutoScaleSize only accepts values
			// above 1, so the buffer passed here holds at least two items and the divisor is never
			// zero.
			return(Math.Sqrt(temp/(buffer.Length - 1)));  //and return standard deviation
		}

	
		/// <summary>
		/// Internal - calculate the mean
		/// </summary>
		/// <param name="buffer">the buffer of data</param>
		private float calculateMean(float[] buffer)
		{
			float mean = 0;

			for(int loop=0;loop<buffer.Length;loop++)
				mean+=buffer[loop];                     //add point
			
			// The input is never empty here, because the autoscale check guarantees at least
			// AutoScaleSize entries.
			mean = mean / buffer.Length;         //average
			
			return(mean);                            //and return mean
		}   
	
		/// <summary>
		/// bottom toolbar handling
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.toggleToolBar();
		}

		/// <summary>
		/// change the visibility of the bottom toolbar area
		/// </summary>
		private void toggleToolBar()
		{	
			if(m_bToggle == ControlLook.NotVisible)     //optional - no 'options' at all
			{           
				this.panel1.Height = 0;                 //add offset to pictureBox height
				this.panel8.Height = 0;					//Controls area height adjust
				this.panel7.Height = 0;					//Key area height adjust
				m_yAxis.Invalidate();					//accomodate refresh
				this.button1.ImageIndex = 0;     //set image (closed)
				this.Update();                          //refresh
				m_Strip.Invalidate();
				this.Update();							//refresh
			}
			
			if(m_bToggle == ControlLook.ControlsOnly)
			{           //only controls
				this.panel1.Height = 104; //add offset to pictureBox height
				this.panel8.Height = 100;  //Controls area height adjust
				this.panel7.Height = 0;					//Key area height adjust
				m_yAxis.Invalidate();					//accomodate refresh
				this.button1.ImageIndex = 1;     //set image (open)
				m_Strip.Invalidate();
				this.Update();                          //refresh
			}
			
			if(m_bToggle == ControlLook.KeyAndControls)
			{
				this.panel1.Height = 204; //add offset to pictureBox height
				this.panel8.Height = 100;  //Controls area height adjust
				this.panel7.Height = 96;					//Key area height adjust
				m_yAxis.Invalidate();					//accomodate refresh
				this.button1.ImageIndex = 1;         //set image (open)
				this.Update();                              //refresh
				m_Strip.Invalidate();
				this.Update();                              //refresh
			}
			
			if(m_bToggle == ControlLook.KeyOnly)
			{           //only key
				this.panel1.Height = 100; //add offset to pictureBox height
				this.panel8.Height = 0;  //Controls area height adjust
				this.panel7.Height = 96;					//Key area height adjust
				m_yAxis.Invalidate();					//accomodate refresh
				this.button1.ImageIndex = 1;     //set image (open)
				this.Update();                          //refresh
				m_Strip.Invalidate();
				this.Update();                          //refresh
			}
			
			// This gives the button's cycle order. After KeyAndControls the next click starts
			// again at NotVisible; otherwise the enum steps forward by one. It depends on the
			// ControlLook members being consecutive in that order.
			if(m_bToggle == ControlLook.KeyAndControls)     //reset to off
				m_bToggle = ControlLook.NotVisible;
			else
				m_bToggle ++;
		}
	
		/// <summary>
		/// Use chart smoothing
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			m_Strip.setSmooth(trackBar1.Value);     //set new value
			m_Strip.Invalidate();		//re-draw
		}	
		
		/// <summary>
		/// Chart range change
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void numericUpDown3_ValueChanged(object sender, System.EventArgs e)
		{
			if(setMinRange((float)numericUpDown3.Value) == false)   //set new value
				numericUpDown3.Value = (decimal)(int)m_yAxis.getYMin();  //default
                m_Strip.Invalidate();   //re-draw
		}
		
		/// <summary>
		/// Chart range change
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void numericUpDown2_ValueChanged(object sender, System.EventArgs e)
		{
			if(setMaxRange((float)numericUpDown2.Value) == false)
				numericUpDown2.Value = (decimal)(int)m_yAxis.getYMax();  //default
				m_Strip.Invalidate();	//re-draw
		}
	
		/// <summary>
		/// Enable the autoscale function
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			m_Autoscale = checkBox2.Checked;    //get enabled status
		}

		/// <summary>
		/// Draw gridlines
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
		
			m_Strip.setGridLines(checkBox1.Checked);    //yes/no gridlines
		}





		/// <summary>
		/// Handle the mouse wheel on the main chart
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void m_Strip_MouseWheel(object sender, MouseEventArgs e)
		{
			int max;
			int temp;

			if(m_enablescroll == false)                         //do we have access?
				return;                                         //no.

			temp = (int)numericUpDown2.Value;				//get max value
			// Each wheel notch moves the maximum by 10% of its current value, rounded. For
			// example, 100 moves by 10, while 4 rounds to 0 and is raised to 1 so the wheel always
			// has an effect.
			max = (int)Math.Round(temp * 0.1);						//10% - must be at least one
	
			if(max<1)
				max = max + 1;                                //cut up a procedure if more User friendly
			
			if(e.Delta < 0)                                   //decrease by movement
				max = max * -1;                               //reduce

			temp = temp + max;                                //increment/decrement
	
			// The step is applied only if the result stays within the control's limits; otherwise
			// the wheel notch is dropped instead of clamped.
			if(temp <= numericUpDown2.Maximum)                   //enough room?
			{                                                 //yes.
				if(temp>= numericUpDown2.Minimum)				  //valid input?
				{												  //yes
					numericUpDown2.Value = temp;                  //update
				}						
			}	
		}
		
		/// <summary>
		/// handle mouse button on main chart
		/// *DRAG function
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void m_Strip_MouseDown(object sender, MouseEventArgs e)
		{
			if(m_enablescroll == false)                         //do we have access?
				return;                                         //no.
			
			// Any button except the right one starts a drag. Focus is taken so that the strip then
			// receives mouse wheel events.
			if((e.Button == MouseButtons.Right)||(m_Strip.CanFocus == false))
				return;                                 //wrong button or cannot pan

			m_Strip.Focus();                            //ready for wheel events etc..				
			m_MouseDown = true;
			m_yCoordinate = e.Y;	
			m_Strip.Cursor = System.Windows.Forms.Cursors.SizeNS;   //change display cursor
		}
		
		/// <summary>
		/// handle mouse left button on main chart
		/// *DRAG function
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void m_Strip_MouseUp(object sender, MouseEventArgs e)
		{
			// When scrolling is disabled, the drag flag is left as it is. MouseMove also checks
			// m_enablescroll, so nothing moves.
			if(m_enablescroll == false)							//do we have access?
				return;											//no.

			m_MouseDown = false;
			m_Strip.Cursor = System.Windows.Forms.Cursors.Hand;     //reset display cursor
		}
		
		/// <summary>
		/// handle mouse left button on main chart
		/// *DRAG function
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void m_Strip_MouseMove(object sender, MouseEventArgs e)
		{
			if((m_enablescroll == false)||(m_MouseDown == false))   //do we have access?
				return;                             //no.
			
			int y,maxY,minY,Diff;
			
			// Only the sign of the movement is used, so each move event shifts both limits by
			// exactly one unit. The direction is measured from the point where the button was
			// pressed, and no movement counts as upward.
			Diff = e.Y - m_yCoordinate;							//y diff
			maxY = (int)numericUpDown2.Value;					//max value
			minY = (int)numericUpDown3.Value;					//min value
	
			y=1;

			if(Diff<0)                                   //decrease by movement
				y = y * -1;                               //reduce
        
			maxY = maxY + y;									//y offset 
			minY = minY + y;									//y offset
	
			// Both limits are moved together or not at all, so the range keeps its width while it
			// is dragged.
			if(maxY<=numericUpDown2.Maximum)                    //enough room?
			{                                                   //yes.
				if(minY>=numericUpDown3.Minimum)                   //enough room?
				{                                             //yes.
					numericUpDown2.Value=maxY;			//update
					numericUpDown3.Value=minY;        //update
				}												                             
			}	
		}

		/// <summary>
		/// Set the number of X axis divisions
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
		// A rejected division count is replaced by the axis's current count, and the display is
		// refreshed in either case.
		if(setXAxisDivision((int)numericUpDown1.Value) == false)
				numericUpDown1.Value = m_xAxis.getNumberPointsX();
			
			stagedUpdate();                      //re-load the display
		}
		
		/// <summary>
		/// Set the number of Y axis divisions
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void numericUpDown4_ValueChanged(object sender, System.EventArgs e)
		{

			if(setYAxisDivision((int)numericUpDown4.Value) == false)
				numericUpDown4.Value = m_yAxis.getNumberPointsY();
			
			stagedUpdate();                      //re-load the display
		}
				
		/// <summary>
		/// Allow use to use Chart background image previously defined
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			m_Strip.setColourMode(checkBox3.Checked);   //true/false
		}
				
		/// <summary>
		/// Refresh Chart area when the plot styling is changed
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{
            this.m_Strip.Invalidate();
		}

		/// <summary>
		/// handle a resize event
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void ctrl_Resize(object sender, System.EventArgs e)
		{
			this.stagedUpdate();
		}
			
		/// <summary>
		/// handle a resize/update event
		/// </summary>
		private void stagedUpdate()
		{
			// Setting the Y division count to its own value makes the axis recalculate its label
			// spacing for the current size.
			m_yAxis.setNumberPointsY(m_yAxis.getNumberPointsY());           //recalculates the axis label spacing

			m_xAxis.Invalidate();						
			m_yAxis.Invalidate();
			// Update forces the pending axis paints to finish before the strip is invalidated, so
			// the axes are drawn before the chart area.
			this.Update();
			m_Strip.Invalidate();
			this.Update();
		}
		/// <summary>
		/// Refresh Chart area when the plot Line style (draw) is changed
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{		
			if(radioButton1.Checked==true)
				m_Strip.setPlotStyle(LineStyles.LineStyle);
		}

		/// <summary>
		/// Refresh Chart area when the plot Line style (draw) is changed
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{		
			if(radioButton2.Checked==true)
				m_Strip.setPlotStyle(LineStyles.PointStyle);
		}

		/// <summary>
		/// Refresh Chart area when the plot Line style (draw) is changed
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void radioButton3_CheckedChanged_1(object sender, System.EventArgs e)
		{
			if(radioButton3.Checked==true)
				m_Strip.setPlotStyle(LineStyles.LineAndPointStyle);
		}

		/// <summary>
		/// Refresh Chart area when the plot Line style (draw) is changed
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void radioButton4_CheckedChanged_1(object sender, System.EventArgs e)
		{
			if(radioButton4.Checked==true)
				m_Strip.setPlotStyle(LineStyles.FillStyle);
		}

		/// <summary>
		/// Refresh Key display area
		/// </summary>
		/// <param name="sender">Sender information</param>
		/// <param name="e">event arguments</param>
		private void key_Resizing(object sender, System.EventArgs e)
		{
			// The key control is widened to the panel only when its content is narrower than the
			// panel. Wider content keeps its own width.
			if(m_keydisplaywidth < panel10.Width)
				m_keycontrol.Width = panel10.Width;

			m_keycontrol.Invalidate();
		}
		#endregion
	}
}
