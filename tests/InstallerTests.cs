/*
 * Drives ProjectInstaller directly, giving it the UILevel and INSTALLDIR parameters through an
 * InstallContext. The tests check what Commit writes to the client config and the registry, that
 * uninstall ends a running client process, and how FormUninstall's buttons treat the install
 * folder. Each instance gets its own temp folder name, created only by the tests that need it.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using InstallerLibrary;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class InstallerTests
    {
        /// <summary>
        /// Commit is expected to edit the config in the test output folder, not the one in
        /// INSTALLDIR.
        /// </summary>
        static readonly string strConfig = Path.Combine(ConfiguratorTests.strOutputDir, "FENROTOR Process Monitor Client.exe.config");
        readonly string strInstallDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        ProjectInstaller Installer(string strUILevel, string strDir)
        {
            return new ProjectInstaller { Context = new InstallContext(null, new[] { "UILevel=" + strUILevel, "INSTALLDIR=" + strDir }) };
        }

        [Theory]
        [InlineData("<configuration />")]
        [InlineData("<configuration><startup><supportedRuntime version=\"v2.0.50727\" /></startup></configuration>")]
        public void CommitSetsRuntimeResetsFlagAndStoresInstallLocation(string strContent)
        {
            // The cases are a config without a startup element and one naming an older runtime;
            // both must end with v4.0 and its sku.
            File.WriteAllText(strConfig, strContent);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client\ClientConfigConfigured").SetValue("Configured", "True");

            // The folder does not exist, so starting the configurator from it would throw.
            Installer("3", strInstallDir + "/").Commit(new Hashtable());

            XmlDocument doc = new XmlDocument();
            doc.Load(strConfig);
            XmlNode node = doc.SelectSingleNode("configuration/startup/supportedRuntime");
            Assert.Equal("v4.0", node.Attributes["version"].Value);
            Assert.Equal(".NETFramework,Version=v4.0", node.Attributes["sku"].Value);
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client"))
            {
                // INSTALLDIR was passed with a trailing slash and is expected back without it.
                // Commit also resets Configured from True to False.
                Assert.Equal(strInstallDir, rk.GetValue("InstallLocation"));
                Assert.Equal("False", rk.OpenSubKey("ClientConfigConfigured").GetValue("Configured"));
            }
        }

        [Fact]
        public void UninstallEndsTheRunningClient()
        {
            Directory.CreateDirectory(strInstallDir);
            string strClient = Path.Combine(strInstallDir, "FENROTOR Process Monitor Client");
            // /bin/sleep runs under the client's file name for 60 seconds.
            File.Copy("/bin/sleep", strClient);
            using (Process client = Process.Start(strClient, "60"))
            {
                ProjectInstaller installer = Installer("2", strInstallDir);
                Hashtable savedState = new Hashtable();
                // OnBeforeUninstall is protected, so it is called through reflection, ahead of
                // Uninstall.
                typeof(ProjectInstaller).GetMethod("OnBeforeUninstall", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { savedState });
                installer.Uninstall(savedState);

                // Uninstall must have ended the process within five seconds.
                Assert.True(client.WaitForExit(5000));
            }
            Directory.Delete(strInstallDir, true);
        }

        [Fact]
        public void FormUninstallDeletesOrKeepsTheFolder()
        {
            Directory.CreateDirectory(strInstallDir);
            File.WriteAllText(Path.Combine(strInstallDir, "FENROTOR Process Monitor Client.exe.config"), "<configuration />");

            FormUninstall frm = new FormUninstall(strInstallDir);
            frm.Show();
            ((Button)frm.Controls.Find("btnKeep", true)[0]).PerformClick();
            // Keep Folder leaves the folder and closes the form, which disposes it; Delete Folder
            // then removes the folder along with its file.
            Assert.True(Directory.Exists(strInstallDir));
            Assert.True(frm.IsDisposed);

            frm = new FormUninstall(strInstallDir);
            frm.Show();
            ((Button)frm.Controls.Find("btnDelete", true)[0]).PerformClick();
            Assert.False(Directory.Exists(strInstallDir));

            using (frm = new FormUninstall(strInstallDir))
            {
                // With the folder gone, the delete button is hidden. This form is never closed, so
                // using disposes it.
                Assert.False(frm.Controls.Find("btnDelete", true)[0].Visible);
            }
        }
    }
}
