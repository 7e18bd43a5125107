/*
 * Builds comma-separated rows of quoted fields, one row per list slot, by appending values at a
 * row index and growing the list as needed; reading past the end yields null.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
	public class CommaText : ArrayList, IDisposable
	{
		public CommaText()
		{
		}

		private void hp()
		{
		}

		public virtual string get_Item(int no)
		{
			string result = null;
			// An out-of-range index returns null instead of throwing.
			if (0 <= no && no < base.Count)
			{
				result = (string)base[no];
			}
			return result;
		}

		[IndexerName("Lines")]
		public string this[int no]
		{
			get
			{
				string result = null;
				if (0 <= no && no < base.Count)
				{
					result = (string)base[no];
				}
				return result;
			}
		}

		public void Add(int index, params string[] args)
		{
			int i = 0;
			if (0 < args.Length)
			{
				do
				{
					this.Add(index, args[i]);
					i++;
				}
				while (i < args.Length);
			}
		}

		public void Add(int index, string value)
		{
			// Pads with null rows until the index exists, e.g. index 2 on an empty list adds three
			// nulls.
			if (index >= base.Count)
			{
				do
				{
					base.Add(null);
				}
				while (index >= base.Count);
			}

			if (!String.IsNullOrEmpty(value))
			{
				// Removing newlines keeps each row on one line.
				value = value.Replace("\n", "");
				// A quote inside a field is doubled, as CSV requires.
				value = value.Replace("\"", "\"\"");
			}
			string text = (string)base[index];

			if (text == null)
			{
				// The first empty value leaves an empty row, so later fields still follow a comma.
				if (String.IsNullOrEmpty(value))
				{
					text = "";
				}
				else
				{
					text = String.Format("\"{0}\"", value);
				}
			}
			else if (String.IsNullOrEmpty(value))
			{
				// An empty field is a bare comma: "a" row, then empty, then b gives "a",,"b".
				text = String.Format("{0},", text);
			}
			else
			{
				text = String.Format("{0},\"{1}\"", text, value);
			}
			base[index] = text;
		}

		public int Add(string value)
		{
			// Adds a whole row as given, without quoting.
			return base.Add(value);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
