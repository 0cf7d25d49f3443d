/*
 * Registers the app server as a Windows service that runs as LocalSystem and starts automatically.
 * The constructor replaces the hard-coded defaults with the name, display name and description
 * from the Service element of the assembly's own .config file. At install time, optional
 * parameters are appended to the service command line, and Name or DisplayName parameters override
 * the configured identity. Uninstall applies the same Name override so that it targets the service
 * that was installed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Xml;
using MELVILIA.Common;
using MELVILIA.Config;

namespace MELVILIA.AppServer
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private global::System.ComponentModel.IContainer components;
        private ServiceProcessInstaller serviceProcessInstallerAppServer;
        private ServiceInstaller serviceInstallerAppServer;
        public ProjectInstaller()
        {
            InitializeComponent();
            // Neither the node nor its attributes are null-checked, so the Service element must
            // carry name, display_name and description.
            XmlNode node = XmlUtils.Load(typeof(ProjectInstaller).Assembly.Location + ".config").SelectSingleNode("configuration/MELVILIA/Service");
            serviceInstallerAppServer.ServiceName = node.Attributes["name"].Value;
            serviceInstallerAppServer.DisplayName = node.Attributes["display_name"].Value;
            serviceInstallerAppServer.Description = node.Attributes["description"].Value;
        }
        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
            // The service installer wraps assemblyPath in quotes, so the inner quote pair splits
            // it into separate arguments: path C:\a.exe with Cfg=x becomes "C:\a.exe" "-cfg:x".
            if (!String.IsNullOrEmpty(Context.Parameters["Cfg"]))
                Context.Parameters["assemblyPath"] = Context.Parameters["assemblyPath"] + "\" \"-cfg:" + Context.Parameters["Cfg"];
            if (!String.IsNullOrEmpty(Context.Parameters["bind"]))
                Context.Parameters["assemblyPath"] = Context.Parameters["assemblyPath"] + "\" \"-bind:" + Context.Parameters["bind"];
            if (!String.IsNullOrEmpty(Context.Parameters["port"]))
                Context.Parameters["assemblyPath"] = Context.Parameters["assemblyPath"] + "\" \"-port:" + Context.Parameters["port"];
            if (!String.IsNullOrEmpty(Context.Parameters["instantiate"]))
                Context.Parameters["assemblyPath"] = Context.Parameters["assemblyPath"] + "\" \"-instantiate:" + Context.Parameters["instantiate"];
        
            if (!string.IsNullOrEmpty(Context.Parameters["Name"]))
                this.serviceInstallerAppServer.ServiceName = Context.Parameters["Name"];
            if (!string.IsNullOrEmpty(Context.Parameters["DisplayName"]))
                this.serviceInstallerAppServer.DisplayName = Context.Parameters["DisplayName"];
        }
        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);

            // Without this, uninstall would look for the name from the config file rather than a
            // custom Name given at install.
            if (!string.IsNullOrEmpty(Context.Parameters["Name"]))
                this.serviceInstallerAppServer.ServiceName = Context.Parameters["Name"];
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// These defaults take effect only until the constructor overwrites them from the config
        /// file.
        /// </summary>
        private void InitializeComponent()
        {
            serviceProcessInstallerAppServer = new ServiceProcessInstaller();
            serviceInstallerAppServer = new ServiceInstaller();

            serviceProcessInstallerAppServer.Account = ServiceAccount.LocalSystem;
            serviceProcessInstallerAppServer.Password = null;
            serviceProcessInstallerAppServer.Username = null;

            serviceInstallerAppServer.ServiceName = "MELVILIA.AppServer";
            serviceInstallerAppServer.StartType = ServiceStartMode.Automatic;

            Installers.AddRange(new Installer[] { serviceProcessInstallerAppServer, serviceInstallerAppServer });
        }
    }
}
