/*
 * Finishes installing and uninstalling the client. On commit it resets a "Configured" registry
 * flag, pins the client's .config file to the .NET 4.0 runtime and, for interactive installs, runs
 * the configurator and waits for it to close. It then records the install directory in the
 * registry. Before uninstalling it kills a running client process, and after uninstalling it shows
 * an uninstall form for interactive sessions. Commit and Uninstall read the INSTALLDIR and UILevel
 * context parameters.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Xml;
using System.Reflection;


namespace InstallerLibrary
{
    /// <summary>
    /// RunInstaller(true) marks this class as an installer to be invoked when the assembly is
    /// installed.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        #region Constructors

		//-------------------------------------------------------------------------------------------//
	    // Method:   ProjectInstaller
	    // 
	    // Summary:  Creates a new Installer instance.

        public ProjectInstaller()
        {
            InitializeComponent();
        }
			
		#endregion	
		//-------------------------------------------------------------------------------------------//
	    // Method:   Commit
	    // 
	    // Summary:  Resets the configured flag, updates the client configuration file, runs the
	    //           configurator for interactive installs and records the install location.
        public override void Commit(System.Collections.IDictionary savedState)
        {
            // Assigned only after base.Commit, so it is written only if the configurator step did
            // not throw.
            RegistryKey installedRegistryKey;
            try
            {
                // The inner catch ignores registry failures, so the config file update below still
                // runs.
                try
                {
                    RegistryKey clientRegistry = Registry.LocalMachine.CreateSubKey("SOFTWARE\\FENROTOR World\\FENROTOR Process Monitor Client\\ClientConfigConfigured");
                    clientRegistry.SetValue("Configured", false);
                    clientRegistry.Close();
                }
                catch { }
                // The config path comes from this assembly's own folder, not from INSTALLDIR.
                string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Any failure here, such as a missing or malformed config file, is swallowed by
                // the outer catch.
                updateRuntime(assemblyDirectory + "\\FENROTOR Process Monitor Client.exe.config");
            }
            catch (Exception)
            { }

            // Convert.ToInt32 turns a missing parameter (null) into 0, so the configurator is
            // skipped when UILevel is absent.
            if (Convert.ToInt32(this.Context.Parameters["UILevel"]) > 3)
            {
                Process p = new Process();
                p.StartInfo.WorkingDirectory = this.Context.Parameters["INSTALLDIR"];
                p.StartInfo.FileName = this.Context.Parameters["INSTALLDIR"] + "\\FENROTOR Process Monitor Client Configurator.exe";
                p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                p.StartInfo.Arguments = "Installation";
                p.Start();
                // Commit blocks until the configurator exits.
                p.WaitForExit();

            }

            base.Commit(savedState);

            installedRegistryKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\FENROTOR World\\FENROTOR Process Monitor Client");
           
            // Trailing backslashes are trimmed first, then slashes. For example, "C:\App\\"
            // becomes "C:\App", but "C:\App\/" becomes "C:\App\".
            installedRegistryKey.SetValue("InstallLocation", this.Context.Parameters["INSTALLDIR"].TrimEnd(new Char[] { '\\' }).TrimEnd(new Char[] { '/' }));
            installedRegistryKey.Close();
        }

		//-------------------------------------------------------------------------------------------//
	    // Method:   OnBeforeUninstall
	    // 
	    // Summary:  Stops the running client before uninstalling.
        protected override void OnBeforeUninstall(System.Collections.IDictionary savedState)
        {
            try
            {
                // The loop exits after killing the first matching process, so at most one instance
                // is stopped. Errors such as access denied are ignored.
                Process[] p = Process.GetProcessesByName("FENROTOR Process Monitor Client");
                for (int i = 0; i < p.Length; i++)
                {
                    p[i].Kill();
                    break;
                }
            }
            catch { }
            // Pauses half a second after the kill attempt before the base uninstall runs.
            Thread.Sleep(500);
            base.OnBeforeUninstall(savedState);
        }

		//-------------------------------------------------------------------------------------------//
	    // Method:   Uninstall
	    // 
	    // Summary:  Uninstalls and shows the uninstall form for interactive uninstalls.
        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            // The base uninstall runs first and the form is shown afterwards.
            base.Uninstall(savedState);
            Thread.Sleep(500);

            if (Convert.ToInt32(this.Context.Parameters["UILevel"]) > 3)
            {
                // The form receives the raw INSTALLDIR value, which may be null if the parameter
                // was not passed.
                FormUninstall frm = new FormUninstall(this.Context.Parameters["INSTALLDIR"]);
                frm.ShowDialog();
            }

        }

		//-------------------------------------------------------------------------------------------//
	    // Method:   updateRuntime
	    // 
        private void updateRuntime(string filepath)
        {
            XmlDocument doc = null;
            doc = new XmlDocument();
            // A null XmlResolver stops the document from fetching external resources while
            // loading.
            doc.XmlResolver = null;
            doc.Load(filepath);
           
            XmlNode node = null;

            // Missing startup and supportedRuntime elements are created in order. If the
            // configuration root is absent, the AppendChild call throws.
            if (doc.SelectSingleNode("configuration/startup") == null)
            {
                XmlNode node1 = doc.CreateNode(XmlNodeType.Element, "startup", "");
                doc.SelectSingleNode("configuration").AppendChild(node1);
            }
            if (doc.SelectSingleNode("configuration/startup/supportedRuntime") == null)
            {
                XmlNode node1 = doc.CreateNode(XmlNodeType.Element, "supportedRuntime", "");
                doc.SelectSingleNode("configuration/startup").AppendChild(node1);
            }

            // When several supportedRuntime elements exist, only the first is updated.
            node = doc.SelectSingleNode("configuration/startup/supportedRuntime");
            // Each attribute is either added or overwritten, so repeated installs leave the same
            // result.
            if (node.Attributes["version"] == null)
            {
                XmlAttribute ver = doc.CreateAttribute("version");
                ver.Value = "v4.0";
                node.Attributes.Append(ver);

            }
            else
                node.Attributes["version"].Value = "v4.0";

            if (node.Attributes["sku"] == null)
            {
                XmlAttribute sku = doc.CreateAttribute("sku");
                sku.Value = ".NETFramework,Version=v4.0";
                node.Attributes.Append(sku);
            }
            else
                node.Attributes["sku"].Value = ".NETFramework,Version=v4.0";

            // Overwrites the original file in place.
            doc.Save(filepath);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed, and only when called from Dispose rather
            // than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion




        
    }
}
