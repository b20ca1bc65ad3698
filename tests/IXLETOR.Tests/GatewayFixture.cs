using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using IXLETOR.Business;
using Xunit;

namespace IXLETOR.Tests
{
    /// <summary>
    /// Tests that talk to the gateway (or set the logged-in account) join this collection, so
    /// they do not run at the same time as each other.
    /// </summary>
    [CollectionDefinition("Gateway")]
    public class GatewayCollection : ICollectionFixture<GatewayFixture> { }

    /// <summary>
    /// Starts the gateway stand-in (stubs/JxtServer/jxtserver.py) once per test run on a free
    /// port with a data folder of its own, and points the client at it as XmlOperate.Check does
    /// from Config/NetSet.xml. The process ends with the test run.
    /// </summary>
    public sealed class GatewayFixture
    {
        static readonly object gate = new object();
        static string dataDir, script;
        static int port, accounts;
        static Process server;

        /// <summary>Usable without xunit's fixture too: GatewayFixture.Shared.</summary>
        public static GatewayFixture Shared { get { return new GatewayFixture(); } }

        public string DataDir { get { return dataDir; } }
        public int Port { get { return port; } }

        public GatewayFixture()
        {
            Start();
            PointClient();
        }

        static void Start([CallerFilePath] string here = "")
        {
            lock (gate)
            {
                if (server != null) return;
                script = Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "JxtServer", "jxtserver.py");
                dataDir = Path.Combine(Path.GetTempPath(), "jxtserver-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dataDir);
                Process p = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" serve --port 0 --data \"" + dataDir + "\" --parent " + Process.GetCurrentProcess().Id)
                { UseShellExecute = false, RedirectStandardOutput = true });
                string line = p.StandardOutput.ReadLine() ?? "";
                if (!line.StartsWith("listening")) throw new Exception("gateway stand-in did not start: " + line);
                port = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
                AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { p.Kill(); } catch { } };
                AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { p.Kill(); } catch { } };
                server = p;
                StartTests.ProgramFiles();
            }
        }

        /// <summary>The gateway setting (host and port), as Check() loads it.</summary>
        public void PointClient()
        {
            Constant.DOMAIN = Constant.REALIP = "127.0.0.1";
            Constant.PORT = Port.ToString();
            Constant.ProxyFlag = false;
            Constant.ProxyType = "None";
            XmlOperate.netLoaded = true;
        }

        // Mono hands the arguments on in UTF-8 whatever the locale: -X utf8 reads them so.
        string Run(string args)
        {
            Process p = Process.Start(new ProcessStartInfo("python3", "-X utf8 \"" + script + "\" " + args)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string o = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception("jxtserver.py " + args + ": " + o);
            return o;
        }

        static string Q(string s) { return "\"" + s.Replace("\"", "\\\"") + "\""; }

        /// <summary>Adds a new account (balance 0) with a unique name and returns the name.</summary>
        public string AddAccount(string password = "pw123")
        {
            string name = "t" + System.Threading.Interlocked.Increment(ref accounts) + "_" + port;
            Run("add --data " + Q(DataDir) + " " + Q(name) + " " + Q(password));
            return name;
        }

        /// <summary>Credits an account (yuan: 1 yuan = 10 SMS or 2 MMS).</summary>
        public void Recharge(string account, string smsYuan, string mmsYuan = "0")
        {
            Run("recharge --data " + Q(DataDir) + " " + Q(account) + " " + smsYuan + " " + mmsYuan);
        }

        /// <summary>Sets account fields (state=3, signature=..., sound=1), or with "-" gateway ones (notice=...).</summary>
        public void Set(string account, params string[] keyValues)
        {
            Run("set --data " + Q(DataDir) + " " + Q(account) + " " + string.Join(" ", keyValues.Select(Q)));
        }

        /// <summary>Queues an inbound SMS for the account (time yyyyMMddHHmmss, now if empty).</summary>
        public void Inbound(string account, string mobile, string text, string time = "")
        {
            Run("inbound --data " + Q(DataDir) + " " + Q(account) + " " + Q(mobile) + " " + Q(text) + (time == "" ? "" : " " + time));
        }

        /// <summary>The JSON lines of submitted.jsonl that belong to the account.</summary>
        public List<string> Submitted(string account)
        {
            string f = Path.Combine(DataDir, "submitted.jsonl");
            if (!File.Exists(f)) return new List<string>();
            return File.ReadAllLines(f).Where(l => l.Contains("\"account\": \"" + account + "\"")).ToList();
        }

        /// <summary>Sets the logged-in account as an online login does.</summary>
        public void Login(string account, string password)
        {
            PointClient();
            IXLETOR.WinForm.JLogin.accountName = Constant.accountName = account;
            IXLETOR.WinForm.JLogin.accountPwd = Constant.accountPwd = password;
            IXLETOR.WinForm.JLogin.intChb = 0;
        }
    }
}
