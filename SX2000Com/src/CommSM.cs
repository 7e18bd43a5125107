/*
 * Holds one static TcpConnectSM, created on first use of CommSM, shared through TCP.
 */
namespace SX2000Com
{
    public class CommSM
    {
        public CommSM()
        {
        }

        public static TcpConnectSM TCP=new TcpConnectSM();
    }
}
