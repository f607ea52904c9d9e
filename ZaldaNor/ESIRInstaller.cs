/*
 * An installer class that the setup tools run at three points of an install or uninstall. After
 * commit, it saves an all-users desktop shortcut to the executable in targetdir. If the agent
 * setup XML file exists there, it then rewrites attributes of that file's first setup element from
 * the install parameters. Before uninstall, it kills each of four named processes that has exactly
 * one running instance. After uninstall, it removes shortcuts and license and registration key
 * files. Most failures are swallowed; only an error outside the XML block in OnCommitted reaches
 * the user, in a message box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;

namespace ZaldaNor
{
    /// <summary>
    /// RunInstaller(true) marks the class so the installation tools create it and call its
    /// overrides.
    /// </summary>
    [RunInstaller(true)]
    public class ESIRInstaller : Installer
    {
        /// <summary>
        /// Install parameters read from Context.Parameters in OnCommitted (targetdir is also read
        /// in OnAfterUninstall); each is null when the install context did not pass that name.
        /// </summary>
        private string targetdir;
        /// <summary>
        /// Only the exact value "1" counts as on; any other value, null included, sends the path
        /// block to its else branch.
        /// </summary>
        private string lpfr;
        private string albevik;
        /// <summary>
        /// When exactly "1", this forces lpfr to "0" before any XML is touched.
        /// </summary>
        private string nolpfr;
        /// <summary>
        /// Device name override; when it is null or blank, the machine name is used for a new or
        /// blank deviceName.
        /// </summary>
        private string udn;
        /// <summary>
        /// Chooses languageId: "2" gives the BA culture, while "1" and every other value, null
        /// included, give the RS culture.
        /// </summary>
        private string zemlja;
        private IContainer components;

        public ESIRInstaller()
        {
            InitializeComponent();
        }

        protected override void OnCommitted(IDictionary savedState)
        {
            base.OnCommitted(savedState);
            // Parameters are read after base.OnCommitted. A missing targetdir makes Path.Combine
            // throw ArgumentNullException, which lands in the outer catch and is shown to the user
            // before any file is written.
            targetdir = Context.Parameters["targetdir"];
            lpfr = Context.Parameters["lpfr"];
            albevik = Context.Parameters["albevik"];
            udn = Context.Parameters["udn"];
            nolpfr = Context.Parameters["nolpfr"];
            zemlja = Context.Parameters["zemlja"];

            // Example: lpfr "1" with nolpfr "1" ends with lpfr "0", so the licence activation
            // branch below runs instead of the lpfrPath branch.
            if (nolpfr == "1")
            {
                lpfr = "0";
            }

            try
            {
                // The shortcut is built and saved before the XML step, so if saving throws, the
                // setup file is left untouched and the error is shown.
                IShellLink shellLink = (IShellLink)new ShellLink();
                shellLink.SetDescription("ZaldaNor");
                shellLink.SetPath(Path.Combine(targetdir, "ZaldaNor.exe"));
                shellLink.SetWorkingDirectory(targetdir);
                // Icon index 0 of the executable. The link is saved to the common desktop so every
                // user sees it; the false argument keeps the saved path from becoming the link
                // object's current file.
                shellLink.SetIconLocation(Path.Combine(targetdir, "ZaldaNor.exe"), 0);
                ((IPersistFile)shellLink).Save(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), "ZaldaNor.lnk"), false);

                // A missing setup file skips the whole XML step without any message.
                if (File.Exists(Path.Combine(targetdir, "Albeno.Pos.ESIRAgent.setup")))
                {
                    // This catch swallows every XML error. A malformed file, or one with no setup
                    // element (the indexer then yields null and HasAttribute throws), is left
                    // unsaved with no message.
                    try
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.Load(Path.Combine(targetdir, "Albeno.Pos.ESIRAgent.setup"));
                        // Only the first element named setup anywhere in the document is edited.
                        XmlElement xmlElement = (XmlElement)xmlDocument.GetElementsByTagName("setup")[0];
                        // sr-Cyrl-RS and sr-Cyrl-BA are Serbian Cyrillic culture tags for Serbia
                        // and for Bosnia and Herzegovina.
                        if (xmlElement.HasAttribute("languageId"))
                        {
                            if (zemlja == "1")
                            {
                                xmlElement.Attributes["languageId"].Value = "sr-Cyrl-RS";
                            }
                            else if (zemlja == "2")
                            {
                                xmlElement.Attributes["languageId"].Value = "sr-Cyrl-BA";
                            }
                            else
                            {
                                xmlElement.Attributes["languageId"].Value = "sr-Cyrl-RS";
                            }
                        }
                        else
                        {
                            // The attribute is created empty and appended first, so the same
                            // indexer assignments as in the branch above can fill it.
                            XmlAttribute xmlAttribute = xmlDocument.CreateAttribute("languageId");
                            xmlAttribute.Value = "";
                            xmlElement.Attributes.Append(xmlAttribute);
                            if (zemlja == "1")
                            {
                                xmlElement.Attributes["languageId"].Value = "sr-Cyrl-RS";
                            }
                            else if (zemlja == "2")
                            {
                                xmlElement.Attributes["languageId"].Value = "sr-Cyrl-BA";
                            }
                            else
                            {
                                xmlElement.Attributes["languageId"].Value = "sr-Cyrl-RS";
                            }
                        }

                        // languageId always exists at this point, so the choice follows the value
                        // just written. With lpfr "1", a BA language clears lpfrPath, while any
                        // other language clears licenceActivationPath and fills lpfrPath.
                        if (lpfr == "1")
                        {
                            if (xmlElement.HasAttribute("languageId") && xmlElement.Attributes["languageId"].Value == "sr-Cyrl-BA")
                            {
                                if (xmlElement.HasAttribute("lpfrPath"))
                                {
                                    xmlElement.Attributes["lpfrPath"].Value = "";
                                }
                                // The activation URL is written only when the attribute exists and
                                // is empty; an absent attribute is not added in this branch.
                                if (xmlElement.HasAttribute("licenceActivationPath") && xmlElement.Attributes["licenceActivationPath"].Value == "")
                                {
                                    xmlElement.Attributes["licenceActivationPath"].Value = "https://licensing.example:44399/api/license";
                                }
                            }
                            else
                            {
                                if (xmlElement.HasAttribute("licenceActivationPath"))
                                {
                                    xmlElement.Attributes["licenceActivationPath"].Value = "";
                                }
                                if (xmlElement.HasAttribute("lpfrPath"))
                                {
                                    // An existing non-empty lpfrPath is kept; only an empty or
                                    // absent one receives the default install path.
                                    if (xmlElement.Attributes["lpfrPath"].Value == "")
                                    {
                                        xmlElement.Attributes["lpfrPath"].Value = "c:\\Program Files (x86)\\Albeno\\Albeno-PFR\\";
                                    }
                                }
                                else
                                {
                                    XmlAttribute xmlAttribute2 = xmlDocument.CreateAttribute("lpfrPath");
                                    xmlAttribute2.Value = "c:\\Program Files (x86)\\Albeno\\Albeno-PFR\\";
                                    xmlElement.Attributes.Append(xmlAttribute2);
                                }
                            }
                        }
                        else
                        {
                            // Without lpfr "1" the roles swap: lpfrPath is cleared, and
                            // licenceActivationPath is filled when it is empty or absent.
                            if (xmlElement.HasAttribute("lpfrPath"))
                            {
                                xmlElement.Attributes["lpfrPath"].Value = "";
                            }
                            if (xmlElement.HasAttribute("licenceActivationPath"))
                            {
                                if (xmlElement.Attributes["licenceActivationPath"].Value == "")
                                {
                                    xmlElement.Attributes["licenceActivationPath"].Value = "https://licensing.example:44399/api/license";
                                }
                            }
                            else
                            {
                                XmlAttribute xmlAttribute3 = xmlDocument.CreateAttribute("licenceActivationPath");
                                xmlAttribute3.Value = "https://licensing.example:44399/api/license";
                                xmlElement.Attributes.Append(xmlAttribute3);
                            }
                        }

                        // The attribute is added with 60 only when absent; an existing value is
                        // kept, even an empty one.
                        if (!xmlElement.HasAttribute("deleteOldInvoices"))
                        {
                            XmlAttribute xmlAttribute4 = xmlDocument.CreateAttribute("deleteOldInvoices");
                            xmlAttribute4.Value = "60";
                            xmlElement.Attributes.Append(xmlAttribute4);
                        }

                        // A blank existing deviceName takes udn, or the machine name if udn is
                        // blank. A non-blank deviceName is replaced only by a non-blank udn. For
                        // example, "POS1" stays "POS1" when udn is blank and becomes "K2" when udn
                        // is "K2". An absent attribute is added as in the blank case.
                        if (xmlElement.HasAttribute("deviceName"))
                        {
                            if (string.IsNullOrWhiteSpace(xmlElement.Attributes["deviceName"].Value))
                            {
                                xmlElement.Attributes["deviceName"].Value = (string.IsNullOrWhiteSpace(udn) ? Environment.MachineName : udn);
                            }
                            else if (!string.IsNullOrWhiteSpace(udn))
                            {
                                xmlElement.Attributes["deviceName"].Value = udn;
                            }
                        }
                        else
                        {
                            XmlAttribute xmlAttribute5 = xmlDocument.CreateAttribute("deviceName");
                            xmlAttribute5.Value = (string.IsNullOrWhiteSpace(udn) ? Environment.MachineName : udn);
                            xmlElement.Attributes.Append(xmlAttribute5);
                        }

                        // Always rewritten: "1" only when albevik is exactly "1", otherwise "0".
                        if (xmlElement.HasAttribute("isLimitedPaymentTypes"))
                        {
                            xmlElement.Attributes["isLimitedPaymentTypes"].Value = ((albevik == "1") ? albevik : "0");
                        }
                        else
                        {
                            XmlAttribute xmlAttribute6 = xmlDocument.CreateAttribute("isLimitedPaymentTypes");
                            xmlAttribute6.Value = ((albevik == "1") ? albevik : "0");
                            xmlElement.Attributes.Append(xmlAttribute6);
                        }

                        // The document is written back over the same file it was loaded from.
                        xmlDocument.Save(Path.Combine(targetdir, "Albeno.Pos.ESIRAgent.setup"));
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // The OK caption is set and MessageBoxManager is registered only for the duration
                // of this one message box.
                MessageBoxManager.OK = "U redu";
                MessageBoxManager.Register();
                MessageBox.Show(ex.Message);
                MessageBoxManager.Unregister();
            }
        }

        protected override void OnAfterUninstall(IDictionary savedState)
        {
            base.OnAfterUninstall(savedState);
            targetdir = Context.Parameters["targetdir"];
            try
            {
                // Removes the shortcut from the all-users desktop and from the all-users Startup
                // folder. Any IO error is swallowed and the method goes on to the key files.
                if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), "ZaldaNor.lnk")))
                {
                    File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), "ZaldaNor.lnk"));
                }

                if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), "ZaldaNor.lnk")))
                {
                    File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), "ZaldaNor.lnk"));
                }
            }
            catch { }

            // Yes/No captions are set and MessageBoxManager is registered before the file cleanup
            // starts.
            MessageBoxManager.Yes = "Da";
            MessageBoxManager.No = "Ne";
            MessageBoxManager.Register();
            try
            {
                // Targets are collected first and deleted afterwards. From the per-user local
                // application data folder it takes the license and registration key; from the
                // running AppDomain's base directory it takes only the license.
                List<FileInfo> files = new List<FileInfo>();
                DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZaldaNor"));
                if (directoryInfo.Exists)
                {
                    FileInfo[] array = directoryInfo.GetFiles("ZaldaNor.license", SearchOption.TopDirectoryOnly);
                    // GetFiles returns an empty array when nothing matches, so a missing file just
                    // adds nothing.
                    if (array != null && array.Length != 0)
                    {
                        files.AddRange(array);
                    }
                    array = directoryInfo.GetFiles("ZaldaNor.registrationkey", SearchOption.TopDirectoryOnly);
                    if (array != null && array.Length != 0)
                    {
                        files.AddRange(array);
                    }
                }
                directoryInfo = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                if (directoryInfo.Exists)
                {
                    FileInfo[] array2 = directoryInfo.GetFiles("ZaldaNor.license", SearchOption.TopDirectoryOnly);
                    if (array2 != null && array2.Length != 0)
                    {
                        files.AddRange(array2);
                    }
                }
                // A failure deleting one file leaves the loop through the outer catch, so the
                // files after it in the list stay on disk.
                foreach (FileInfo item in files)
                {
                    item.Delete();
                }
            }
            catch { }
        }

        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);
            try
            {
                // A process is killed only when exactly one instance with that name runs; with
                // zero or several instances nothing is killed.
                Process[] processesByName = Process.GetProcessesByName("ZaldaNor");
                if (processesByName != null && processesByName.Length == 1)
                {
                    processesByName[0].Kill();
                }
            }
            catch { }

            try
            {
                // Each name has its own try block, so a failed lookup or kill does not skip the
                // processes after it.
                Process[] processesByName2 = Process.GetProcessesByName("NetTester");
                if (processesByName2 != null && processesByName2.Length == 1)
                {
                    processesByName2[0].Kill();
                }
            }
            catch { }

            try
            {
                Process[] processesByName3 = Process.GetProcessesByName("ZaldaNorKonfigurators");
                if (processesByName3 != null && processesByName3.Length == 1)
                {
                    processesByName3[0].Kill();
                }
            }
            catch { }

            try
            {
                Process[] processesByName4 = Process.GetProcessesByName("PrinterEscPosConfig");
                if (processesByName4 != null && processesByName4.Length == 1)
                {
                    processesByName4[0].Kill();
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent before the base installer
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
