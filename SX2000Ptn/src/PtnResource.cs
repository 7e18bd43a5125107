/*
 * A static initializer creates one PtnCursors instance that all callers share.
 */
using Microsoft.VisualC;
using System.Windows.Forms;

namespace SX2000Ptn
{
	internal class PtnResource
	{
		public PtnResource()
		{
		}
		public static PtnCursors Cursors = new PtnCursors();
	}
}
