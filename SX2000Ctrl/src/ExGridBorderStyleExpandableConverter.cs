/*
 * Lets the Windows Forms property grid and designer treat an ExGridBorderStyle as one line of
 * editable text that can also be expanded into its three properties, and write the value into
 * generated code. Strings are parsed into a new instance, and instances are turned back into their
 * ToString text. For code generation, an InstanceDescriptor names the public (Color, int,
 * ExGridBorder) constructor together with the value's current colour, width and style.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace SX2000Ctrl
{
	public class ExGridBorderStyleExpandableConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(SX2000Ctrl.ExGridBorderStyle))
			{
				return true;
			}
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}
		
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(SX2000Ctrl.ExGridBorderStyle))
			{
				return true;
			}
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value.GetType() == typeof(string))
			{
				// The split has a limit of 3, so any later commas stay in the style part. For
				// "Black, 1, Solid" the parts are "Black", " 1" and " Solid". Text with fewer than
				// two commas makes parts[1] or parts[2] throw, and so does a width that int.Parse
				// cannot read.
				var parts = value.ToString().Split(new char[]
				{
					','
				}, 3);
				var exGridBorderStyle = new SX2000Ctrl.ExGridBorderStyle();
				exGridBorderStyle.Color = System.Drawing.Color.FromName(parts[0]);
				exGridBorderStyle.Width = int.Parse(parts[1]);
				// The style text goes through the enum's own TypeConverter, so it is matched
				// against the names of the ExGridBorder members.
				exGridBorderStyle.Style = (SX2000Ctrl.ExGridBorder)TypeDescriptor.GetConverter(typeof(SX2000Ctrl.ExGridBorder)).ConvertFrom(parts[2]);
				return exGridBorderStyle;
			}
			return base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The string form is used only for an exact ExGridBorderStyle; every other case falls
			// to the base converter.
			if (destinationType == typeof(string) && value.GetType() == typeof(SX2000Ctrl.ExGridBorderStyle))
			{
				return ((SX2000Ctrl.ExGridBorderStyle)value).ToString();
			}
			// The value is cast without a type check here, so it must be an ExGridBorderStyle.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				var parameterTypes = new Type[]
				{
					typeof(System.Drawing.Color),
					typeof(int),
					typeof(SX2000Ctrl.ExGridBorder)
				};
				// This finds the public three-argument constructor by its parameter types. If that
				// constructor's signature changes, the lookup no longer matches it.
				var constructor = typeof(SX2000Ctrl.ExGridBorderStyle).GetConstructor(parameterTypes);
				var exGridBorderStyle = (SX2000Ctrl.ExGridBorderStyle)value;
				var arguments = new object[]
				{
					exGridBorderStyle.Color,
					exGridBorderStyle.Width,
					exGridBorderStyle.Style
				};
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, arguments);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
