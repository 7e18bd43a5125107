using System.Threading;

namespace SX2000Com
{
    /// <summary>
    /// The UI thread's context, set by MainForm once it is created. TcpConnectSM raises its events
    /// through it.
    /// </summary>
    public class Synchronized
    {
        public static SynchronizationContext m_SynchroContext;
    }
}
