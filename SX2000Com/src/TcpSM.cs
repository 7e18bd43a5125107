/*
 * Talks to a device over TCP port 2007. Requests are built by MkCmd, and each framed reply is
 * checked and decoded by Analyze. Every operation first writes m_CurAction, a field shared with
 * Analyze and the I/O callbacks, which use it to choose how to validate the reply. The
 * asynchronous path runs BeginConnect/ConnectCallback, then BeginWrite/WriteCallback, then
 * BeginRead/ReadCallback, then Analyze, and raises Complete on the SynchronizationContext captured
 * at connect time. The ...Sync methods instead do a blocking write and a single blocking read with
 * 10-second timeouts, then return Analyze's result. Connect or ConnectSync must succeed first,
 * because every request returns early while m_bConnect is false.
 */
using System;
using System.Collections;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using SX2000Data;


namespace SX2000Com
{
    /// <summary>
    /// One instance holds one connection and one action in progress. Starting a new request before
    /// the previous reply is decoded changes m_CurAction, and so changes how that earlier reply is
    /// checked.
    /// </summary>
    public class TcpSM : IDisposable
    {
        /// <summary>
        /// Number of timestamps in one bank of a GetTimeStampEx reply.
        /// </summary>
        public static int LOGTIMESTAMP_NUM_INBANK=50;

        public TcpSM()
        {

        }
        #region private

        /// <summary>
        /// Remote port for every connection; it is static, so all instances share it.
        /// </summary>
        private static int TcpPort = 2007;

        /// <summary>
        /// Backing delegate for Complete; it stays null until a handler is added, which
        /// CompleteCallback checks before invoking.
        /// </summary>
        private CompleteEventHandler CompleteEvent;

        /// <summary>
        /// Remote address set by Connect or ConnectSync and reused by every later TcpConnect,
        /// including reconnects started from inside a request.
        /// </summary>
        private IPAddress m_IP;


        /// <summary>
        /// Created lazily by TcpConnect and set back to null by Disconnect, so the next connect
        /// builds a new TcpClient.
        /// </summary>
        private TcpClient m_Socket;

        /// <summary>
        /// Set only after a connect succeeds, either in TcpConnect's blocking path or in
        /// ConnectCallback, and cleared by Disconnect. Request methods check it before anything
        /// else, so a request never opens a first connection by itself.
        /// </summary>
        private bool m_bConnect;



        /// <summary>
        /// Names the operation in progress; Analyze picks its reply checks by it, and
        /// ConnectCallback uses it to resume that operation once a connect completes.
        /// </summary>
        public enum ActionType
        {
            None,
            Connect,
            Disconnect,
            StartCFRead,
            EndCFRead,
            StartCFWrite,
            EndCFWrite,
            StartLogFile,
            EndLogFile,
            GetSMMode,
            GetTimeStamp,
            GetSMError,
            GetTimeStampEx,
        }

        /// <summary>
        /// Written by each public operation before it sends, and read later by Analyze and the
        /// callbacks.
        /// </summary>
        private ActionType m_CurAction;

        /// <summary>
        /// Connection states reported by TcpConnectSM.Connected.
        /// </summary>
        public enum ConnectState
        {
            Disconnect = 0,
            Connect = 1,
            Error = 2,
        }

        /// <summary>
        /// SucsessEnd is produced only by Analyze, for a GetTimeStampEx reply whose bank byte is
        /// 0xFF.
        /// </summary>
        public enum ActionStatus
        {
            SucsessEnd = 2,
            Sucsess = 0,
            Error = 1,
        }

        /// <summary>
        /// Receive buffer for the asynchronous path: allocated in WriteCallback, filled by
        /// BeginRead and trimmed to the received count in ReadCallback.
        /// </summary>
        private byte[] m_RecvData;

        /// <summary>
        /// Captured by Connect and ConnectSync; SendComplete raises Complete through it so handlers
        /// run on the context that connected.
        /// </summary>
        private SynchronizationContext m_MainSynchronizationContext;

        /// <summary>
        /// Stream of m_Socket, fetched by whichever method first needs it and cleared by Disconnect
        /// because it belongs to the closed socket.
        /// </summary>
        private NetworkStream m_NStream;

        /// <summary>
        /// Type requested by GetTimeStampExSync; Analyze rejects a reply whose type byte work[7]
        /// differs.
        /// </summary>
        private byte m_TimeStampType;

        /// <summary>
        /// Bank requested by GetTimeStampExSync; Analyze rejects a reply whose bank byte work[8]
        /// differs, unless that byte is 0xFF.
        /// </summary>
        private byte m_TimeStampBank;

        /// <summary>
        /// Ensures m_Socket exists and returns true at once if it is already connected, in which
        /// case m_IP is not used. With bSynchro it blocks in Connect and returns the outcome.
        /// Otherwise it starts BeginConnect and returns false, and ConnectCallback later resumes
        /// the action named by m_CurAction.
        /// </summary>
        private bool TcpConnect(bool bSynchro)
        {
            if (m_Socket == null)
            {
                // When the shared CommSM.TCP object carries a local address, the client is bound
                // to it with port 0 so the system chooses the local port.
                IPAddress adr = CommSM.TCP.BindingIPAddress;
                if (adr != null)
                {
                    try
                    {
                        m_Socket = new TcpClient(new IPEndPoint(adr, 0));
                        SX2000Lib.__Debug("TcpConnect:BindIP = ", adr.ToString());
                    }
                    catch (Exception)
                    {
                        SX2000Lib.__Debug("TcpConnect:BindIP = Auto");
                        // A failed bind clears the configured address, so later sockets go
                        // straight to an unbound client instead of failing the bind again.
                        CommSM.TCP.BindingIPAddress = null;
                        m_Socket = new TcpClient();
                    }
                }
                else
                {
                    SX2000Lib.__Debug("TcpConnect:BindIP = Auto");
                    m_Socket = new TcpClient();
                }
            }

            if (m_Socket.Connected)
            {
                return true;
            }

            if (bSynchro)
            {
                try
                {
                    SX2000Lib.__Debug("TcpConnect:m_IP = ", m_IP.ToString());
                    SX2000Lib.__Debug("TcpConnect:TcpPort = ", TcpPort.ToString());

                    // Connect throws on a refused or unreachable host; the catch turns that into
                    // false with m_bConnect left unchanged.
                    m_Socket.Connect(m_IP, TcpPort);
                    if (m_Socket.Connected)
                    {
                        m_bConnect = true;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    SX2000Lib.__Debug("TcpConnect:m_Socket->Connect Error ", ex.Message);
                    return false;
                }
            }
            else
            {
                SX2000Lib.__Debug("BeginConnect:m_IP = ", m_IP.ToString());
                SX2000Lib.__Debug("BeginConnect:TcpPort = ", TcpPort.ToString());

                // Passing this as the state object lets the static ConnectCallback recover the
                // instance.
                m_Socket.BeginConnect(m_IP, TcpPort, new AsyncCallback(ConnectCallback), this);
                return false;
            }

        }

        #endregion

        #region public

        /// <summary>
        /// Non-blocking connect; its result arrives only as a Complete event with Type Connect. The
        /// IPAddress constructor needs a 4-byte (IPv4) or 16-byte (IPv6) array.
        /// </summary>
        public void Connect(byte[] ip)
        {
            m_CurAction = ActionType.Connect;
            // Captured before any callback can run, because SendComplete raises events through
            // this context.
            m_MainSynchronizationContext = SynchronizationContext.Current;
            m_IP = new IPAddress(ip);
            TcpConnect(false);
        }

        /// <summary>
        /// Blocking counterpart of Connect; it returns true if an existing socket is already
        /// connected, without connecting to the new address.
        /// </summary>
        public bool ConnectSync(byte[] ip)
        {
            m_CurAction = ActionType.Connect;
            m_MainSynchronizationContext = SynchronizationContext.Current;
            m_IP = new IPAddress(ip);
            return TcpConnect(true);
        }

        /// <summary>
        /// Clears m_bConnect first so requests stop, closes the stream and then the client, and
        /// drops both references. A closed TcpClient cannot connect again, so TcpConnect must build
        /// a new one.
        /// </summary>
        public void Disconnect()
        {
            m_bConnect = false;
            if (m_Socket != null)
            {
                if (m_Socket.Connected)
                {
                    NetworkStream st = m_NStream;
                    if (st != null)
                    {
                        st.Close();
                    }

                    m_Socket.Close();
                }
                IDisposable di = m_Socket;
                if (di != null) di.Dispose();
                m_Socket = null;
                m_NStream = null;
            }
        }
        #endregion

        #region Private

        #region Online Forward Function

        /// <summary>
        /// Sends an online-forward command asynchronously. As the callers use it, code 0 starts and
        /// 1 ends, and type 0, 1 and 2 select CF read, CF write and log file; Analyze requires the
        /// reply to echo both bytes. While m_bConnect is false nothing is sent and no event is
        /// raised.
        /// </summary>
        private void OnlineForwardRequest(byte code, byte type)
        {
            // If the flag is set but the socket is not connected, TcpConnect(false) starts a
            // reconnect and returns false; ConnectCallback then calls the public method again, and
            // this check passes.
            if ((!m_bConnect) || (!TcpConnect(false)))
            {
                return;
            }

            if (m_NStream == null)
            {
                m_NStream = m_Socket.GetStream();
            }
            if (m_NStream != null)
            {
                byte[] SndCmd = SX2000Data.MkCmd.MkOnlineForwardRequest(code, type);
                SX2000Data.SX2000Lib.__Debug("Send:", SndCmd);

                // The reply is read and decoded by WriteCallback and ReadCallback, which end by
                // raising Complete.
                m_NStream.BeginWrite(SndCmd, 0, SndCmd.Length, new AsyncCallback(WriteCallback), this);
            }
        }

        /// <summary>
        /// Blocking form of OnlineForwardRequest that relies on m_CurAction set by the caller. It
        /// returns an Error result for any connect, stream, write or read failure, and otherwise
        /// returns Analyze's result.
        /// </summary>
        private ComleteEventArgs OnlineForwardRequestSync(byte code, byte type)
        {
            ComleteEventArgs ret = new ComleteEventArgs(m_CurAction, ActionStatus.Error, null);
            byte[] received = null;

            if (!m_bConnect)
            {
                return ret;
            }

            if (!TcpConnect(true))
            {
                return ret;
            }

            if (m_NStream == null)
            {
                m_NStream = m_Socket.GetStream();
            }
            if (m_NStream == null)
            {
                return ret;
            }

            byte[] SndCmd = SX2000Data.MkCmd.MkOnlineForwardRequest(code, type);
            SX2000Data.SX2000Lib.__Debug("Send:", SndCmd);
            // 10000 ms limits; a timed-out Write or Read throws IOException, which the catches
            // turn into the Error result.
            m_NStream.WriteTimeout = 10000;
            try
            {
                m_NStream.Write(SndCmd, 0, SndCmd.Length);
            }
            catch (Exception)
            {
                return ret;
            }
            m_NStream.ReadTimeout = 10000;

            // One Read into a 1500-byte buffer is treated as the whole reply. If the peer has
            // closed, Read returns 0, the array shrinks to empty and Analyze reports a length
            // error.
            received = new byte[1500];
            int readCount = 0;

            try
            {
                readCount = m_NStream.Read(received, 0, received.Length);
            }
            catch (Exception)
            {
                return ret;
            }

            Array.Resize(ref received, readCount);
            return Analyze(received);
        }
        #endregion

        /// <summary>
        /// Validates and decodes one reply frame for m_CurAction. The frame is 0xFE, a byte-stuffed
        /// body, then 0xFE. The unstuffed body is response code 0x40, one unchecked byte, a
        /// big-endian payload length, the payload, and a big-endian CRC. Status starts as Sucsess,
        /// and each failed check sets Error.
        /// </summary>
        private ComleteEventArgs Analyze(byte[] recvdata)
        {
            ComleteEventArgs ret = new ComleteEventArgs(m_CurAction, ActionStatus.Sucsess, null);

            byte[] work = null;
            int workcount = 0;
            int i;
            byte cd;

            SX2000Lib.__Debug("Rcv_bf:", recvdata);

            // Two framing bytes and two CRC bytes are the least a frame can hold.
            int datacount = recvdata.Length;
            if (datacount < 4) { ret.Status = ActionStatus.Error; return ret; }  //data length error
            if (recvdata[0] != 0xFE) { ret.Status = ActionStatus.Error; return ret; } //STX err

            if (recvdata[datacount - 1] != 0xFE) { ret.Status = ActionStatus.Error; return ret; }	//ETX err

            // Unstuffing never lengthens the data, so a buffer of the input length suffices and
            // leaves room for the byte at workcount that is cleared below.
            work = new byte[datacount];
            int seek;
            int step;
            // Walks the bytes between the markers, with step always one past seek. The pair 0xFD
            // 0xDE becomes 0xFE and 0xFD 0xDD becomes 0xFD, using up two bytes; any other byte is
            // copied. Example: FE 40 FD DE 12 FE yields 40 FE 12. A 0xFD just before the closing
            // marker is compared with that 0xFE and copied unchanged.
            for (seek = 1, step = 2; seek < datacount - 1; ) {

                cd = recvdata[seek];
                if (cd == 0xFD && recvdata[step] == 0xDE) {
                    work[workcount++] = 0xFE;
                    seek++;
                    step++;
                }
                else if (cd == 0xFD && recvdata[step] == 0xDD) {
                    work[workcount++] = 0xFD;
                    seek++;
                    step++;
                }
                else {
                    work[workcount++] = cd;
                }
                seek++;
                step++;
            }

            SX2000Lib.__Debug("Rcv_af:", work);

            // The last two unstuffed bytes are the CRC, high byte first; 0x12 then 0x34 give
            // 0x1234.
            int crcHigh = workcount - 2;
            int crcLow = workcount - 1;

            //CRC Check
            ushort c0 = (ushort)(work[crcHigh] * 256 + work[crcLow]);

            work[crcHigh] = 0;
            work[crcLow] = 0;
            work[workcount] = 0;

            // CComm.ProgCrc1 is run over every byte before the CRC pair, and its result must equal
            // the received value.
            ushort c1 = CComm.ProgCrc1(work, 0, (uint)(workcount - 2));
            if (c0 != c1)
            {
                ret.Status = ActionStatus.Error;
                return ret;
            }

            // From here work is the unstuffed body including its CRC, so its length is 4 header
            // bytes, plus the payload, plus 2 CRC bytes.
            Array.Resize(ref work, workcount);


            ret.Type = m_CurAction;
            int dc = work.Length;
            if (dc < 1) { ret.Status = ActionStatus.Error; return ret; }//data length error
            if (work[0] != 0x40) { ret.Status = ActionStatus.Error; return ret; } //RESPONSE_OPERATION

            if (dc < 4) { ret.Status = ActionStatus.Error; return ret; }//data length error

            // Payload length, high byte first, which must equal the body length minus 6; a 12-byte
            // body needs the value 6. A mismatch sets Error but decoding continues, so Data may be
            // filled while Status stays Error.
            ushort payloadLength = (ushort)(work[2] * 256 + work[3]);
            if (payloadLength != dc - 6)
            {
                ret.Status = ActionStatus.Error;//data length error
            }


            // Each payload begins 0x07 0x0C and a sub-code: 0x00 forward, 0x01 mode, 0x02
            // timestamps, 0x03 error, 0x04 extended timestamps. Actions with no case here, such as
            // Connect, keep their Status and a null Data.
            switch (m_CurAction) {

                // Forward replies carry 6 payload bytes, work[4..9]. work[7] and work[8] must echo
                // the code and type that were sent, and work[9] is returned as a byte in Data.
                case ActionType.StartCFRead:
                    if (payloadLength != 6) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x00) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != 0x00) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[8] != 0x00) { ret.Status = ActionStatus.Error; return ret; }
                    ret.Data = work[9];
                    break;

                case ActionType.EndCFRead:
                    if (payloadLength != 6) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x00) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != 0x01) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[8] != 0x00) { ret.Status = ActionStatus.Error; return ret; }
                    ret.Data = work[9];
                    break;

                case ActionType.StartCFWrite:
                    if (payloadLength != 6) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x00) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != 0x00) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[8] != 0x01) { ret.Status = ActionStatus.Error; return ret; }
                    ret.Data = work[9];
                    break;

                case ActionType.EndCFWrite:
                    if (payloadLength != 6) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x00) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != 0x01) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[8] != 0x01) { ret.Status = ActionStatus.Error; return ret; }
                    ret.Data = work[9];
                    break;

                case ActionType.StartLogFile:
                    if (payloadLength != 6) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x00) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != 0x00) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[8] != 0x02) { ret.Status = ActionStatus.Error; return ret; }
                    ret.Data = work[9];
                    break;

                case ActionType.EndLogFile:
                    if (payloadLength != 6) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x00) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != 0x01) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[8] != 0x02) { ret.Status = ActionStatus.Error; return ret; }
                    ret.Data = work[9];
                    break;

                // 5 payload bytes; work[7] must be 1, and work[8] is returned as a byte in Data.
                case ActionType.GetSMMode:
                    if (payloadLength != 5) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x01) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != 0x01) { ret.Status = ActionStatus.Error; return ret; }
                    ret.Data = work[8];
                    break;

                // 228 is 4 header bytes (work[7] is not checked) plus 32 records of 7 bytes,
                // starting at work[8].
                case ActionType.GetTimeStamp:
                    if (payloadLength != 228) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x02) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    {
                        // Data becomes object[32]; a record that does not form a valid DateTime is
                        // stored as null.
                        object[] dt = new object[32];
                        int pt = 8;
                        for (i = 0; i < 32; i++)
                        {
                            try
                            {
                                // Each record is year low byte, year high byte, month, day, hour,
                                // minute, second; year bytes 0x34 then 0x12 give 0x1234.
                                dt[i] = new DateTime(work[pt + 1] * 256 + work[pt], work[pt + 2], work[pt + 3], work[pt + 4], work[pt + 5], work[pt + 6]);
                            }
                            catch (Exception)
                            {
                                dt[i] = null;
                            }

                            pt += 7;
                        }
                        ret.Data = dt;
                    }
                    break;


                // 8 payload bytes; work[7] must be 1, and work[8..11] hold a 32-bit value with the
                // most significant byte first.
                case ActionType.GetSMError:
                    if (payloadLength != 8) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x03) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != 0x01) { ret.Status = ActionStatus.Error; return ret; }
                    {
                        uint uiWork = 0;
                        int sd = 0;
                        int pt = 24;
                        // Shifts are 24, 16, 8 and 0 for sd 0 to 3, so the bytes 00 00 01 02 give
                        // 0x102 = 258.
                        do
                        {
                            uiWork = (((uint)work[sd + 8]) << pt) + uiWork;
                            sd ++;
                            pt -= 8;
                        } while (pt > -8);
                        ret.Data = uiWork;
                    }
                    break;

                // Header is work[4..8]: sub-code 0x04, then the type byte, then the bank byte;
                // records start at work[9].
                case ActionType.GetTimeStampEx:
                    if (payloadLength < 5) { ret.Status = ActionStatus.Error; return ret; }
                    if (work[4] != 0x07 || work[5] != 0x0C || work[6] != 0x04) {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    if (work[7] != m_TimeStampType) //type
                    {
                        ret.Status = ActionStatus.Error;
                        return ret;
                    }
                    {
                        // Bank 0xFF carries no records and returns SucsessEnd with null Data; any
                        // other bank must match m_TimeStampBank.
                        byte bank = work[8];
                        if (bank == 0xff) //enf of data
                        {
                            ret.Status = ActionStatus.SucsessEnd;
                            return ret;
                        }
                        else if (bank != m_TimeStampBank)
                        {
                            ret.Status = ActionStatus.Error;
                            return ret;
                        }


                        // With 50 records per bank this needs at least 5 + 350 = 355 payload
                        // bytes. The constant is public and writable, so changing it changes both
                        // this minimum and the record count.
                        if (payloadLength < 5 + (7 * LOGTIMESTAMP_NUM_INBANK)) { ret.Status = ActionStatus.Error; return ret; }
                        ArrayList ar = new ArrayList();
                        int pt = 9;
                        for (i = 0; i < LOGTIMESTAMP_NUM_INBANK; i++)
                        {
                            // Unlike GetTimeStamp, an invalid record becomes DateTime.MinValue
                            // instead of null, so the list always holds exactly
                            // LOGTIMESTAMP_NUM_INBANK DateTime values.
                            DateTime dt = DateTime.MinValue;
                            try
                            {
                                dt = new DateTime(work[pt + 1] * 256 + work[pt], work[pt + 2], work[pt + 3], work[pt + 4], work[pt + 5], work[pt + 6]);
                            }
                            catch (Exception)
                            {
                                dt = DateTime.MinValue;
                            }
                            ar.Add(dt);
                            pt += 7;
                        }
                        ret.Data = ar;
                        break;
                    }

                default:
                    break;
            }

            return ret;
        }

        #endregion

        #region Callback Functin

        /// <summary>
        /// Completes a BeginConnect started by TcpConnect(false). For Connect it raises a Sucsess
        /// event. For the listed request actions it calls the same public method again, which now
        /// finds the socket connected and sends. If EndConnect throws, an Error event is raised for
        /// the current action.
        /// </summary>
        private static void ConnectCallback(IAsyncResult ar)
        {
            TcpSM sm = (TcpSM)ar.AsyncState;
            try
            {
                sm.m_Socket.EndConnect(ar);
                // Must be set before resuming, because the request methods return early while it
                // is false.
                sm.m_bConnect = true;
                switch (sm.m_CurAction)
                {
                    case ActionType.Connect:
                        sm.SendComplete(new ComleteEventArgs(ActionType.Connect, ActionStatus.Sucsess, null));
                        break;

                    case ActionType.Disconnect:
                        break;

                    case ActionType.StartCFRead:
                        sm.StartCFRead();
                        break;

                    case ActionType.EndCFRead:
                        sm.EndCFRead();
                        break;

                    case ActionType.StartCFWrite:
                        sm.StartCFWrite();
                        break;

                    case ActionType.EndCFWrite:
                        sm.EndCFWrite();
                        break;

                    case ActionType.StartLogFile:
                        sm.StartLogFile();
                        break;

                    case ActionType.EndLogFile:
                        sm.EndLogFile();
                        break;

                    case ActionType.GetSMMode:
                        sm.GetSMMode();
                        break;

                }

            }
            catch (Exception Ex)//Connect Error
            {
                sm.SendComplete(new ComleteEventArgs(sm.m_CurAction, ActionStatus.Error, null));
                System.Diagnostics.Debug.WriteLine(Ex.Message);
            }
        }

        /// <summary>
        /// Finishes the send and starts the read of the reply; any exception becomes an Error event
        /// for m_CurAction.
        /// </summary>
        private static void WriteCallback(IAsyncResult ar)
        {
            TcpSM sm = (TcpSM)ar.AsyncState;
            try
            {
                if (sm.m_NStream == null)
                {
                    sm.m_NStream = sm.m_Socket.GetStream();
                }

                sm.m_NStream.EndWrite(ar);

                // 128 bytes fits the forward and mode replies, the only requests sent on this
                // asynchronous path; each request gets a new buffer.
                sm.m_RecvData = new byte[128];
                byte[] dt = sm.m_RecvData;

                sm.m_NStream.BeginRead(dt, 0, dt.Length, new AsyncCallback(ReadCallback), sm);

            }
            catch (Exception Ex)
            {
                System.Diagnostics.Debug.WriteLine(Ex.Message);
                sm.SendComplete(new ComleteEventArgs(sm.m_CurAction, ActionStatus.Error, null));
            }
        }

        /// <summary>
        /// Trims the buffer to the count EndRead reports and passes it to Analyze; whatever that
        /// one read returned is the reply.
        /// </summary>
        private static void ReadCallback(IAsyncResult ar)
        {
            TcpSM sm = (TcpSM)ar.AsyncState;
            try
            {
                if (sm.m_NStream == null)
                {
                    sm.m_NStream = sm.m_Socket.GetStream();
                }


                int ret = sm.m_NStream.EndRead(ar);
                Array.Resize<byte>(ref sm.m_RecvData, ret);

                ComleteEventArgs args = sm.Analyze(sm.m_RecvData);
                sm.SendComplete(args);


            }
            catch (Exception Err)
            {
                System.Diagnostics.Debug.WriteLine(Err.Message);
                sm.SendComplete(new ComleteEventArgs(sm.m_CurAction, ActionStatus.Error, null));
            }

        }

        /// <summary>
        /// SynchronizationContext.Send runs CompleteCallback on the captured context and blocks
        /// this I/O thread until the handlers return.
        /// </summary>
        private void SendComplete(ComleteEventArgs args)
        {
            m_MainSynchronizationContext.Send(new SendOrPostCallback(CompleteCallback), args);
        }

        /// <summary>
        /// Runs on the captured context with the args passed as object; handlers receive this
        /// instance as sender.
        /// </summary>
        private void CompleteCallback(object ar)
        {
            if (CompleteEvent != null)
            {
                CompleteEvent(this, ar as ComleteEventArgs);
            }
        }

        #endregion

        #region EventHandler,EventArgs

        public delegate void CompleteEventHandler(object sender, ComleteEventArgs args);

        /// <summary>
        /// Outcome of one action. Data is a byte for forward and mode replies, object[] for
        /// GetTimeStamp, uint for GetSMError and ArrayList for GetTimeStampEx. It is null for
        /// Connect and for failures that stop before decoding.
        /// </summary>
        public class ComleteEventArgs : EventArgs
        {
            public ActionType Type;
            public ActionStatus Status;
            public object Data;

            public ComleteEventArgs(ActionType type, ActionStatus status, object data)
            {
                Type = type;
                Status = status;
                Data = data;
            }

            public ComleteEventArgs()
            {

            }
        }

        /// <summary>
        /// Add and remove lock on this instance, so concurrent calls cannot lose each other's
        /// handlers.
        /// </summary>
        public event CompleteEventHandler Complete
        {
            add
            {
                lock (this)
                {
                    CompleteEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    CompleteEvent -= value;
                }
            }
        }


        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only the disposing path does work, closing the connection through Disconnect.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disconnect();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Each asynchronous request sets m_CurAction before sending, so both ConnectCallback and
        /// Analyze know which reply to expect; the argument pairs follow the code/type scheme of
        /// OnlineForwardRequest.
        /// </summary>
        public void StartCFRead()
        {
            m_CurAction = ActionType.StartCFRead;
            OnlineForwardRequest(0, 0);

        }

        public void EndCFRead()
        {
            m_CurAction = ActionType.EndCFRead;
            OnlineForwardRequest(1, 0);

        }

        public void StartCFWrite()
        {
            m_CurAction = ActionType.StartCFWrite;
            OnlineForwardRequest(0, 1);

        }

        public void EndCFWrite()
        {
            m_CurAction = ActionType.EndCFWrite;
            OnlineForwardRequest(1, 1);

        }

        public void StartLogFile()
        {
            m_CurAction = ActionType.StartLogFile;
            OnlineForwardRequest(0, 2);

        }

        public void EndLogFile()
        {
            m_CurAction = ActionType.EndLogFile;
            OnlineForwardRequest(1, 2);

        }

        /// <summary>
        /// Same flow as OnlineForwardRequest, but it sends the mode query built by MkSMMode(1); the
        /// reply's Data is a byte.
        /// </summary>
        public void GetSMMode()
        {
            m_CurAction = ActionType.GetSMMode;

            if (!m_bConnect)
            {
                return;
            }
            if (!TcpConnect(false))
            {
                return;
            }


            if (m_NStream == null)
            {
                m_NStream = m_Socket.GetStream();
            }

            if (m_NStream == null)
                return;

            byte[] SndCmd = SX2000Data.MkCmd.MkSMMode(1);
            SX2000Data.SX2000Lib.__Debug("Send:", SndCmd);
            m_NStream.BeginWrite(SndCmd, 0, SndCmd.Length, new AsyncCallback(WriteCallback), this);
        }


        /// <summary>
        /// Sync variants return the decoded result directly and raise no event; each sets
        /// m_CurAction first because Analyze validates by it.
        /// </summary>
        public ComleteEventArgs StartCFReadSync()
        {
            m_CurAction = ActionType.StartCFRead;
            return OnlineForwardRequestSync(0, 0);
        }

        public ComleteEventArgs EndCFReadSync()
        {
            m_CurAction = ActionType.EndCFRead;
            return OnlineForwardRequestSync(1, 0);
        }

        public ComleteEventArgs StartCFWriteSync()
        {
            m_CurAction = ActionType.StartCFWrite;
            return OnlineForwardRequestSync(0, 1);

        }

        public ComleteEventArgs EndCFWriteSync()
        {
            m_CurAction = ActionType.EndCFWrite;
            return OnlineForwardRequestSync(1, 1);
        }

        public ComleteEventArgs StartLogFileSync()
        {
            m_CurAction = ActionType.StartLogFile;
            return OnlineForwardRequestSync(0, 2);
        }

        public ComleteEventArgs EndLogFileSync()
        {
            m_CurAction = ActionType.EndLogFile;
            return OnlineForwardRequestSync(1, 2);
        }

        /// <summary>
        /// Blocking mode query using the same connect, 10-second write/read and single-read steps
        /// as OnlineForwardRequestSync.
        /// </summary>
        public ComleteEventArgs GetSMModeSync()
        {
            ComleteEventArgs ret;

            byte[] received = null;

            m_CurAction = ActionType.GetSMMode;

            ret = new ComleteEventArgs(ActionType.GetSMMode, ActionStatus.Error, null);

            if (!m_bConnect)
            {
                return ret;
            }
            if (!TcpConnect(true))
            {
                return ret;
            }

            if (m_NStream == null)
            {
                m_NStream = m_Socket.GetStream();
            }

            if (m_NStream == null)
                return ret;

            byte[] SndCmd = SX2000Data.MkCmd.MkSMMode(1);
            SX2000Data.SX2000Lib.__Debug("Send:", SndCmd);
            m_NStream.WriteTimeout = 10000;
            try
            {
                m_NStream.Write(SndCmd, 0, SndCmd.Length);
            }
            catch (Exception)
            {
                return ret;
            }
            m_NStream.ReadTimeout = 10000;

            received = new byte[1500];
            int readCount = 0;

            try
            {
                readCount = m_NStream.Read(received, 0, received.Length);
            }
            catch (Exception)
            {
                return ret;
            }

            Array.Resize(ref received, readCount);
            return Analyze(received);

        }

        /// <summary>
        /// Blocking request for the fixed 32-record timestamp reply; type is passed to MkTimeStamp,
        /// but Analyze does not compare it with the reply.
        /// </summary>
        public ComleteEventArgs GetTimeStampSync(byte type)
        {
            ComleteEventArgs ret;

            byte[] received = null;

            m_CurAction = ActionType.GetTimeStamp;

            ret = new ComleteEventArgs(ActionType.GetTimeStamp, ActionStatus.Error, null);

            if (!m_bConnect)
            {
                return ret;
            }
            if (!TcpConnect(true))
            {
                return ret;
            }

            if (m_NStream == null)
            {
                m_NStream = m_Socket.GetStream();
            }

            if (m_NStream == null)
                return ret;

            byte[] SndCmd = SX2000Data.MkCmd.MkTimeStamp(type);
            SX2000Data.SX2000Lib.__Debug("Send:", SndCmd);
            m_NStream.WriteTimeout = 10000;
            try
            {
                m_NStream.Write(SndCmd, 0, SndCmd.Length);
            }
            catch (Exception)
            {
                return ret;
            }
            m_NStream.ReadTimeout = 10000;

            received = new byte[1500];
            int readCount = 0;

            try
            {
                readCount = m_NStream.Read(received, 0, received.Length);
            }
            catch (Exception)
            {
                return ret;
            }

            Array.Resize(ref received, readCount);
            return Analyze(received);
        }

        /// <summary>
        /// Blocking error query; on success Data holds the 32-bit value that Analyze assembles from
        /// work[8..11].
        /// </summary>
        public ComleteEventArgs GetSMErrSync()
        {
            ComleteEventArgs ret;
            byte[] received = null;

            m_CurAction = ActionType.GetSMError;

            ret = new ComleteEventArgs(ActionType.GetSMError, ActionStatus.Error, null);

            if (!m_bConnect)
            {
                return ret;
            }
            if (!TcpConnect(true))
            {
                return ret;
            }

            if (m_NStream == null)
            {
                m_NStream = m_Socket.GetStream();
            }

            if (m_NStream == null)
                return ret;

            byte[] SndCmd = SX2000Data.MkCmd.MkSMError(1);
            SX2000Data.SX2000Lib.__Debug("Send:", SndCmd);
            m_NStream.WriteTimeout = 10000;
            try
            {
                m_NStream.Write(SndCmd, 0, SndCmd.Length);
            }
            catch (Exception)
            {
                return ret;
            }
            m_NStream.ReadTimeout = 10000;

            received = new byte[1500];
            int readCount = 0;

            try
            {
                readCount = m_NStream.Read(received, 0, received.Length);
            }
            catch (Exception)
            {
                return ret;
            }

            Array.Resize(ref received, readCount);
            return Analyze(received);
        }

        /// <summary>
        /// m_TimeStampType and m_TimeStampBank must be set before sending, because Analyze
        /// rejects replies whose type or bank differ. On success, Data is an ArrayList of 50
        /// DateTime values.
        /// </summary>
        public ComleteEventArgs GetTimeStampExSync(byte type, byte bank)
        {
            ComleteEventArgs ret;

            byte[] received = null;

            m_CurAction = ActionType.GetTimeStampEx;
            m_TimeStampType = type;
            m_TimeStampBank = bank;

            ret = new ComleteEventArgs(ActionType.GetTimeStampEx, ActionStatus.Error, null);

            if (!m_bConnect)
            {
                return ret;
            }
            if (!TcpConnect(true))
            {
                return ret;
            }

            if (m_NStream == null)
            {
                m_NStream = m_Socket.GetStream();
            }

            if (m_NStream == null)
                return ret;

            byte[] SndCmd = SX2000Data.MkCmd.MkTimeStampEx(type, bank);
            SX2000Data.SX2000Lib.__Debug("Send:", SndCmd);
            m_NStream.WriteTimeout = 10000;
            try
            {
                m_NStream.Write(SndCmd, 0, SndCmd.Length);
            }
            catch (Exception)
            {
                return ret;
            }
            m_NStream.ReadTimeout = 10000;

            received = new byte[1500];
            int readCount = 0;

            try
            {
                readCount = m_NStream.Read(received, 0, received.Length);
            }
            catch (Exception)
            {
                return ret;
            }

            Array.Resize(ref received, readCount);
            // Besides ArrayList data, the result can be SucsessEnd with null Data when the device
            // answers with bank 0xFF.
            return Analyze(received);
        }




    }
}
