using System;
using System.IO;
using System.Windows.Forms;

namespace InstallerLibrary
{
    public partial class FormUninstall : Form
    {
        private string strInstallDir;

		//-------------------------------------------------------------------------------------------//
	    // Method:   FormUninstall
	    // 
	    // Summary:  Tells the user that the client has been removed and offers to delete what is
	    //           left in the install folder. When the folder is gone no removal is offered.
        public FormUninstall(string installDir)
        {
            InitializeComponent();
            strInstallDir = installDir;
            if (Directory.Exists(strInstallDir))
            {
                lblMessage.Text = "FENROTOR Process Monitor Client has been removed." + Environment.NewLine +
                    "Do you want to delete the folder " + strInstallDir + " and everything left in it?";
            }
            else
            {
                lblMessage.Text = "FENROTOR Process Monitor Client has been removed." + Environment.NewLine +
                    "The folder " + strInstallDir + " no longer exists.";
                btnDelete.Visible = false;
                btnKeep.Text = "OK";
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Directory.Delete(strInstallDir, true);
            this.Close();
        }

        private void btnKeep_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
