/*
 * Lets the property grid expand an ExGridCellBorderStyles, edit it as one line of text and write
 * it into designer code. ConvertFrom reads the text that ExGridCellBorderStyles.ToString writes.
 * Empty text gives a default set with Used false. Other text is split into side tokens, and each
 * token that starts with Left, Right, Top or Bottom is handed to ExGridBorderStyle's converter.
 * ConvertTo returns that ToString text, or an InstanceDescriptor for the five-argument
 * constructor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace SX2000Ctrl
{
	public class ExGridCellBorderStylesExpandableConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(SX2000Ctrl.ExGridCellBorderStyles))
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
			if (destinationType == typeof(SX2000Ctrl.ExGridCellBorderStyles))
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
			// value must be non-null, because GetType is called on it before any check.
			if (value.GetType() == typeof(string))
			{
				var text = (string)value;
				if (string.IsNullOrEmpty(text))
				{
					return new SX2000Ctrl.ExGridCellBorderStyles();
				}
				var separators = new char[]
				{
					',',
					'{',
					'}'
				};
				// Splits the text at commas that lie outside braces. A comma ends a token: the
				// text before it is trimmed and added, and the scan restarts on the rest. An
				// opening brace jumps to the next closing brace, so the commas inside a side's
				// braces do not split it. For "Left{Black, 1, Solid}, Right{Red, 2, Solid}", the
				// jump goes from index 4 to the brace at 20, the comma at 21 yields "Left{Black,
				// 1, Solid}", and when no separator remains the rest becomes "Right{Red, 2,
				// Solid}".
				var tokens = new ArrayList();
				int pos = 0;
				if (text.Length > 0)
				{
					do
					{
						pos = text.IndexOfAny(separators, pos);
						if (pos == -1)
						{
							tokens.Add(text.Trim());
							break;
						}
						if (text[pos] == separators[0])
						{
							tokens.Add(text.Substring(0, pos).Trim());
							text = text.Substring(pos + 1);
							pos = 0;
						}
						else if (text[pos] == separators[1])
						{
							pos = text.IndexOf(separators[2], pos);
							// With no closing brace, everything left becomes one final token.
							if (pos == -1)
							{
								tokens.Add(text.Trim());
								break;
							}
							pos++;
						}
						else
						{
							// A stray closing brace is stepped over and the scan goes on.
							pos++;
						}
					}
					while (text.Length > 0);
				}
				// Non-empty parsed text gives a set with Used true, so the parsed sides are drawn.
				var exGridCellBorderStyles = new SX2000Ctrl.ExGridCellBorderStyles();
				exGridCellBorderStyles.Used = true;
				var braces = new char[]
				{
					'{',
					'}'
				};
				int index = 0;
				if (index < tokens.Count)
				{
					do
					{
						string token = (string)tokens[index];
						// The prefix checks are case-sensitive and need at least one character
						// after the name. The rest, with all braces trimmed from both ends, such
						// as "Black, 1, Solid", goes to ExGridBorderStyle's converter. Tokens with
						// any other prefix are ignored, and sides that are not named keep Black,
						// 1, Solid.
						if (token.Length > 4 && token.Substring(0, 4).CompareTo("Left") == 0)
						{
							var leftText = token.Substring(4).Trim(braces);
							exGridCellBorderStyles.Left = (SX2000Ctrl.ExGridBorderStyle)TypeDescriptor.GetConverter(typeof(SX2000Ctrl.ExGridBorderStyle)).ConvertFrom(leftText);
						}
						else
						{
							if (token.Length > 5 && token.Substring(0, 5).CompareTo("Right") == 0)
							{
								var rightText = token.Substring(5).Trim(braces);
								exGridCellBorderStyles.Right = (SX2000Ctrl.ExGridBorderStyle)TypeDescriptor.GetConverter(typeof(SX2000Ctrl.ExGridBorderStyle)).ConvertFrom(rightText);
							}
							else
							{
								if (token.Length > 3 && token.Substring(0, 3).CompareTo("Top") == 0)
								{
									var topText = token.Substring(3).Trim(braces);
									exGridCellBorderStyles.Top = (SX2000Ctrl.ExGridBorderStyle)TypeDescriptor.GetConverter(typeof(SX2000Ctrl.ExGridBorderStyle)).ConvertFrom(topText);
								}
								else
								{
									if (token.Length > 6 && token.Substring(0, 6).CompareTo("Bottom") == 0)
									{
										var bottomText = token.Substring(6).Trim(braces);
										exGridCellBorderStyles.Bottom = (SX2000Ctrl.ExGridBorderStyle)TypeDescriptor.GetConverter(typeof(SX2000Ctrl.ExGridBorderStyle)).ConvertFrom(bottomText);
									}
								}
							}
						}
						index++;
					}
					while (index < tokens.Count);
				}
				return exGridCellBorderStyles;
			}
			return base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value.GetType() == typeof(SX2000Ctrl.ExGridCellBorderStyles))
			{
				return ((SX2000Ctrl.ExGridCellBorderStyles)value).ToString();
			}
			// The four side arguments are ExGridBorderStyle objects, which
			// ExGridBorderStyleExpandableConverter can itself describe as constructor calls. value
			// is cast without a type check.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				var parameterTypes = new Type[]
				{
					typeof(bool),
					typeof(SX2000Ctrl.ExGridBorderStyle),
					typeof(SX2000Ctrl.ExGridBorderStyle),
					typeof(SX2000Ctrl.ExGridBorderStyle),
					typeof(SX2000Ctrl.ExGridBorderStyle)
				};
				var constructor = typeof(SX2000Ctrl.ExGridCellBorderStyles).GetConstructor(parameterTypes);
				var exGridCellBorderStyles = (SX2000Ctrl.ExGridCellBorderStyles)value;
				var arguments = new object[]
				{
					exGridCellBorderStyles.Used,
					exGridCellBorderStyles.Left,
					exGridCellBorderStyles.Right,
					exGridCellBorderStyles.Top,
					exGridCellBorderStyles.Bottom
				};
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, arguments);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
