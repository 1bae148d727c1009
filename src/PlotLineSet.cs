/*
 * Holds the drawing style of one chart plot line (name, dash pattern, colour, fill image, curve
 * tension and width) and shows it in a designer property grid. PlotLineConverter lets the designer
 * write a PlotLineSet into generated code as a call to the six-argument constructor that takes an
 * Image, filled from the current field values.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

[TypeConverter(typeof(PlotLineConverter))]
public class PlotLineSet
{
	public String name;
	public DashStyle dash;
	public Color colour;
	public Image brushimage;
	public float tension;
	public float width;

	public PlotLineSet()
	{
		name = "New Plot Line";
		dash = DashStyle.Solid;
		colour = Color.Firebrick;
		brushimage = null;
		tension = -1;
		width = 2f;
	}

	/// <summary>
	/// The fill image always starts as null here, whatever integer is passed.
	/// </summary>
	public PlotLineSet(String name_, DashStyle dash_, Color colour_, int nullfix_, float tension_, float width_)
	{
		name = name_;
		dash = dash_;
		colour = colour_;
		brushimage = null;
		tension = tension_;
		width = width_;
	}

	public PlotLineSet(String name_, DashStyle dash_, Color colour_, Image image_, float tension_, float width_)
	{
		name = name_;
		dash = dash_;
		colour = colour_;
		brushimage = image_;
		tension = tension_;
		width = width_;
	}

	[Category("Ironic Chart General")]
	[Description("Plot Line Name")]
	[DefaultValue("New Plot Line")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	public String Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}
	[Category("Ironic Chart General")]
	[Description("Plot Line Drawing style (solid, dashed, etc.)")]
	[DefaultValue(0)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	public DashStyle DashStyle
	{
		get
		{
			return dash;
		}
		set
		{
			dash = value;
		}
	}
	[Category("Ironic Chart General")]
	[Description("Plot line Colour")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	public Color Colour
	{
		get
		{
			return colour;
		}
		set
		{
			colour = value;
		}
	}
	[Category("Ironic Chart General")]
	[Description("Plot line fill image (an image file to be used when the Chart is using Fill mode)")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	public Image FillImage
	{
		get
		{
			return brushimage;
		}
		set
		{
			brushimage = value;
		}
	}
	/// <summary>
	/// The property grid finds Reset methods by the Reset plus property name pattern, so this
	/// clears FillImage when the user chooses Reset.
	/// </summary>
	public void ResetFillImage()
	{
		brushimage = null;
	}
	[Category("Ironic Chart General")]
	[Description("Drawing line tension (used in drawing a fitted curve)  Range 0 to 10 (0 being maximum tension) and -1 to ignore")]
	[DefaultValue(-1f)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	public float LineTension
	{
		get
		{
			return tension;
		}
		// Out-of-range values are ignored and the old tension is kept, so setting 12 leaves the
		// value unchanged; the constructors skip this check.
		set
		{
			if (value >= -1 && value <= 10)
				tension = value;
		}
	}
	[Category("Ironic Chart General")]
	[Description("Line Width")]
	[DefaultValue(2f)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	public float LineWidth
	{
		get
		{
			return width;
		}
		// Accepts widths above 0 up to 50; 0, negatives or 60 leave the width unchanged.
		set
		{
			if (value > 0 && value <= 50)
				width = value;
		}
	}
}

public class PlotLineConverter:TypeConverter
{
	/// <summary>
	/// Reporting InstanceDescriptor support lets designer serialization ask ConvertTo for a
	/// constructor call.
	/// </summary>
	public override bool CanConvertTo(ITypeDescriptorContext context,Type destinationType)
	{
		if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			return true;
		else
			return base.CanConvertTo (context, destinationType);
	}

	public override object ConvertTo(ITypeDescriptorContext context,System.Globalization.CultureInfo culture,object value,Type destinationType)
	{
		Type[] type = null;
		PlotLineSet trace;
		ConstructorInfo constructor = null;

		trace = null;

		object[] values = null;

		if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
		{
			// These types must match the order of the Image constructor's parameters, or
			// GetConstructor returns null.
			type = new Type[6];
			type[0] = typeof(String);
			type[1] = typeof(DashStyle);
			type[2] = typeof(Color);
			type[3] = typeof(Image);
			type[4] = typeof(float);
			type[5] = typeof(float);

			constructor = typeof(PlotLineSet).GetConstructor(type);

			// The value must be a PlotLineSet, or this cast throws.
			trace = (PlotLineSet)value;

			values = new object[6];

			// Values go in the same order as the parameter types above, so the generated call
			// rebuilds the same field values.
			values[0] = trace.name;
			values[1] = trace.dash;
			values[2] = trace.colour;
			values[3] = trace.brushimage;
			values[4] = trace.tension;
			values[5] = trace.width;

			return new InstanceDescriptor(constructor , values);
		}

		// Other destination types get the base converter's behaviour.
		return base.ConvertTo(context,culture,value,destinationType);
	}
}
