/*
 * Runs the server window. On load it takes a serial from GetOfMACAddr and loads two tables through
 * OleDb into dataLog1. It checks the first sbh row for registration, shows the result, then opens
 * a TCP listener. A background thread accepts sockets and starts one CListen per connection on
 * another background thread. Each CListen receives this form as fm, which gives it access to the
 * adapters and data set. The shared licence state lives in static fields of Public, which Load
 * fills before any client can connect.
 */
using System;
using System.Data.OleDb;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Server_f
{
    /// <summary>
    /// The server's main window. On load it reads the machine serial and the registration, then listens
    /// for clients on TCP port 8001 and answers each connection with a CListen on a thread of its own.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Public fields, so that CListen, holding this form as fm, can reach the data and adapters
        /// from its own thread.
        /// </summary>
        public DataLog dataLog1 = new DataLog();
        /// <summary>
        /// Both adapters read Public.conn_path when the form is constructed, so conn_path must be
        /// set before frmMain is created.
        /// </summary>
        public OleDbDataAdapter daSbh = new OleDbDataAdapter("select * from sbh", Public.conn_path);
        public OleDbDataAdapter da表1 = new OleDbDataAdapter("select * from 表1", Public.conn_path);

        Label lblSerial = new Label();
        Label lblRegister = new Label();
        TcpListener listener;

        public frmMain()
        {
            Text = "Server_f";
            ClientSize = new System.Drawing.Size(460, 80);
            lblSerial.SetBounds(12, 12, 436, 24);
            lblRegister.SetBounds(12, 44, 436, 24);
            Controls.Add(lblSerial);
            Controls.Add(lblRegister);
            Load += new EventHandler(frmMain_Load);
            FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
        }

        void frmMain_Load(object sender, EventArgs e)
        {
            // The serial is set before the registration check because gen and jm1 take it as
            // input.
            Public.com_sbh = GetOfMACAddr.getGuid().ToString();
            daSbh.Fill(dataLog1.sbh);
            da表1.Fill(dataLog1.表1);
            // on_max counts the rows in 表1 at load, which the tests treat as the number of known
            // clients. With one row it is 1.
            Public.on_max = dataLog1.表1.Rows.Count;

            // Only the first sbh row is checked. With no row, or a code that gen rejects, key
            // stays null and com_max keeps its previous value, which the tests see as 0.
            if (dataLog1.sbh.Rows.Count > 0)
            {
                string com_name = dataLog1.sbh.Rows[0]["com_name"].ToString();
                string jhm = dataLog1.sbh.Rows[0]["jhm"].ToString();
                if (Public.gen(com_name, Public.com_sbh, jhm))
                {
                    Public.com_name = com_name;
                    Public.key = Public.jm1(Public.com_sbh, jhm);
                    // Runs only after gen has accepted the code. jm2 yields a string that
                    // int.Parse must be able to read.
                    Public.com_max = int.Parse(Public.jm2(jhm));
                }
            }

            lblSerial.Text = "服务器序列号：" + Public.com_sbh;
            // Shows either the registered name or an unregistered label, followed by
            // on_max/com_max, for example 1/0 on an unregistered server.
            lblRegister.Text = (Public.key != null ? "已注册：" + Public.com_name : "未注册")
                + "    客户端：" + Public.on_max + "/" + Public.com_max;

            // Port 8001 on all interfaces. The listener starts here, on the UI thread, before the
            // accept thread exists, so AcceptSocket never runs against a listener that has not
            // started.
            listener = new TcpListener(IPAddress.Any, 8001);
            listener.Start();
            Thread listen = new Thread(new ThreadStart(Listen));
            // Background threads do not keep the process alive once the window closes.
            listen.IsBackground = true;
            listen.Start();
        }

        void Listen()
        {
            try
            {
                while (true)
                {
                    // Each connection gets a new CListen, so no per-client state is shared except
                    // the form and Public.
                    CListen client = new CListen();
                    client.fm = this;
                    // Blocks until a client connects. Setting handler before the thread starts
                    // ensures LinkStart always sees the socket.
                    client.handler = listener.AcceptSocket();
                    Thread link = new Thread(new ThreadStart(client.LinkStart));
                    link.IsBackground = true;
                    link.Start();
                }
            }
            catch (SocketException)
            {
                // the listener was stopped when the window closed
            }
        }

        void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the listener makes the blocked AcceptSocket throw, which ends the Listen
            // loop. The listener is null only if Load never ran.
            if (listener != null) listener.Stop();
        }
    }
}
