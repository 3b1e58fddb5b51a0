// Stand-in for Windows Installer's part, and no more: it loads InstallerLibrary.dll from the install
// folder and runs each [RunInstaller(true)] installer in it as a custom action, with UILevel and
// INSTALLDIR as its parameters.
//
// Usage: mono InstallerHost.exe install|uninstall INSTALLDIR UILEVEL   (under MONO_IOMAP=all)
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Reflection;

namespace InstallerHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3 || (args[0] != "install" && args[0] != "uninstall"))
            {
                Console.Error.WriteLine("usage: InstallerHost.exe install|uninstall INSTALLDIR UILEVEL");
                return 2;
            }
            Assembly library = Assembly.LoadFrom(Path.Combine(args[1], "InstallerLibrary.dll"));
            foreach (Type type in library.GetTypes())
            {
                RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (run == null || !run.RunInstaller)
                {
                    continue;
                }
                Installer installer = (Installer)Activator.CreateInstance(type);
                installer.Context = new InstallContext(null, new[] { "UILevel=" + args[2], "INSTALLDIR=" + args[1] });
                Hashtable savedState = new Hashtable();
                if (args[0] == "install")
                {
                    installer.Install(savedState);
                    installer.Commit(savedState);
                }
                else
                {
                    // Windows' Installer.Uninstall calls OnBeforeUninstall itself; Mono's does not.
                    type.GetMethod("OnBeforeUninstall", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { savedState });
                    installer.Uninstall(savedState);
                }
            }
            return 0;
        }
    }
}
