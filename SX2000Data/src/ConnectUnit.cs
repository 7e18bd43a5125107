/*
 * Holds one unit connection as a value: its unit kind plus unit number, channel and cascade, each
 * stored as a byte.
 */
namespace SX2000Data {
    public struct ConnectUnit {
        public EnumUnitKind Kind;
        public byte UnitNo, Channel, Cascade;

        public ConnectUnit(EnumUnitKind kind, byte no, byte ch, byte cs) {
            Kind=kind;
            UnitNo=no; Channel=ch; Cascade=cs;
        }
    }
}
