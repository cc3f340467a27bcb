/*
 * Tests the server end to end over TCP, backed by a SQLite file that stands in for the Jet
 * database. ServerDir builds a temporary working directory with the schema, and WithServer seeds
 * an admin user and one client, shows frmMain so its Load starts the listener, and closes it
 * afterwards. Send sends a comma-separated request and reads until the server closes the
 * connection. One test runs the whole program with mono. The rest call Public's helpers directly
 * and restore any static fields they change.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;
using Server_f;
using Xunit;

// The server listens on one fixed port and Public holds its state in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A working directory with a database made from systemFen.sql, and Public.conn_path set as Main sets
    /// it: Environment.SystemDirectory is empty under Mono, so the files are "\systemFen.bsy" and the
    /// settings files in the working directory.
    /// </summary>
    sealed class ServerDir : IDisposable
    {
        /// <summary>
        /// A new directory per instance, so each test starts with no database or settings files
        /// left over from another test.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "serverf-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The constructor changes the process-wide current directory, so the old one is kept and
        /// restored in Dispose.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;

        public ServerDir()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            Public.conn_path = string.Format("Provider=\"Microsoft.Jet.OLEDB.4.0\";Data Source=\"{0}\\systemFen.bsy\";Mode=Share Deny None;User ID=Admin", Environment.SystemDirectory);
            // The schema script sits beside the test assembly and creates the tables in a new,
            // empty file.
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "systemFen.sql")));
        }

        public object Sql(string sql)
        {
            // On Unix a backslash is not a separator, so Combine does not treat "\systemFen.bsy"
            // as rooted. The result is a file with that literal name inside Dir, which is the same
            // file the server's relative path finds with Dir as the current directory.
            var path = new SqliteConnectionStringBuilder { DataSource = Path.Combine(Dir, "\\systemFen.bsy") };
            using (var conn = new SqliteConnection(path.ConnectionString))
            using (var cmd = new SqliteCommand(sql, conn))
            {
                conn.Open();
                // The setup strings chain several statements and rely on all of them running.
                // Inserts return null, and count(*) comes back as a long, which is why the asserts
                // compare with 1L and 2L.
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // The current directory is restored before the delete, so later tests do not run
            // inside a directory that no longer exists.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(Dir, true);
        }
    }

    public class ServerTests
    {
        static string Send(string request)
        {
            // Always the fixed port 8001, which is why tests must not overlap.
            using (var client = new TcpClient("127.0.0.1", 8001))
            {
                var stream = client.GetStream();
                var bytes = Encoding.UTF8.GetBytes(request);
                stream.Write(bytes, 0, bytes.Length);
                var answer = new MemoryStream();
                stream.ReadTimeout = 10000;
                // CopyTo returns only when the server closes the connection, so an empty answer
                // means the server closed without replying. The 10-second ReadTimeout turns a hang
                // into an IOException instead of a blocked test.
                stream.CopyTo(answer);
                return Encoding.UTF8.GetString(answer.ToArray());
            }
        }

        static void WithServer(Action<ServerDir> setUp, Action<ServerDir> talk)
        {
            using (var dir = new ServerDir())
            {
                // Seeds the admin password "Secret" and a single client, ABC1, so the server loads
                // with on_max 1.
                dir.Sql("insert into t_user values('admin', 'Secret'); insert into 表1 values('ABC1', 'x', 'ok')");
                // Runs before the form exists, so rows added here, such as an sbh row, are visible
                // to Load.
                setUp(dir);
                var form = new frmMain();
                // Show raises Load, which reads the database and starts the listener. Send can
                // therefore connect as soon as Show returns.
                form.Show();
                try { talk(dir); }
                finally { form.Close(); form.Dispose(); }
            }
        }

        [Fact]
        public void StartMakesTheSettingsFilesOpensTheWindowAndAnswers()
        {
            using (var dir = new ServerDir())
            {
                dir.Sql("insert into 表1 values('ABC1', 'x', 'ok')");
                // Runs the whole program in the test directory, so Main's own setup, including the
                // settings files, takes place as it would in real use.
                var server = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Public).Assembly.Location + "\"")
                    { WorkingDirectory = dir.Dir, UseShellExecute = false });
                try
                {
                    string answer = null;
                    // Retries for up to 100 × 200 ms, about 20 seconds, while the process starts.
                    // A refused connection shows up as SocketException.
                    for (int i = 0; answer == null && i < 100; i++)
                    {
                        try { answer = Send("yao,abc1,any,<EOF>"); }
                        catch (SocketException) { Thread.Sleep(200); }
                    }
                    // The reply is ok, an empty key because nothing is registered, then the local
                    // address and machine name. The lowercase "abc1" still matches the stored
                    // ABC1.
                    Assert.Equal("ok,,127.0.0.1:" + Environment.MachineName + ",<EOF>", answer);
                    Assert.Equal(Public.fileExNameT, File.ReadAllLines(Path.Combine(dir.Dir, "\\userset.ppd")));
                    Assert.True(File.Exists(Path.Combine(dir.Dir, "\\userset1.ppd")));
                }
                finally { server.Kill(); server.WaitForExit(); }
            }
        }

        [Fact]
        public void YaoChecksTheAdminPasswordAndKnowsItsClients()
        {
            WithServer(dir => { }, dir =>
            {
                // The password comparison is case-sensitive, so "secret" is refused with ONpp. The
                // client code is matched whatever its case.
                Assert.Equal("ONpp,<EOF>", Send("yao,ABC1,secret,<EOF>"));
                Assert.Equal("ok,,127.0.0.1:" + Environment.MachineName + ",<EOF>", Send("yao,abc1,Secret,<EOF>"));
                // An unknown command gets no reply, and the connection is simply closed.
                Assert.Equal("", Send("hello,<EOF>"));
            });
        }

        [Fact]
        public void AnSbhCodeThatDoesNotFitLeavesTheServerUnregisteredAndNewClientsGetMax()
        {
            // A six-part code that gen does not accept for this serial, so registration fails.
            WithServer(dir => dir.Sql("insert into sbh values('ACME', '1-2-3-4-5-6')"), dir =>
            {
                Assert.Equal(GetOfMACAddr.getGuid().ToString(), Public.com_sbh);
                Assert.Null(Public.key);
                Assert.Equal(0, Public.com_max);
                Assert.Equal(1, Public.on_max);
                // A client that is not yet known, on a server with com_max 0, gets max. Unlike the
                // ok reply, this reply has no comma before <EOF>.
                Assert.Equal("max,,127.0.0.1:" + Environment.MachineName + "<EOF>", Send("yao,NEW9,Secret,<EOF>"));
            });
        }

        [Fact]
        public void OkFromAKnownClientInOtherLettersAddsNoRow()
        {
            WithServer(dir => { }, dir =>
            {
                Assert.Equal("", Send("ok,abc1,<EOF>"));
                // a new client on this unregistered server: the client code needs the key, nothing is added
                Assert.Equal("", Send("ok,new9,<EOF>"));
                // Neither request added a row: ABC1 was already known, and new9 could not be given
                // a client code without a key.
                Assert.Equal(1L, dir.Sql("select count(*) from 表1"));
                Assert.Equal(1, Public.on_max);
                Assert.Equal("ok,,127.0.0.1:" + Environment.MachineName + ",<EOF>", Send("yao,abc1,Secret,<EOF>"));
            });
        }

        [Fact]
        public void ANewClientGetsTheKeyAndOkAddsItWithItsClientCode()
        {
            WithServer(dir => { }, dir =>
            {
                // behind the licence check: the key and client count as a registered server holds them after load
                string key = Public.key;
                int comMax = Public.com_max;
                try
                {
                    // Sets key and com_max directly, as if registration had succeeded at load,
                    // because a valid code cannot be produced here.
                    Public.key = "0123456789AB";
                    Public.com_max = 5;
                    Assert.Equal("ok,0123456789AB,127.0.0.1:" + Environment.MachineName + ",<EOF>", Send("yao,new1,Secret,<EOF>"));

                    // ok from the new client adds it to 表1. The sbm is stored uppercased as NEW1
                    // and c_name as getClient_mm("new1"), and on_max rises from 1 to 2.
                    Assert.Equal("", Send("ok,new1,<EOF>"));
                    Assert.Equal(2L, dir.Sql("select count(*) from 表1"));
                    string clientCode = Public.getClient_mm("new1");
                    Assert.Equal("NEW1 " + clientCode, dir.Sql("select sbm || ' ' || c_name from 表1 where sbm <> 'ABC1'"));
                    Assert.Equal(2, Public.on_max);

                    Public.key = "FEDCBA987654";
                    // Computing the code again for the same client under a different key changes
                    // only the part after the dash. The first part depends on the client alone.
                    string[] halves = clientCode.Split('-'), otherHalves = Public.getClient_mm("new1").Split('-');
                    Assert.Equal(halves[0], otherHalves[0]);
                    Assert.NotEqual(halves[1], otherHalves[1]);
                }
                finally { Public.key = key; Public.com_max = comMax; }
            });
        }

        [Fact]
        public void QPrintfChecksTheAdminPassword()
        {
            WithServer(dir => { }, dir =>
            {
                // The correct password gets the pass message, and a wrong-case password gets the
                // admin-password error. Each reply ends with ",<EOF>".
                Assert.Equal("通过!,<EOF>", Send("q_printf,Secret,<EOF>"));
                Assert.Equal("管理员密码不正确,<EOF>", Send("q_printf,secret,<EOF>"));
            });
        }

        [Fact]
        public void GenRefusesACodeOfTheWrongShapeOrForAnotherSerial()
        {
            string serial = GetOfMACAddr.getGuid().ToString();
            // The three cases are a code with five parts instead of six, six parts that do not fit
            // this serial, and a serial that is not a GUID.
            Assert.False(Public.gen("ACME", serial, "1-2-3-4-5"));
            Assert.False(Public.gen("ACME", serial, "1-2-3-4-5-6"));
            Assert.False(Public.gen("ACME", "not a serial", "1-2-3-4-5-6"));
        }

        [Fact]
        public void Jm1AndJm2DecodeKeyAndClientCount()
        {
            // bytes 01..06 of this serial, XORed with FF00FF00FF00
            Assert.Equal("FE02FC04FA06", Public.jm1("04030201-0605-0807-090a-0b0c0d0e0f10", "1-2-3-4-FF00FF00FF00-0"));

            string head = "11-22-33-44-5566";
            string plain = "xyABC250";
            // Encodes each character of plain by XOR with head[(i*7) % 16] as two hex digits. For
            // example, i=0 uses '1', i=1 uses head[7]='3', and i=2 uses head[14]='6'.
            string sixth = string.Concat(plain.Select((c, i) => ((byte)(c ^ head[(i * 7) % head.Length])).ToString("X2")));
            // jm2 decodes the sixth part with the same key characters and returns only the tail
            // "250" of "xyABC250".
            Assert.Equal("250", Public.jm2(head + "-" + sixth));
            Assert.Equal("", Public.jm2(head + "-0000000000000000"));
        }

        [Fact]
        public void SettingsFilesRoundTripAndAMissingSecondFileGetsItsOwnList()
        {
            string[] names = Public.fileExName, namesT = Public.fileExNameT;
            using (var dir = new ServerDir())
            {
                try
                {
                    Public.fileExName = new[] { ".a", ".b" };
                    Public.fileExNameT = new[] { ".c" };
                    // Writes both lists to the settings files in the current directory, and
                    // reading them back after the lists are nulled must restore them exactly.
                    Public.setFileSetupWrite();
                    Public.fileExName = Public.fileExNameT = null;
                    Public.setFileSetupRead();
                    Assert.Equal(new[] { ".a", ".b" }, Public.fileExName);
                    Assert.Equal(new[] { ".c" }, Public.fileExNameT);

                    // a userset.ppd shorter than the default list, and no userset1.ppd
                    Public.fileExNameT = namesT;
                    File.Delete(Path.Combine(dir.Dir, "\\userset1.ppd"));
                    // With userset1.ppd missing, reading recreates it from the current
                    // fileExNameT, which was just reset to the default list.
                    Public.setFileSetupRead();
                    Assert.Equal(namesT, File.ReadAllLines(Path.Combine(dir.Dir, "\\userset1.ppd")));
                }
                finally { Public.fileExName = names; Public.fileExNameT = namesT; }
            }
        }

        [Fact]
        public void PopedomReadsTheUserTypesPermission()
        {
            using (var dir = new ServerDir())
            {
                // popedom looks up the user type's row and reads the named column. "MANAGER"
                // matches 'Manager', so the type comparison ignores case.
                dir.Sql("alter table user_p add column print BOOLEAN; insert into user_p values('Manager', 1); insert into user_p values('Guest', 0)");
                Public.uset_type = "MANAGER";
                Assert.True(Public.popedom("print"));
                dir.Sql("insert into user_p values('Clerk', 0)"); // the check left no reader holding the database
                Public.uset_type = "Guest";
                Assert.False(Public.popedom("print"));
                Public.uset_type = "nobody";
                // A type with no row yields false rather than an error.
                Assert.False(Public.popedom("print"));
            }
        }

        [Fact]
        public void ReversalFileInvertsEveryByteAndASecondCallRestores()
        {
            string file = Path.GetTempFileName();
            // 2500 bytes following the pattern i*7 truncated to a byte, so every byte value occurs
            // and inversion is visible throughout the file.
            var data = Enumerable.Range(0, 2500).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(file, data);

            Public.reversalFile(file);
            // Each byte b becomes ~b, so inverting twice gives back the original file.
            Assert.Equal(data.Select(b => (byte)~b), File.ReadAllBytes(file));
            Public.reversalFile(file);
            Assert.Equal(data, File.ReadAllBytes(file));
            File.Delete(file);
        }

        [Fact]
        public void GetItListsTheUpInterfacesMacsWithoutColons()
        {
            // The interfaces that are up and not loopback, in enumeration order.
            // PhysicalAddress.ToString gives the MAC as hex digits without separators.
            var expected = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up)
                .Select(n => n.GetPhysicalAddress().ToString()).ToArray();

            Assert.NotEmpty(expected);
            // GetIt must list the same addresses in the same order, as a collection whose items
            // cast to string.
            Assert.Equal(expected, GetOfMACAddr.GetIt().Cast<string>());
            Assert.NotEqual(Guid.Empty, GetOfMACAddr.getGuid());
        }
    }
}
