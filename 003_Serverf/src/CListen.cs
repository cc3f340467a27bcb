/*
 * Serves one accepted client connection per call: LinkStart reads comma-separated UTF-8 text up to
 * an <EOF> marker and branches on the first field. Each branch queries or updates an OLE DB
 * database at Public.conn_path, may send a reply, and then closes the socket. handler must be set
 * before LinkStart runs, and fm as well when a "yao" request can arrive. Public.on_max is read by
 * the "yao" branch and incremented by the "ok" branch, so that count is shared across connections.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;




namespace Server_f
{
	public class CListen
	{
		public frmMain fm;
        /// <summary>
        /// Accepted client socket; the finally block closes it on every path out of LinkStart.
        /// </summary>
        public Socket handler;
        

		public CListen(){}

        /// <summary>
        /// 接收与发送函数
        /// </summary>
		public void LinkStart()
        {
            string Sqlstr;
            OleDbConnection myConn = null;
            OleDbCommand myCmd;
           
			byte[] bytes = new byte[1024];
			string data = "";
            int i = 0;
            try
            {
            // Appends up to 1024 bytes per Receive until the accumulated text contains <EOF>. A
            // receive returning 0 bytes still counts, and after 100000 receives the socket is
            // closed with no reply.
            while (i < 100000 )
            {
                int bytesRec = handler.Receive(bytes);
                data += Encoding.UTF8.GetString(bytes, 0, bytesRec);
                i++;
                if (data.IndexOf("<EOF>") > -1) { break; }
                if (i == 100000)
                {
                    handler.Shutdown(SocketShutdown.Both); handler.Close(); return ;
                }
            }

            // The trailing <EOF> stays in the last field, so "q_printf,secret,<EOF>" gives
            // ss[1]="secret". A message with too few fields throws inside the try and gets no
            // reply.
            string[] ss = data.Split(',');

            byte[] msg;

            switch (ss[0])
            {
                case "yao":
                    {
                        Sqlstr = "select * from t_user where user='admin'";
                        myConn = new OleDbConnection(Public.conn_path);
                        myCmd = new OleDbCommand(Sqlstr, myConn);
                        myConn.Open();
                        OleDbDataReader dr = myCmd.ExecuteReader(CommandBehavior.CloseConnection);
                        // If there is no admin row, the password check is skipped and the request
                        // proceeds.
                        if (dr.Read())
                        {
                            // In this branch ss[1] is the client code and ss[2] the password.
                            if (ss[2] != dr["pwd"].ToString())
                            {
                                msg = Encoding.UTF8.GetBytes("ONpp" + ",<EOF>");
                                handler.Send(msg);
                                dr.Close();
                                handler.Shutdown(SocketShutdown.Both); handler.Close(); return; 
                            }
                        }
                        dr.Close();
                        // The tables are cleared before Fill so the reload replaces rows rather
                        // than adding them again.
                        fm.dataLog1.sbh.Clear();//批量读取数据
                        fm.dataLog1.表1.Clear();
                        fm.daSbh.Fill(fm.dataLog1.sbh);
                        fm.da表1.Fill(fm.dataLog1.表1);
                        bool ok=false;
                        string ip = handler.LocalEndPoint.ToString();
                        ip= ip.Substring(0, ip.IndexOf(':'));
                        ip = ip + ":" + Environment.MachineName;
                        // Case-insensitive match of ss[1] against the sbm column of the freshly
                        // loaded 表1.
                        for (int j = 0; j < fm.dataLog1.表1.Rows.Count; j++)
                            if (ss[1].ToUpper() == fm.dataLog1.表1.Rows[j]["sbm"].ToString().ToUpper()) { ok = true; break; }
                        if (ok)
                        {
                            msg = Encoding.UTF8.GetBytes("ok," + Public.key + "," + ip + ",<EOF>");
                        }
                        else
                        {
                            // A client not yet in 表1 gets "max" only when on_max has reached
                            // com_max and bltest is false; every other case gets "ok".
                            if(Public.on_max >= Public.com_max && !Public.bltest)
                            {
                                msg = Encoding.UTF8.GetBytes("max," + Public.key + "," + ip + "<EOF>");
                            }
                            else
                                msg = Encoding.UTF8.GetBytes("ok," + Public.key + "," + ip + ",<EOF>");
                        }
                        handler.Send(msg);
                        handler.Shutdown(SocketShutdown.Both);
                        handler.Close();
                        return;
                    }

                case "ok"://判断是否在线，若不在线就添加
                    {
                        Sqlstr = "select * from 表1 where sbm=?";
                        myConn = new OleDbConnection(Public.conn_path);
                        myCmd = new OleDbCommand(Sqlstr, myConn);
                        myCmd.Parameters.AddWithValue("?", ss[1]);
                        myConn.Open();
                        OleDbDataReader dr = myCmd.ExecuteReader();
                        // The lookup uses ss[1] exactly as sent, while the insert stores it
                        // upper-cased.
                        if (!dr.Read() )
                        {
                            myConn.Close();
                            string cmname = Public.getClient_mm(ss[1]);
                            Sqlstr = "INSERT INTO 表1(sbm, c_name , ok) VALUES (?,?,'ok')";
                            myConn = new OleDbConnection(Public.conn_path);
                            myCmd = new OleDbCommand(Sqlstr, myConn);
                            myCmd.Parameters.AddWithValue("?", ss[1].ToUpper());
                            myCmd.Parameters.AddWithValue("?", cmname);
                            myConn.Open();
                            myCmd.ExecuteNonQuery();
                            myConn.Close();
                            // Counted once for each newly inserted row; this branch sends no reply
                            // in either case.
                            Public.on_max++;
                            
                        }
                        else
                            myConn.Close();
                        handler.Shutdown(SocketShutdown.Both);
                        handler.Close();
                    }
                    return;
                case "q_printf":
                    {
                        Sqlstr = "select * from t_user where user='admin'";
                        myConn = new OleDbConnection(Public.conn_path);
                        myCmd = new OleDbCommand(Sqlstr, myConn);
                        myConn.Open();
                        OleDbDataReader dr = myCmd.ExecuteReader(CommandBehavior.CloseConnection);
                        if (dr.Read())
                        {
                            // Here ss[1] holds the password. A mismatch gets the rejection text,
                            // and a match or a missing admin row gets the pass text.
                            if (ss[1] != dr["pwd"].ToString())
                            {
                                msg = Encoding.UTF8.GetBytes("管理员密码不正确,<EOF>");
                                handler.Send(msg);
                                dr.Close();
                                handler.Shutdown(SocketShutdown.Both); handler.Close(); return; 
                            }
                        }
                        msg = Encoding.UTF8.GetBytes("通过!,<EOF>");
                        handler.Send(msg);
                        dr.Close();
                        handler.Shutdown(SocketShutdown.Both);
                        handler.Close();
                        return; 
                    }
                 
            }

            // A first field matching no case closes the connection without a reply.
            handler.Shutdown(SocketShutdown.Both);
            handler.Close();
            return;
            }
            catch (Exception)
            {
                // a request that fails gets no answer; the server goes on serving the other clients
            }
            finally
            {
                // Closes any database connection an exception left open; handler.Close runs here
                // even after a branch has already closed it.
                if (myConn != null) myConn.Close();
                handler.Close();
            }
        
		}
	}
}
