/*
 * Pairs an AI number with a channel number as one value.
 */
namespace SX2000Data
{
	public struct PtnAICHZone
	{
		public byte AI;

		public byte CH;

		public PtnAICHZone(byte no, byte ch)
		{
			AI = no;
			CH = ch;
		}
	}
}
