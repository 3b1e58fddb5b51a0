/*
 * Lets a user point the monitoring client at its service, and also serves as the unattended step
 * run at installation. In install mode, set by Program from three arguments, the constructor
 * rewrites the client config with the given host and port through clsUpdateClientConfig, records
 * Configured and Messages flags under HKLM, and ends the process before any window shows.
 * Otherwise it prefills server and port from the client config once configured, else from the
 * service configurator's config file if found, else by probing local ports. The Configure button
 * runs the self-hosted or web-server rewrite and updates the same registry flags.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using System.Xml;
using System.IO;

namespace CalroNex
{
    public partial class frmClientConfigurator : Office2007Form
    {
        /// <summary>
        /// Becomes true after a successful Configure and is never reset, so later clicks keep
        /// writing the Configured flag and Exit stops asking for confirmation.
        /// </summary>
        private bool bConfigure = false;
        string strPortNo = string.Empty;
        string strIpAddress = string.Empty;
        public frmClientConfigurator()
        {
            InitializeComponent();
            // Default host when no config supplies one; also the machine the port probe connects
            // to.
            strIpAddress = System.Environment.MachineName;
            bool bConfigured = false;
            bool bMessages = false;

       
            if (Program.strInstall == "Installation")
            {
                clsUpdateClientConfig objUpdateConfig = new clsUpdateClientConfig();
                // "Configured" is set only when the rewrite succeeds.
                if (objUpdateConfig.SetClientTestValue(Program.strHost + ":" + Program.strPort))
                {
                    RegistryKey rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client\ClientConfigConfigured");
                    rk.SetValue("Configured", "True");
                    rk.Close();
                }

                RegistryKey rk1 = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client");
                // Only the text FALSE, in any case, stores False; every other value, including
                // empty, stores True.
                if (Program.strMessages.ToUpper() == "FALSE")
                {
                    rk1.SetValue("Messages", "False");
                }
                else
                {
                    rk1.SetValue("Messages", "True");
                }
                rk1.Close();


                // Ends the whole process from inside the constructor, so in install mode
                // Application.Run never shows the form.
                Environment.Exit(0);
                return;
            }
            else
            {


                // A missing key or value leaves bMessages false. A stored value must parse as a
                // boolean: Convert.ToBoolean accepts True or False in any case and throws on other
                // text, aborting the constructor.
                RegistryKey rkMessages = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client");
                if (rkMessages != null)
                {
                    if (rkMessages.GetValue("Messages") != null)
                    {
                        bMessages = Convert.ToBoolean(rkMessages.GetValue("Messages").ToString());
                    }
                    else
                    {
                        bMessages = false;
                    }
                }
                // The checkbox is the inverse of the stored flag: Messages False shows it ticked.
                checkBoxXDontShow.Checked = !bMessages;

                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client\ClientConfigConfigured");
                if (rk != null)
                {
                    bConfigured = Convert.ToBoolean(rk.GetValue("Configured").ToString());
                }

                // strInstall is always empty here because install mode has already exited, so only
                // the Configured flag decides whether the client config is the source.
                if (Program.strInstall == "" && bConfigured != false)
                {
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR Process Monitor Client.exe.config"))
                    {
                        XmlDocument clientCfgDoc = new XmlDocument();

                        clientCfgDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR Process Monitor Client.exe.config");
                        XmlNode node = clientCfgDoc.SelectSingleNode("//system.serviceModel/client/endpoint");

                        string strResult = string.Empty;

                        if (node != null)
                        {
                            try
                            {
                                strResult = node.Attributes["address"].Value;
                                strPortNo = new string(strResult.Substring(strResult.IndexOf(":", 7) + 1).TakeWhile(char.IsDigit).ToArray());
                                txtPort.Text = strPortNo;
                                strIpAddress = strResult.Substring(7, strResult.IndexOf(":", 7) - 7);
                            }
                            catch { }
                        }
                    }
                }
                else
                {

                    // If the base directory path contains the client's folder name, that part is
                    // replaced with the service's, so the service configurator's file is looked
                    // for in the sibling service install.
                    string strConfigFileName = AppDomain.CurrentDomain.BaseDirectory + @"FENROTOR Process Monitor Service Configurator.exe.Config" ;
                    if (strConfigFileName.Contains("FENROTOR Process Monitor Client"))
                    {
                        strConfigFileName = strConfigFileName.Replace("FENROTOR Process Monitor Client", "FENROTOR Process Monitor Service");
                    }
                   
                    if(File.Exists(strConfigFileName))
                    {

                        XmlDocument clientCfgDoc = new XmlDocument();

                        clientCfgDoc.Load(strConfigFileName);
                        XmlNode nodeConfiguration = clientCfgDoc.SelectSingleNode("//applicationSettings/FENROTORProcessMonitorServiceConfigurator.Properties.Settings/setting/value");

                        if (nodeConfiguration != null)
                        {
                            if (nodeConfiguration.InnerXml.Contains("FENROTORProcessService/"))
                            {
                                // For a web-server address the host runs up to the first slash.
                                // The port still comes from the digits after the first colon after
                                // index 7; without that colon it stays empty.
                                strIpAddress = nodeConfiguration.InnerXml.Substring(7, nodeConfiguration.InnerXml.IndexOf("/", 7) - 7);
                                strPortNo = new string(nodeConfiguration.InnerXml.Substring(nodeConfiguration.InnerXml.IndexOf(":", 7) + 1).TakeWhile(char.IsDigit).ToArray());
                            }
                            else
                            {
                                strIpAddress = nodeConfiguration.InnerXml.Substring(7, nodeConfiguration.InnerXml.IndexOf(":", 7) - 7);
                                strPortNo = new string(nodeConfiguration.InnerXml.Substring(nodeConfiguration.InnerXml.IndexOf(":", 7) + 1).TakeWhile(char.IsDigit).ToArray());
                            }
                        }
                    }
                    else
                    {
                        // With neither config available, ports 2000 to 2050 are tried on this
                        // machine in turn and the first whose connection attempt throws is chosen,
                        // e.g. 2002 if 2000 and 2001 accept. If all 51 accept, the port stays
                        // empty. Each attempt blocks before the form appears.
                        int intStartPort = 2000;
                        int intEndPort = 2050;

                        for (int i = intStartPort; i <= intEndPort; i++)
                        {
                            TcpClient TCPPortTest = new TcpClient();
                            try
                            {
                                TCPPortTest.Connect(strIpAddress, i);
                                TCPPortTest.Close();

                            }
                            catch
                            {
                                strPortNo = i.ToString();
                                break;
                            }
                        }
                    }
                }
                
            }

            // The initial machine name and empty port remain when no source above set them.
            txtServerName.Text = strIpAddress;
            txtPort.Text = strPortNo;
        }

        /// <summary>
        /// Setting TopMost and clearing it after Activate brings the window to the front once
        /// without keeping it above others.
        /// </summary>
        private void frmClientConfigurator_Load(object sender, EventArgs e)
        {

            this.TopMost = true;
            this.Activate();
            this.TopMost = false;
        }


        /// <summary>
        /// Self-hosted mode needs both fields and passes host:port; web-server mode needs only the
        /// host, since that rewrite builds its path without a port. The web-server option starts
        /// disabled in the designer.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {

            clsUpdateClientConfig objConfig = new clsUpdateClientConfig();
            if (rdoself.Checked == true)
            {
                if (txtServerName.Text != "" && txtPort.Text != "")
                {
                    if (objConfig.SetClientTestValue(txtServerName.Text + ":" + txtPort.Text))
                    {
                        MessageBoxEx.Show(this, "Configured Successfully", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        bConfigure = true;
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "Configuration Failed", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBoxEx.Show(this, "Please enter IP Address and Port No", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (rdoiis.Checked == true)
            {
                if (txtServerName.Text != "")
                {
                    if (objConfig.SetClientTestValueIIS(txtServerName.Text))
                    {
                        MessageBoxEx.Show(this, "Configured Successfully", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        bConfigure = true;
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "Configuration Failed", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBoxEx.Show(this, "Please enter IP Address", "FENROTOR FlexReport", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            if (bConfigure == true)
            {
                RegistryKey rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client\ClientConfigConfigured");
                rk.SetValue("Configured", "True");
                rk.Close();
            }

            // Messages is written on every click, even when validation or the rewrite failed,
            // inverted from the checkbox: ticked stores False.
            RegistryKey rk1 = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client");
            if (checkBoxXDontShow.Checked)
            {
                rk1.SetValue("Messages", "False");
            }
            else
            {
                rk1.SetValue("Messages", "True");
            }
            rk1.Close();
        }

        /// <summary>
        /// Disposing the main form ends Application.Run, after which Main releases its mutex;
        /// without a successful Configure the user must confirm first.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (bConfigure == true)
            {
                this.Dispose();
            }
            else if (MessageBoxEx.Show(this, "Do you want to Exit without Configure?", "FENROTOR FlexReport", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// The port field is shown only for self-hosted mode because only that rewrite uses a port.
        /// </summary>
        private void rdoself_CheckedChanged(object sender, EventArgs e)
        {

            lblRunningPort.Visible = true;
            txtPort.Visible = true;

        }

        private void rdoiis_CheckedChanged(object sender, EventArgs e)
        {

            lblRunningPort.Visible = false;
            txtPort.Visible = false;
        }
    }
}
