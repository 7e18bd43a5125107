namespace SX2000Com{
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.EnterpriseServices;

	
	
	public class UDPWork {
		public UDPWork() {}
		public delegate void RecvDataEndEventHandler(Byte[] recvData);
		public event RecvDataEndEventHandler EvRecvDataEnd;
		public Byte[] recvData ;
		public UdpClient client;
		public IPEndPoint RemoteIpEndPoint;
		protected void raise_EvRecvDataEnd(Byte[] value0){
			if (EvRecvDataEnd != null)
			EvRecvDataEnd(value0);
		}
		public void DoMoreWork(){
			try{
				// Blocks until one datagram arrives. If the receive fails, recvData keeps its
				// earlier value, which is still passed to listeners.
				recvData = client.Receive(ref RemoteIpEndPoint);
			} catch(IOException e){
				Console.WriteLine(e.Message);
			} catch (SocketException e){
				Console.WriteLine(e.Message);
			}
			// The client is closed before listeners run, on success or caught error.
			client.Close();
			if(EvRecvDataEnd	!=null)
				EvRecvDataEnd(recvData);
		}
	}
	public class TCPWork{
		public TCPWork(){}
		public delegate void RecvDataEndEventHandler(Byte[] recvData);
		public  event RecvDataEndEventHandler EvRecvDataEnd;
		public NetworkStream stream ;
		public Byte[] recvData ;
		public TcpClient client;
		protected void raise_EvRecvDataEnd(Byte[] value0){
			if (EvRecvDataEnd != null)
			EvRecvDataEnd(value0);
		}
		public void DoMoreWork(){
			try{
				// Fills the caller-supplied recvData array in place, so it must be set before the
				// call. Only one read is made and the count is discarded, so listeners get the
				// whole array however many bytes arrived.
				stream.Read(recvData,0,recvData.Length);
			}
			catch(IOException e){
				Console.WriteLine(e.Message);
			}
			client.Close();
			if(EvRecvDataEnd!=null){
				EvRecvDataEnd(recvData);
			}
		}
	}
}
