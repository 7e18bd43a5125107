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
				// call. Reads until the array is full, the peer closes, or the receive window's
				// timer closes the client; listeners get the whole array, zero past what arrived.
				int count = 0, n;
				while(count < recvData.Length && (n = stream.Read(recvData,count,recvData.Length - count)) > 0)
					count += n;
			}
			catch(IOException e){
				Console.WriteLine(e.Message);
			}
			catch(ObjectDisposedException e){
				Console.WriteLine(e.Message);
			}
			client.Close();
			if(EvRecvDataEnd!=null){
				EvRecvDataEnd(recvData);
			}
		}
	}
}
