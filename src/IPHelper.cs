/*
 * Takes a snapshot of the IPv4 TCP table, with the owning process ids, through
 * GetExtendedTcpTable. Each row becomes a Connection holding the endpoints, the state and the live
 * Process. The native buffer is sized by a first call, filled by a second, walked row by row and
 * always freed.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace ZalleVio
{
    /// <summary>
    /// The machine's IPv4 TCP connections with the process that owns each, read from Windows' TCP
    /// table (iphlpapi.dll).
    /// </summary>
    public static class IPHelper
    {
        public class Connection
        {
            public ProtocolType Protocol = ProtocolType.Tcp;
            public IPEndPoint Local;
            public IPEndPoint Remote;
            public TcpState State;
            public Process SourceProcess;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MIB_TCPROW_OWNER_PID
        {
            public uint state, localAddr, localPort, remoteAddr, remotePort, owningPid;
        }

        private const int AF_INET = 2;
        private const int TCP_TABLE_OWNER_PID_ALL = 5;

        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern uint GetExtendedTcpTable(IntPtr pTcpTable, ref int dwOutBufLen, bool sort, int ipVersion, int tblClass, uint reserved);

        /// <summary>
        /// The table can grow between the sizing call and the filling call; the second call then
        /// returns an error, which is thrown as a Win32Exception.
        /// </summary>
        public static Connection[] GetTcpTable()
        {
            int size = 0;
            // With a null buffer the call only writes the needed byte count into size; its return
            // code is not checked.
            GetExtendedTcpTable(IntPtr.Zero, ref size, true, AF_INET, TCP_TABLE_OWNER_PID_ALL, 0);
            IntPtr table = Marshal.AllocHGlobal(size);
            try
            {
                uint error = GetExtendedTcpTable(table, ref size, true, AF_INET, TCP_TABLE_OWNER_PID_ALL, 0);
                if (error != 0) throw new System.ComponentModel.Win32Exception((int)error);
                // The buffer starts with a 4-byte entry count, followed by rows of six uints, 24
                // bytes each; row 2 therefore starts at byte 4 + 2 × 24 = 52.
                int count = Marshal.ReadInt32(table);
                int rowSize = Marshal.SizeOf(typeof(MIB_TCPROW_OWNER_PID));
                var connections = new System.Collections.Generic.List<Connection>();
                for (int i = 0; i < count; i++)
                {
                    var row = (MIB_TCPROW_OWNER_PID)Marshal.PtrToStructure(table + 4 + i * rowSize, typeof(MIB_TCPROW_OWNER_PID));
                    Process process;
                    // A connection whose process has already exited is left out.
                    try { process = Process.GetProcessById((int)row.owningPid); }
                    catch (ArgumentException) { continue; }
                    connections.Add(new Connection
                    {
                        Local = new IPEndPoint(row.localAddr, Port(row.localPort)),
                        Remote = new IPEndPoint(row.remoteAddr, Port(row.remotePort)),
                        // MIB_TCP_STATE numbers the states from CLOSED = 1, TcpState from Unknown = 0.
                        State = (TcpState)row.state,
                        SourceProcess = process
                    });
                }
                return connections.ToArray();
            }
            finally
            {
                Marshal.FreeHGlobal(table);
            }
        }

        // The port is in network byte order in the low two bytes.
        private static int Port(uint port)
        {
            // Example: port 443 is stored as the bytes 01 BB, which read as 0xBB01; swapping the
            // two bytes gives 0x01BB = 443.
            return ((int)(port & 0xFF) << 8) | (int)((port >> 8) & 0xFF);
        }
    }
}
