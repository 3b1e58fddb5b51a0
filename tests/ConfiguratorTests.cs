/*
 * Tests for the configurator form and for clsUpdateClientConfig. They share the LocalMachine
 * registry key, the client config at strClientConfig and the static Program.strInstall, so the
 * assembly attribute below makes them run one at a time. Each test's constructor resets that
 * shared state. A test then opens the form, fills its text boxes and check box, and clicks buttons
 * through Click, whose timer answers any message box. Results are read back from the config's
 * endpoint addresses and from registry values. The silent-mode test instead starts the
 * configurator executable from a copied build folder with a registry folder of its own.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CalroNex;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ConfiguratorTests
    {
        // The configurator looks beside itself through BaseDirectory, which the xunit runner gives
        // without a trailing separator; the build's files lie in the output folder.
        internal static readonly string strBaseDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Folder of the test assembly: the silent-mode test copies every file in it, and
        /// InstallerTests keeps the config that Commit edits there.
        /// </summary>
        internal static readonly string strOutputDir = Path.GetDirectoryName(typeof(ConfiguratorTests).Assembly.Location);
        internal static readonly string strClientConfig = strBaseDir + "FENROTOR Process Monitor Client.exe.config";
        /// <summary>
        /// Only the unconfigured-settings test writes this file. The constructor deletes it so the
        /// other tests start without one, and File.Delete raises no error when the file is already
        /// gone.
        /// </summary>
        const string strServiceConfig = "FENROTOR Process Monitor Service Configurator.exe.Config";
        /// <summary>
        /// The Messages value sits on this key, and the Configured flag sits on its
        /// ClientConfigConfigured subkey.
        /// </summary>
        const string strClientKey = @"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client";

        /// <summary>
        /// xunit creates a new instance for each test, so this runs before every test. The false
        /// argument lets DeleteSubKeyTree pass when the tree is absent. The config gets the single
        /// default endpoint localhost:2000, and the static strInstall is emptied so no value
        /// carries over from an earlier test.
        /// </summary>
        public ConfiguratorTests()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\FENROTOR World", false);
            File.Delete(strBaseDir + strServiceConfig);
            WriteClientConfig("http://localhost:2000/ProcessService");
            Program.strInstall = "";
        }

        /// <summary>
        /// Writes one endpoint for each space-separated address, or one without an address for null.
        /// </summary>
        static void WriteClientConfig(string strAddresses, string strPath = null)
        {
            // Example: "a b" gives two endpoints with addresses a and b. Null becomes "" and
            // splits into one empty entry, giving a single endpoint with no address attribute; ""
            // would instead give address="".
            File.WriteAllText(strPath ?? strClientConfig, "<configuration><system.serviceModel><client>" + string.Concat((strAddresses ?? "").Split(' ').Select(strAddress =>
                "<endpoint " + (strAddresses == null ? "" : "address=\"" + strAddress + "\" ") + "contract=\"IProcessService\" />")) + "</client></system.serviceModel></configuration>");
        }

        static string EndpointAddress(string strPath = null)
        {
            // An endpoint without an address casts to null, which string.Join writes as nothing,
            // so the config written for null reads back as "".
            return string.Join(" ", System.Xml.Linq.XDocument.Load(strPath ?? strClientConfig).Root.Element("system.serviceModel").Element("client").Elements("endpoint").Select(e => (string)e.Attribute("address")));
        }

        static object Value(string strKey, string strName)
        {
            // Gives null when the key is absent, because OpenSubKey returns null, and also when
            // the key lacks the value.
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(strKey))
            {
                return rk == null ? null : rk.GetValue(strName);
            }
        }

        static T Find<T>(Form frm, string strName) where T : Control
        {
            // Searches child containers too and takes the first match. It throws when no control
            // has the name or the match is of another type.
            return (T)frm.Controls.Find(strName, true)[0];
        }

        static frmClientConfigurator Open()
        {
            frmClientConfigurator frm = new frmClientConfigurator();
            // DoEvents lets the shown form handle its queued messages before the test reads or
            // drives its controls.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Clicks the button and answers the message box it opens; returns the box's text, or null
        /// when none opened. Mono's message box form keeps its text in the field msgbox_text.
        /// </summary>
        internal static string Click(Form frm, string strButton, DialogResult answer)
        {
            string strText = null;
            // PerformClick runs the handler on this thread, so the box can only be answered by a
            // Windows Forms timer, which ticks inside the box's modal message loop. When no box
            // opens, nothing pumps messages, the timer never ticks, and strText stays null.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    // The first open form, other than the one under test, that is modal is taken
                    // to be the message box.
                    if (box != frm && box.Modal)
                    {
                        // The timer is stopped first so a later tick cannot answer another box.
                        // Setting DialogResult ends the box's modal loop, which lets PerformClick
                        // return.
                        timer.Stop();
                        strText = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
                        box.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
            Find<Button>(frm, strButton).PerformClick();
            timer.Dispose();
            return strText;
        }

        [Fact]
        public void OpenConfiguredReadsServerAndPortFromClientConfig()
        {
            Registry.LocalMachine.CreateSubKey(strClientKey + @"\ClientConfigConfigured").SetValue("Configured", "True");
            Registry.LocalMachine.CreateSubKey(strClientKey).SetValue("Messages", "True");
            WriteClientConfig("http://srv1:2345/ProcessService");

            using (frmClientConfigurator frm = Open())
            {
                Assert.Equal("srv1", Find<TextBox>(frm, "txtServerName").Text);
                Assert.Equal("2345", Find<TextBox>(frm, "txtPort").Text);
                Assert.False(Find<CheckBox>(frm, "checkBoxXDontShow").Checked);
            }
        }

        [Fact]
        public void OpenUnconfiguredReadsServiceConfiguratorSettings()
        {
            // With Configured False, svc and 2400 come from the service configurator's Address
            // setting. No Messages value exists after the constructor, and the box is expected
            // checked.
            Registry.LocalMachine.CreateSubKey(strClientKey + @"\ClientConfigConfigured").SetValue("Configured", "False");
            File.WriteAllText(strBaseDir + strServiceConfig, "<configuration><applicationSettings><FENROTORProcessMonitorServiceConfigurator.Properties.Settings>" +
                "<setting name=\"Address\"><value>http://svc:2400/ProcessService</value></setting></FENROTORProcessMonitorServiceConfigurator.Properties.Settings></applicationSettings></configuration>");

            using (frmClientConfigurator frm = Open())
            {
                Assert.Equal("svc", Find<TextBox>(frm, "txtServerName").Text);
                Assert.Equal("2400", Find<TextBox>(frm, "txtPort").Text);
                Assert.True(Find<CheckBox>(frm, "checkBoxXDontShow").Checked);
            }
        }

        [Fact]
        public void OpenUnconfiguredSuggestsFirstRefusedPort()
        {
            // Port 2000 is held open. With no flag and no service settings, the form is expected
            // to suggest this machine's name and 2001, the port above the held one.
            TcpListener listener = new TcpListener(IPAddress.Any, 2000);
            listener.Start();
            try
            {
                using (frmClientConfigurator frm = Open())
                {
                    Assert.Equal(Environment.MachineName, Find<TextBox>(frm, "txtServerName").Text);
                    Assert.Equal("2001", Find<TextBox>(frm, "txtPort").Text);
                }
            }
            finally
            {
                // Frees the port even when an assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void ConfigureRewritesEndpointsAndExitClosesAtOnce()
        {
            // Two address forms are given, host and port with /ProcessService, and a .svc path.
            // Both get newhost:2200, and the second becomes /StatusService.
            WriteClientConfig("http://localhost:2000/ProcessService http://localhost/FENROTORProcessService/StatusService.svc");
            frmClientConfigurator frm = Open();
            Find<TextBox>(frm, "txtServerName").Text = "newhost";
            Find<TextBox>(frm, "txtPort").Text = "2200";
            Find<CheckBox>(frm, "checkBoxXDontShow").Checked = true;

            Assert.Equal("Configured Successfully", Click(frm, "btnConfigure", DialogResult.OK));
            Assert.Equal("http://newhost:2200/ProcessService http://newhost:2200/StatusService", EndpointAddress());
            Assert.Equal("True", Value(strClientKey + @"\ClientConfigConfigured", "Configured"));
            // Checking checkBoxXDontShow stores Messages as False.
            Assert.Equal("False", Value(strClientKey, "Messages"));

            // After a successful configure, Exit asks nothing and closes the form, which disposes
            // it; this is why the form is not in a using block.
            Assert.Null(Click(frm, "btnExit", DialogResult.No));
            Assert.True(frm.IsDisposed);
        }

        [Theory]
        [InlineData("", "2200")]
        [InlineData("newhost", "")]
        public void ConfigureWithEmptyServerOrPortRewritesNothing(string strServer, string strPort)
        {
            using (frmClientConfigurator frm = Open())
            {
                Find<TextBox>(frm, "txtServerName").Text = strServer;
                Find<TextBox>(frm, "txtPort").Text = strPort;

                // Either empty field gives this box. The constructor's endpoint stays, and no
                // Configured value is written.
                Assert.Equal("Please enter IP Address and Port No", Click(frm, "btnConfigure", DialogResult.OK));
                Assert.Equal("http://localhost:2000/ProcessService", EndpointAddress());
                Assert.Null(Value(strClientKey + @"\ClientConfigConfigured", "Configured"));
            }
        }

        [Fact]
        public void ConfigureReportsAFailedRewrite()
        {
            // An endpoint without an address cannot be rewritten, so the form reports failure and
            // writes no flag.
            WriteClientConfig(null);
            using (frmClientConfigurator frm = Open())
            {
                Assert.Equal("Configuration Failed", Click(frm, "btnConfigure", DialogResult.OK));
                Assert.Null(Value(strClientKey + @"\ClientConfigConfigured", "Configured"));
            }
        }

        [Fact]
        public void ExitWithoutConfigureAsksAndStaysOnNo()
        {
            frmClientConfigurator frm = Open();

            // Answering No keeps the form open; answering Yes closes and disposes it.
            Assert.Equal("Do you want to Exit without Configure?", Click(frm, "btnExit", DialogResult.No));
            Assert.False(frm.IsDisposed);
            Click(frm, "btnExit", DialogResult.Yes);
            Assert.True(frm.IsDisposed);
        }

        [Theory]
        [InlineData("http://localhost:2000/ProcessService", "fAlSe", "False")]
        [InlineData("http://localhost:2000/ProcessService", "no", "True")]
        [InlineData(null, "false", "False")]
        public void SilentModeRewritesConfigStoresFlagsAndExits(string strAddress, string strMessages, string strStored)
        {
            // A fresh copy of the whole build lets the configurator find its config beside itself
            // without touching strClientConfig.
            string strDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(strDir);
            foreach (string strFile in Directory.GetFiles(strOutputDir))
            {
                File.Copy(strFile, Path.Combine(strDir, Path.GetFileName(strFile)));
            }
            WriteClientConfig(strAddress, Path.Combine(strDir, "FENROTOR Process Monitor Client.exe.config"));
            // The arguments are host, port and the messages setting. MONO_REGISTRY_PATH sends the
            // process's registry writes to files under the temp folder, not to the registry the
            // other tests share.
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(strDir, "FENROTOR Process Monitor Client Configurator.exe"), "silenthost 2300 " + strMessages) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(strDir, "registry");
            using (Process p = Process.Start(start))
            {
                // Fails if the process runs past 60 seconds. Exit code 0 is expected even when the
                // rewrite fails.
                Assert.True(p.WaitForExit(60000));
                Assert.Equal(0, p.ExitCode);
            }

            // A config it cannot rewrite stays as it was and "Configured" is not written.
            Assert.Equal(strAddress == null ? "" : "http://silenthost:2300/ProcessService", EndpointAddress(Path.Combine(strDir, "FENROTOR Process Monitor Client.exe.config")));
            // Mono's file registry keeps each key as a lower-case folder, with the key's values in
            // values.xml.
            string strKeys = Path.Combine(strDir, "registry", "LocalMachine", "software", "fenrotor world", "fenrotor process monitor client");
            string strConfigured = Path.Combine(strKeys, "clientconfigconfigured", "values.xml");
            // True only for the cases with an address. In the null case the file may be missing or
            // may hold another value.
            Assert.Equal(strAddress != null, File.Exists(strConfigured) && File.ReadAllText(strConfigured).Contains(">True</value>"));
            // "fAlSe" is stored as False, so case is ignored, while "no" is stored as True.
            // Messages is stored even when the rewrite fails.
            Assert.Contains(">" + strStored + "</value>", File.ReadAllText(Path.Combine(strKeys, "values.xml")));
            Directory.Delete(strDir, true);
        }

        [Theory]
        [InlineData("http://old:2000/ProcessService", "http://h:2500/ProcessService")]
        [InlineData("http://old:2000/Service", "http://h:2500/ProcessService")]
        [InlineData("http://old/FENROTORProcessService/Service.svc", "http://h:2500/ProcessService")]
        [InlineData("http://old/FENROTORProcessService/StatusService.svc", "http://h:2500/StatusService")]
        [InlineData("http://old:2000/Other", "http://old:2000/Other")]
        public void SetClientTestValueRewritesEachAddressForm(string strAddress, string strExpected)
        {
            // A port address or any port path becomes /ProcessService. A .svc path becomes
            // /ProcessService unless it is StatusService.svc, which becomes /StatusService. /Other
            // stays as it was, yet the call still returns true.
            WriteClientConfig(strAddress);

            Assert.True(new clsUpdateClientConfig().SetClientTestValue("h:2500"));
            Assert.Equal(strExpected, EndpointAddress());
        }

        [Fact]
        public void SetClientTestValueFailsOnConfigsItCannotRewrite()
        {
            // An endpoint without an address gives false, while a config with no client section
            // throws InvalidOperationException.
            WriteClientConfig(null);
            Assert.False(new clsUpdateClientConfig().SetClientTestValue("h:2500"));

            File.WriteAllText(strClientConfig, "<configuration />");
            Assert.Throws<InvalidOperationException>(() => new clsUpdateClientConfig().SetClientTestValue("h:2500"));
        }
    }
}
