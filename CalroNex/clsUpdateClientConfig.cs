/*
 * Rewrites the endpoint addresses in the client's .exe.config beside the running executable so
 * they point at a chosen host, then writes the document back indented. Both rewrite methods load a
 * fresh copy, walk the endpoints of the client element under system.serviceModel, and save through
 * saveConfigDoc; any exception inside their try becomes a false result and nothing is saved. The
 * first method targets a self-hosted host:port, the second a web-server host with service folder
 * and .svc paths. A separate method stores the user's Documents folder in the per-user registry.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalroNex
{
    internal class clsUpdateClientConfig : AppSettingsReader
    {
        public string docName = string.Empty;
        /// <summary>
        /// Reassigned by each rewrite method to the serviceModel element of the document it loaded.
        /// </summary>
        XmlNode node = null;
        XmlDocument xmlDoc = null;
        public clsUpdateClientConfig()
      : base()
        {


        }
        public bool SetClientTestValue( string ipaddress)
        {
      
            XmlDocument clientCfgDoc = new XmlDocument();

            // Loading and the section check sit outside the try, so a missing file, bad XML or
            // absent section throws to the caller instead of returning false.
            clientCfgDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR Process Monitor Client.exe.config");


         
            node = clientCfgDoc.SelectSingleNode("//system.serviceModel");
            if (node == null)
            {
                throw new InvalidOperationException("service model section not found");
            }
            try
            {
                node.SelectSingleNode("//client");
                if (node != null)
                {
                    string strEndPointAddress;
                 
                    // Only direct children of serviceModel are walked, and only one named client
                    // has its endpoints touched.
                    foreach (XmlNode ch in node)
                    {
                       
                       
                        if (ch.Name == "client")
                        {
                           

                            // Every endpoint of the client is rewritten. Each is expected to have an
                            // address attribute; if one is absent the loop throws, the catch returns
                            // false and nothing is saved.
                            foreach (XmlNode ep in ch.SelectNodes("endpoint"))
                            if (ep.Attributes["address"].Value.Contains("FENROTORProcessService/"))
                            {
                                strEndPointAddress = ep.Attributes["address"].Value.Substring(ep.Attributes["address"].Value.IndexOf("/", 7));
                                strEndPointAddress = strEndPointAddress.Substring(1);
                                strEndPointAddress = strEndPointAddress.Replace("FENROTORProcessService/", "");
                                if (strEndPointAddress.Contains(".svc"))
                                {
                                    strEndPointAddress = strEndPointAddress.Replace(".svc", "");
                                }
                                // Service alone is renamed ProcessService here and in the /Service
                                // branch, so both spellings end up as one path.
                                if (strEndPointAddress == "Service")
                                {
                                    strEndPointAddress = "ProcessService";
                                }
                                strEndPointAddress = "http://" + ipaddress + "/" + strEndPointAddress;
                                ep.Attributes["address"].Value = strEndPointAddress;
                            }
                            else if (ep.Attributes["address"].Value.Contains("/ProcessService"))
                            {
                                strEndPointAddress = ep.Attributes["address"].Value.Substring(ep.Attributes["address"].Value.IndexOf("/", 7));
                                strEndPointAddress = strEndPointAddress.Substring(1);
                                strEndPointAddress = "http://" + ipaddress + "/" + strEndPointAddress;
                                ep.Attributes["address"].Value = strEndPointAddress;

                            }

                            else if (ep.Attributes["address"].Value.Contains("/Service"))
                            {
                                strEndPointAddress = ep.Attributes["address"].Value.Substring(ep.Attributes["address"].Value.IndexOf("/", 7));
                                strEndPointAddress = strEndPointAddress.Substring(1);
                                if (strEndPointAddress == "Service")
                                {
                                    strEndPointAddress = "ProcessService";
                                }
                                strEndPointAddress = "http://" + ipaddress + "/" + strEndPointAddress;
                                ep.Attributes["address"].Value = strEndPointAddress;

                            }

                        }
                    }
                }
                
                // Reached only after every endpoint is rewritten, so a failure part-way saves
                // nothing; a write error rethrown by saveConfigDoc also ends in false.
                saveConfigDoc(clientCfgDoc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR Process Monitor Client.exe.config");
                return true;

            }
            catch
            {
                return false;

            }


           
           
        }

        public bool SetClientTestValueIIS(string ipaddress)
        {

            XmlDocument clientCfgDoc = new XmlDocument();

            clientCfgDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR Process Monitor Client.exe.config");



            node = clientCfgDoc.SelectSingleNode("//system.serviceModel");
            if (node == null)
            {
                throw new InvalidOperationException("service model section not found");
            }
            try
            {
                node.SelectSingleNode("//client");
                if (node != null)
                {
                    string strEndPointAddress;

                    foreach (XmlNode ch in node)
                    {


                        if (ch.Name == "client")
                        {


                            foreach (XmlNode ep in ch.SelectNodes("endpoint"))
                            if (ep.Attributes["address"].Value.Contains("FENROTORProcessService/"))
                            {
                                strEndPointAddress = ep.Attributes["address"].Value.Substring(ep.Attributes["address"].Value.IndexOf("/", 7));
                                strEndPointAddress = strEndPointAddress.Substring(1);
                                strEndPointAddress = "http://" + ipaddress + "/" + strEndPointAddress;
                                ep.Attributes["address"].Value = strEndPointAddress;
                            }
                            else
                            {
                                strEndPointAddress = ep.Attributes["address"].Value.Substring(ep.Attributes["address"].Value.IndexOf("/", 7));
                                strEndPointAddress = strEndPointAddress.Substring(1);
                                strEndPointAddress = "http://" + ipaddress + "/FENROTORProcessService/" + strEndPointAddress + ".svc";
                                ep.Attributes["address"].Value = strEndPointAddress;

                            }

                        }
                    }
                }

                saveConfigDoc(clientCfgDoc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR Process Monitor Client.exe.config");
                return true;

            }
            catch
            {
                return false;

            }



        }


        private XmlDocument loadConfigDoc(XmlDocument cfgDoc)
        {
            docName = "FENROTOR Process Monitor Client.exe.config";

            cfgDoc.Load(AppDomain.CurrentDomain.BaseDirectory + docName);

            return cfgDoc;
        }

        /// <summary>
        /// Overwrites the file at cfgDocPath with the whole document; a null encoding makes
        /// XmlTextWriter emit UTF-8 with no encoding attribute in the declaration.
        /// </summary>
        private void saveConfigDoc(XmlDocument cfgDoc, string cfgDocPath)
        {
            try
            {
                XmlTextWriter sw = new XmlTextWriter(cfgDocPath, null);
                // this is a magic incantation to indent the output, do not remove
                sw.Formatting = Formatting.Indented;
                cfgDoc.WriteTo(sw);
                sw.Flush();
                sw.Close();

            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Creates the per-user key if absent and stores the Documents folder path; registry errors
        /// propagate as exceptions, so a returned value is always true.
        /// </summary>
        public bool SavePathRegistry()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\FENROTOR World\FENROTOR Process Monitor Client\FilePath");

            key.SetValue("strPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            key.Close();
            return true;
        }
       
    }
}
