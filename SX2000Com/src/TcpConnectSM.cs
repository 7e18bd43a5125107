using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SX2000Data;


namespace SX2000Com
{
    /// <summary>
    /// Connection to the management station (SM) for the main window and the online screens
    /// (online log, system, rooting and control state). It connects to the station address given
    /// to Connect on the port of the basic settings (CurrentDatas.SM.Basic.Port) and speaks the
    /// FE framing of MkCmd/TcpSM: requests are "00 seq lenH lenL 07 0D code", replies
    /// "40 seq lenH lenL 07 0D code data". The request codes are the CMD_ constants below; the
    /// reply layouts are the Read* methods. Events are raised through
    /// Synchronized.m_SynchroContext, or the context current when Connect was called.
    /// </summary>
    public class TcpConnectSM
    {
        #region request codes

        /// <summary>First two payload bytes of every request and reply.</summary>
        public const byte CMD_CLASS = 0x07;
        public const byte CMD_KIND = 0x0D;

        /// <summary>Reply: Major Minor Mode. Sent once after each connect.</summary>
        public const byte CMD_VERSION = 0x00;
        /// <summary>Reply: kind (0 Monitor, 1 Event, 2 History), then 20-byte HistoryData records
        /// that are new since the last request (none is allowed).</summary>
        public const byte CMD_LOG = 0x01;
        /// <summary>Reply: the SystemConnect layout (ReadSystemConnect).</summary>
        public const byte CMD_SYSTEM_CONNECT = 0x02;
        /// <summary>Reply: the SystemFailure layout (ReadSystemFailure).</summary>
        public const byte CMD_SYSTEM_FAILURE = 0x03;
        /// <summary>Reply: the RootingStatus layout (ReadRootingStatus).</summary>
        public const byte CMD_ROOTING = 0x04;
        /// <summary>Reply: the ControlStatus layout (ReadControlStatus).</summary>
        public const byte CMD_CTRL = 0x05;
        /// <summary>Reply only, to any request: "07 0D FF code err", err a signed byte raised as
        /// Error(err); -4 means the request was refused.</summary>
        public const byte CMD_ERROR = 0xFF;

        public const byte REQUEST_HEAD = 0x00;
        public const byte REPLY_HEAD = 0x40;

        /// <summary>Error codes: the connection was lost; the station refused a request.</summary>
        public const int ERR_LOST = -1;
        public const int ERR_REFUSED = -4;

        /// <summary>Request cycles in milliseconds while a Start* is active.</summary>
        public const int LOG_CYCLE = 1000;
        public const int SYSTEM_CYCLE = 3000;
        public const int ROOTING_CYCLE = 3000;
        public const int CTRL_CYCLE = 30000;

        #endregion

        public enum ReceiveType
        {
            Version = 0,
            Monitor = 1,
            Event = 2,
            History = 3,
            SYS_CONNECT = 4,
            RECEIVE_SYSTEM_CONNECT = SYS_CONNECT,
            RECEIVE_APPSETTING = SYS_CONNECT,
            SYS_FAILURE = 5,
            RECEIVE_STATUS_ROOTING = 6,
            RECEIVE_CTRL_INFO = 7,
        }

        public delegate void ReceiveEventHandler(object sender, ReceiveType type, object data);
        public delegate void ConnectEventHandler(object sender, int Connect);
        public delegate void ErrorEventHandler(object sender, int code);

        public event ReceiveEventHandler Receive;
        /// <summary>TcpSM.ConnectState: 1 connected, 0 disconnected or lost, 2 connect failed.</summary>
        public event ConnectEventHandler Connected;
        public event ErrorEventHandler Error;

        private TcpClient m_Client;
        private NetworkStream m_Stream;
        private bool m_bConnect;
        private System.Net.IPAddress m_IP;
        private SynchronizationContext m_Context;
        private Queue<HistoryData> m_Log = new Queue<HistoryData>();
        private SystemConnect m_SystemConnect = new SystemConnect();
        private Timer m_LogTimer;
        private Timer m_SystemTimer;
        private Timer m_RootingTimer;
        private Timer m_CtrlTimer;
        private static byte s_Number;

        public TcpConnectSM()
        {
        }

        /// <summary>Local address to bind to; null binds automatically. Set to the local address
        /// of the connection once connected.</summary>
        public System.Net.IPAddress BindingIPAddress { get; set; }

        /// <summary>Station address of the last Connect.</summary>
        public System.Net.IPAddress IPAddress
        {
            get { return m_IP; }
        }

        public bool IsConnect
        {
            get { return m_bConnect; }
        }

        #region connect

        /// <summary>
        /// Drops any connection and connects to ip on the basic-settings port, blocking when
        /// bSynchro is set. The result arrives as Connected(1) followed by Receive(Version), or
        /// Connected(2) on failure.
        /// </summary>
        public void Connect(byte[] ip, bool bSynchro)
        {
            Disconnect();
            m_IP = new System.Net.IPAddress(ip);
            m_Context = SynchronizationContext.Current;
            int port = CurrentDatas.SM.Basic.Port;

            TcpClient client = null;
            if (BindingIPAddress != null)
            {
                try
                {
                    client = new TcpClient(new IPEndPoint(BindingIPAddress, 0));
                }
                catch (Exception)
                {
                    BindingIPAddress = null;
                }
            }
            if (client == null)
            {
                client = new TcpClient();
            }
            lock (this)
            {
                m_Client = client;
            }

            try
            {
                if (bSynchro)
                {
                    client.Connect(m_IP, port);
                    OnConnect(client);
                }
                else
                {
                    client.BeginConnect(m_IP, port, new AsyncCallback(ConnectCallback), client);
                }
            }
            catch (Exception)
            {
                ConnectFailed(client);
            }
        }

        public void Disconnect()
        {
            TcpClient client;
            bool bConnect;
            lock (this)
            {
                client = m_Client;
                bConnect = m_bConnect;
                m_Client = null;
                m_Stream = null;
                m_bConnect = false;
            }
            if (client != null)
            {
                client.Close();
            }
            if (bConnect)
            {
                RaiseConnected((int)TcpSM.ConnectState.Disconnect);
            }
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            TcpClient client = (TcpClient)ar.AsyncState;
            try
            {
                client.EndConnect(ar);
            }
            catch (Exception)
            {
                ConnectFailed(client);
                return;
            }
            OnConnect(client);
        }

        private void OnConnect(TcpClient client)
        {
            lock (this)
            {
                // A Disconnect or a newer Connect has replaced this client meanwhile.
                if (client != m_Client)
                {
                    client.Close();
                    return;
                }
                m_Stream = client.GetStream();
                m_bConnect = true;
            }
            if (BindingIPAddress == null)
            {
                BindingIPAddress = ((IPEndPoint)client.Client.LocalEndPoint).Address;
            }
            Thread th = new Thread(new ParameterizedThreadStart(ReceiveThread));
            th.IsBackground = true;
            th.Start(client);

            RaiseConnected((int)TcpSM.ConnectState.Connect);
            SendRequest(CMD_VERSION);
        }

        private void ConnectFailed(TcpClient client)
        {
            lock (this)
            {
                if (client != m_Client)
                {
                    return;
                }
                m_Client = null;
            }
            client.Close();
            RaiseConnected((int)TcpSM.ConnectState.Error);
        }

        /// <summary>
        /// The connection of client ended without Disconnect: Connected(0) and Error(ERR_LOST).
        /// </summary>
        private void Lost(TcpClient client)
        {
            lock (this)
            {
                if (client != m_Client)
                {
                    return;
                }
                m_Client = null;
                m_Stream = null;
                m_bConnect = false;
            }
            client.Close();
            RaiseConnected((int)TcpSM.ConnectState.Disconnect);
            RaiseError(ERR_LOST);
        }

        #endregion

        #region cyclic requests

        public void StartLog()
        {
            StartCycle(ref m_LogTimer, LOG_CYCLE, new byte[] { CMD_LOG });
        }

        public void StopLog()
        {
            StopCycle(ref m_LogTimer);
        }

        /// <summary>
        /// Records received by the log requests, oldest first; null when none is left.
        /// </summary>
        public HistoryData GetReceiveLog()
        {
            lock (m_Log)
            {
                return (m_Log.Count == 0) ? null : m_Log.Dequeue();
            }
        }

        public void StartSystemState()
        {
            StartCycle(ref m_SystemTimer, SYSTEM_CYCLE, new byte[] { CMD_SYSTEM_CONNECT, CMD_SYSTEM_FAILURE });
        }

        public void StopSystemState()
        {
            StopCycle(ref m_SystemTimer);
        }

        /// <summary>
        /// The last SystemConnect received; its SM version and mode come from the version reply
        /// until a SystemConnect arrives. Never null.
        /// </summary>
        public SystemConnect GetSystemConnect()
        {
            return m_SystemConnect;
        }

        /// <summary>
        /// Asks once for the SystemConnect (names), then for the rooting state every cycle.
        /// </summary>
        public void StartRootingState()
        {
            SendRequest(CMD_SYSTEM_CONNECT);
            StartCycle(ref m_RootingTimer, ROOTING_CYCLE, new byte[] { CMD_ROOTING });
        }

        public void StopRootingState()
        {
            StopCycle(ref m_RootingTimer);
        }

        /// <summary>
        /// Asks once for the SystemConnect (configuration), then for the control state every 30 s.
        /// </summary>
        public void StartCtrlState()
        {
            SendRequest(CMD_SYSTEM_CONNECT);
            StartCycle(ref m_CtrlTimer, CTRL_CYCLE, new byte[] { CMD_CTRL });
        }

        public void StopCtrlState()
        {
            StopCycle(ref m_CtrlTimer);
        }

        /// <summary>
        /// Sends codes now and then every cycle ms. While not connected nothing is sent.
        /// </summary>
        private void StartCycle(ref Timer timer, int cycle, byte[] codes)
        {
            StopCycle(ref timer);
            timer = new Timer(new TimerCallback(CycleCallback), codes, 0, cycle);
        }

        private void StopCycle(ref Timer timer)
        {
            Timer t = timer;
            timer = null;
            if (t != null)
            {
                t.Dispose();
            }
        }

        private void CycleCallback(object state)
        {
            foreach (byte code in (byte[])state)
            {
                SendRequest(code);
            }
        }

        private void SendRequest(byte code)
        {
            TcpClient client;
            NetworkStream st;
            lock (this)
            {
                client = m_Client;
                st = m_Stream;
            }
            if (st == null)
            {
                return;
            }
            byte[] cmd = MakeFrame(REQUEST_HEAD, new byte[] { CMD_CLASS, CMD_KIND, code });
            try
            {
                lock (st)
                {
                    st.Write(cmd, 0, cmd.Length);
                }
            }
            catch (Exception)
            {
                Lost(client);
            }
        }

        #endregion

        #region receive

        private void ReceiveThread(object o)
        {
            TcpClient client = (TcpClient)o;
            List<byte> buf = new List<byte>();
            byte[] rd = new byte[4096];
            try
            {
                NetworkStream st = client.GetStream();
                int n;
                while ((n = st.Read(rd, 0, rd.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        buf.Add(rd[i]);
                    }
                    // A frame runs from one FE to the next; bytes before a start flag are dropped.
                    for (;;)
                    {
                        int s = buf.IndexOf(0xFE);
                        if (s < 0)
                        {
                            buf.Clear();
                            break;
                        }
                        int e = buf.IndexOf(0xFE, s + 1);
                        if (e < 0)
                        {
                            buf.RemoveRange(0, s);
                            break;
                        }
                        if (e == s + 1)
                        {
                            buf.RemoveRange(0, s + 1);
                            continue;
                        }
                        byte[] frame = buf.GetRange(s, e - s + 1).ToArray();
                        buf.RemoveRange(0, e + 1);
                        Analyze(frame);
                    }
                }
            }
            catch (Exception ex)
            {
                SX2000Lib.__Debug("TcpConnectSM:Receive ", ex.Message);
            }
            Lost(client);
        }

        /// <summary>
        /// Decodes one reply frame and raises its event. Frames with a bad CRC or length, other
        /// heads or too short a payload are dropped.
        /// </summary>
        private void Analyze(byte[] frame)
        {
            byte[] w = Unframe(frame);
            if (w == null || w.Length < 7 || w[0] != REPLY_HEAD || w[4] != CMD_CLASS || w[5] != CMD_KIND)
            {
                return;
            }
            Reader r = new Reader(w, 7);
            try
            {
                switch (w[6])
                {
                    case CMD_VERSION:
                        {
                            UnitVersion ver = r.Ver();
                            m_SystemConnect.SM.ver = ver;
                            m_SystemConnect.SM.Mode = r.B();
                            RaiseReceive(ReceiveType.Version, ver);
                        }
                        break;

                    case CMD_LOG:
                        {
                            byte kind = r.B();
                            int count = 0;
                            for (int p = 8; p + 20 <= w.Length; p += 20)
                            {
                                try
                                {
                                    HistoryData log = new HistoryData(w, p);
                                    lock (m_Log)
                                    {
                                        m_Log.Enqueue(log);
                                    }
                                    count++;
                                }
                                catch (ArgumentException)
                                {
                                    // A record with an invalid date is skipped.
                                }
                            }
                            if (count > 0)
                            {
                                RaiseReceive((kind == 0) ? ReceiveType.Monitor : (kind == 1) ? ReceiveType.Event : ReceiveType.History, null);
                            }
                        }
                        break;

                    case CMD_SYSTEM_CONNECT:
                        {
                            SystemConnect sc = ReadSystemConnect(r);
                            m_SystemConnect = sc;
                            RaiseReceive(ReceiveType.SYS_CONNECT, sc);
                        }
                        break;

                    case CMD_SYSTEM_FAILURE:
                        RaiseReceive(ReceiveType.SYS_FAILURE, ReadSystemFailure(r));
                        break;

                    case CMD_ROOTING:
                        RaiseReceive(ReceiveType.RECEIVE_STATUS_ROOTING, ReadRootingStatus(r));
                        break;

                    case CMD_CTRL:
                        RaiseReceive(ReceiveType.RECEIVE_CTRL_INFO, ReadControlStatus(r));
                        break;

                    case CMD_ERROR:
                        r.B();
                        RaiseError((sbyte)r.B());
                        break;
                }
            }
            catch (IndexOutOfRangeException)
            {
                SX2000Lib.__Debug("TcpConnectSM:short reply ", w[6].ToString());
            }
        }

        #endregion

        #region reply layouts

        /// <summary>
        /// Reads the payload in field order. Versions are Major Minor, ConnectStatus is Setting
        /// Connect, ConnectLinkStatus is Setting Connect Link, names are 34 bytes
        /// (SX2000Lib.EncodeGetNameString), flags are one byte each.
        /// </summary>
        private class Reader
        {
            private byte[] m_Data;
            private int m_Pos;

            public Reader(byte[] data, int pos)
            {
                m_Data = data;
                m_Pos = pos;
            }

            public byte B()
            {
                return m_Data[m_Pos++];
            }

            public UnitVersion Ver()
            {
                UnitVersion v;
                v.Major = B();
                v.Minor = B();
                return v;
            }

            public ConnectStatus CS()
            {
                ConnectStatus c = new ConnectStatus(m_Data, m_Pos);
                m_Pos += 2;
                return c;
            }

            public ConnectLinkStatus CLS()
            {
                ConnectLinkStatus c = new ConnectLinkStatus(m_Data, m_Pos);
                m_Pos += 3;
                return c;
            }

            public string Name()
            {
                string s = SX2000Lib.EncodeGetNameString(m_Data, m_Pos);
                m_Pos += SX2000DEF.NAME_LENGTH;
                return s;
            }

            public FailureStatus FS()
            {
                FailureStatus f;
                f.Configuration = B();
                f.Status = B();
                return f;
            }
        }

        /// <summary>
        /// SM: ver, Status, Mode. AI x8: ver, Link, Type, Slot x4, ChannelNames x8, SoundKind x8,
        /// RM x8 (ver, Connect, ExtNum). AO x32: ver, Link, Type, ZoneNames x8, CICO x2 (CI ver,
        /// CI Connect, CO ver, CO Connect). EV x32: Name, Kind. Then ChannelNameChanged,
        /// ZoneNameChanged, EvNameChanged and Emer24V x32: 13343 bytes.
        /// </summary>
        private static SystemConnect ReadSystemConnect(Reader r)
        {
            SystemConnect sc = new SystemConnect();
            sc.SM.ver = r.Ver();
            sc.SM.Status = r.B();
            sc.SM.Mode = r.B();
            foreach (AIConnect ai in sc.AI)
            {
                ai.ver = r.Ver();
                ai.Link = r.CLS();
                ai.Type = r.CS();
                for (int i = 0; i < 4; i++) ai.Slot[i] = r.CS();
                for (int i = 0; i < 8; i++) ai.ChannelNames[i] = r.Name();
                for (int i = 0; i < 8; i++) ai.SoundKind[i] = r.B();
                for (int i = 0; i < 8; i++)
                {
                    ai.RM[i].ver = r.Ver();
                    ai.RM[i].Connect = r.CS();
                    ai.RM[i].ExtNum = r.CS();
                }
            }
            foreach (AOConnect ao in sc.AO)
            {
                ao.ver = r.Ver();
                ao.Link = r.CLS();
                ao.Type = r.CS();
                for (int i = 0; i < 8; i++) ao.ZoneNames[i] = r.Name();
                for (int i = 0; i < 2; i++)
                {
                    ao.CICO[i].CI.ver = r.Ver();
                    ao.CICO[i].CI.Connect = r.CS();
                    ao.CICO[i].CO.ver = r.Ver();
                    ao.CICO[i].CO.Connect = r.CS();
                }
            }
            foreach (EVStatus ev in sc.EV)
            {
                ev.Name = r.Name();
                ev.Kind = r.B();
            }
            sc.ChannelNameChanged = r.B() != 0;
            sc.ZoneNameChanged = r.B() != 0;
            sc.EvNameChanged = r.B() != 0;
            for (int i = 0; i < 32; i++) sc.Emer24V[i] = r.B();
            return sc;
        }

        /// <summary>
        /// A "bits" byte goes to the struct's SetFailure. SM: DCPower (Configuration, bits),
        /// SXLink (Configuration, StatusA, StatusB), AnalogLink1, AnalogLink2 (Configuration,
        /// Status), DSLink1, DSLink2 (Configuration, bits), CIn x8. AI x8: DCPower, SXLink,
        /// AnalogLink, RM x8 (Configuration, Connection, bits). AO x32: DCPower, SXLink,
        /// AnalogLink, CICOLink, DSLink1, DSLink2, CICO x2 (Configuration, DCPowerA, DCPowerB,
        /// DCFuseA, DCFuseB, UnitStart, CIn x32), Amplifier x9 (Configuration, bits), Speaker x8,
        /// SwitchOverStndbyAmp: 6325 bytes.
        /// </summary>
        private static SystemFailure ReadSystemFailure(Reader r)
        {
            SystemFailure sf = new SystemFailure();
            SMFailureStatus sm = sf.SM;
            sm.DCPower.Configuration = r.B();
            sm.DCPower.SetFailure(r.B());
            sm.SXLink.Configuration = r.B();
            sm.SXLink.StatusA = r.B();
            sm.SXLink.StatusB = r.B();
            sm.AnalogLink1 = r.FS();
            sm.AnalogLink2 = r.FS();
            sm.DSLink1.Configuration = r.B();
            sm.DSLink1.SetFailure(r.B());
            sm.DSLink2.Configuration = r.B();
            sm.DSLink2.SetFailure(r.B());
            for (int i = 0; i < 8; i++) sm.CIn[i] = r.FS();
            foreach (AIFailureStatus ai in sf.AI)
            {
                ai.DCPower.Configuration = r.B();
                ai.DCPower.SetFailure(r.B());
                ai.SXLink.Configuration = r.B();
                ai.SXLink.StatusA = r.B();
                ai.SXLink.StatusB = r.B();
                ai.AnalogLink = r.FS();
                for (int i = 0; i < 8; i++)
                {
                    ai.RM[i].Configuration = r.B();
                    ai.RM[i].Connection = r.B();
                    ai.RM[i].SetFailure(r.B());
                }
            }
            foreach (AOFailureStatus ao in sf.AO)
            {
                ao.DCPower.Configuration = r.B();
                ao.DCPower.SetFailure(r.B());
                ao.SXLink.Configuration = r.B();
                ao.SXLink.StatusA = r.B();
                ao.SXLink.StatusB = r.B();
                ao.AnalogLink = r.FS();
                ao.CICOLink = r.FS();
                ao.DSLink1.Configuration = r.B();
                ao.DSLink1.SetFailure(r.B());
                ao.DSLink2.Configuration = r.B();
                ao.DSLink2.SetFailure(r.B());
                foreach (CICOFailureStatus cico in ao.CICO)
                {
                    cico.Configuration = r.B();
                    cico.DCPowerA = r.B();
                    cico.DCPowerB = r.B();
                    cico.DCFuseA = r.B();
                    cico.DCFuseB = r.B();
                    cico.UnitStart = r.B();
                    for (int i = 0; i < 32; i++) cico.CIn[i] = r.FS();
                }
                for (int i = 0; i < 9; i++)
                {
                    ao.Amplifier[i].Configuration = r.B();
                    ao.Amplifier[i].SetFailure(r.B());
                }
                for (int i = 0; i < 8; i++) ao.Speaker[i] = r.FS();
                ao.SwitchOverStndbyAmp = (EnumZoneBits)r.B();
            }
            return sf;
        }

        /// <summary>
        /// Bus x16 (Address, CH, RM), PageOut [32,8] then BGMOut [32,8] (Kind, Num), AO-major:
        /// 1072 bytes.
        /// </summary>
        private static RootingStatus ReadRootingStatus(Reader r)
        {
            RootingStatus rs = new RootingStatus();
            for (int i = 0; i < 16; i++)
            {
                rs.Bus[i].Address = r.B();
                rs.Bus[i].CH = r.B();
                rs.Bus[i].RM = r.B();
            }
            for (int ao = 0; ao < 32; ao++)
            {
                for (int i = 0; i < 8; i++)
                {
                    rs.PageOut[ao, i].Kind = r.B();
                    rs.PageOut[ao, i].Num = r.B();
                }
            }
            for (int ao = 0; ao < 32; ao++)
            {
                for (int i = 0; i < 8; i++)
                {
                    rs.BGMOut[ao, i].Kind = r.B();
                    rs.BGMOut[ao, i].Num = r.B();
                }
            }
            return rs;
        }

        /// <summary>
        /// Each CtrlStatus is Config, Status. SMCin x8, SMCout x8, AICin [8][16], AICout [8][16],
        /// AOCin [32][8], AOCout [32][8], CICin [32][2][32], COCout [32][2][32]: 9760 bytes.
        /// </summary>
        private static ControlStatus ReadControlStatus(Reader r)
        {
            ControlStatus cs = new ControlStatus();
            ReadCtrl(r, cs.SMCin);
            ReadCtrl(r, cs.SMCout);
            foreach (CtrlStatus[] a in cs.AICin) ReadCtrl(r, a);
            foreach (CtrlStatus[] a in cs.AICout) ReadCtrl(r, a);
            foreach (CtrlStatus[] a in cs.AOCin) ReadCtrl(r, a);
            foreach (CtrlStatus[] a in cs.AOCout) ReadCtrl(r, a);
            foreach (CtrlStatus[][] a in cs.CICin) foreach (CtrlStatus[] b in a) ReadCtrl(r, b);
            foreach (CtrlStatus[][] a in cs.COCout) foreach (CtrlStatus[] b in a) ReadCtrl(r, b);
            return cs;
        }

        private static void ReadCtrl(Reader r, CtrlStatus[] a)
        {
            for (int i = 0; i < a.Length; i++)
            {
                a[i].Config = r.B();
                a[i].Status = r.B();
            }
        }

        #endregion

        #region framing

        /// <summary>
        /// Builds "FE head seq lenH lenL payload FCS_H FCS_L FE" with FE/FD stuffed as FD DE/FD DD,
        /// the FCS (CComm.ProgCrc1) taken over head..payload and three zero bytes, as MkCmd does.
        /// </summary>
        public static byte[] MakeFrame(byte head, byte[] payload)
        {
            byte[] w = new byte[4 + payload.Length + 3];
            w[0] = head;
            s_Number = (byte)((s_Number + 1) & 0x7F);
            w[1] = s_Number;
            w[2] = (byte)((payload.Length >> 8) & 0x3F);
            w[3] = (byte)payload.Length;
            Array.Copy(payload, 0, w, 4, payload.Length);
            ushort fcs = CComm.ProgCrc1(w, 0, (uint)(w.Length - 3));
            w[w.Length - 3] = (byte)(fcs >> 8);
            w[w.Length - 2] = (byte)fcs;

            List<byte> frame = new List<byte>();
            frame.Add(0xFE);
            for (int i = 0; i < w.Length - 1; i++)
            {
                if (w[i] == 0xFE)
                {
                    frame.Add(0xFD);
                    frame.Add(0xDE);
                }
                else if (w[i] == 0xFD)
                {
                    frame.Add(0xFD);
                    frame.Add(0xDD);
                }
                else
                {
                    frame.Add(w[i]);
                }
            }
            frame.Add(0xFE);
            return frame.ToArray();
        }

        /// <summary>
        /// Reverses MakeFrame: returns "head seq lenH lenL payload", or null when the flags, FCS
        /// or length (low 14 bits) do not match.
        /// </summary>
        public static byte[] Unframe(byte[] frame)
        {
            if (frame.Length < 4 || frame[0] != 0xFE || frame[frame.Length - 1] != 0xFE)
            {
                return null;
            }
            List<byte> w = new List<byte>();
            for (int i = 1; i < frame.Length - 1; i++)
            {
                if (frame[i] == 0xFD && frame[i + 1] == 0xDE)
                {
                    w.Add(0xFE);
                    i++;
                }
                else if (frame[i] == 0xFD && frame[i + 1] == 0xDD)
                {
                    w.Add(0xFD);
                    i++;
                }
                else
                {
                    w.Add(frame[i]);
                }
            }
            int n = w.Count;
            if (n < 6)
            {
                return null;
            }
            ushort c0 = (ushort)(w[n - 2] * 256 + w[n - 1]);
            w[n - 2] = 0;
            w[n - 1] = 0;
            w.Add(0);
            byte[] a = w.ToArray();
            if (CComm.ProgCrc1(a, 0, (uint)(n - 2)) != c0)
            {
                return null;
            }
            if (((a[2] & 0x3F) << 8) + a[3] != n - 6)
            {
                return null;
            }
            Array.Resize(ref a, n - 2);
            return a;
        }

        #endregion

        #region events

        private void Raise(SendOrPostCallback cb)
        {
            SynchronizationContext ctx = Synchronized.m_SynchroContext;
            if (ctx == null)
            {
                ctx = m_Context;
            }
            if (ctx == null)
            {
                cb(null);
            }
            else
            {
                ctx.Post(cb, null);
            }
        }

        private void RaiseReceive(ReceiveType type, object data)
        {
            Raise(delegate(object o)
            {
                ReceiveEventHandler h = Receive;
                if (h != null) h(this, type, data);
            });
        }

        private void RaiseConnected(int state)
        {
            Raise(delegate(object o)
            {
                ConnectEventHandler h = Connected;
                if (h != null) h(this, state);
            });
        }

        private void RaiseError(int code)
        {
            Raise(delegate(object o)
            {
                ErrorEventHandler h = Error;
                if (h != null) h(this, code);
            });
        }

        #endregion
    }
}
