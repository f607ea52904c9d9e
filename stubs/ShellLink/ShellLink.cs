// Stand-in for the Windows shell's shell-link object (COM class ShellLink, CLSID 00021401-0000-0000-C000-000000000046,
// interface IShellLink), which Mono cannot create: a managed ShellLink with the members ZaldaNor's installer uses.
// IPersistFile.Save writes the link's fields (path, working directory, icon, description) as lines of text.
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace ZaldaNor
{
    public interface IShellLink
    {
        void SetDescription(string pszName);
        void SetWorkingDirectory(string pszDir);
        void SetIconLocation(string pszIconPath, int iIcon);
        void SetPath(string pszFile);
    }

    public class ShellLink : IShellLink, IPersistFile
    {
        string description, workingDirectory, iconPath, path, file;
        int icon;

        public void SetDescription(string pszName) { description = pszName; }
        public void SetWorkingDirectory(string pszDir) { workingDirectory = pszDir; }
        public void SetIconLocation(string pszIconPath, int iIcon) { iconPath = pszIconPath; icon = iIcon; }
        public void SetPath(string pszFile) { path = pszFile; }

        public void Save(string pszFileName, bool fRemember)
        {
            File.WriteAllLines(pszFileName, new[] { "Path=" + path, "WorkingDirectory=" + workingDirectory,
                "IconLocation=" + iconPath + "," + icon, "Description=" + description });
            if (fRemember)
                file = pszFileName;
        }

        public void GetClassID(out Guid pClassID) { pClassID = new Guid("00021401-0000-0000-C000-000000000046"); }
        public int IsDirty() { return 1; }
        public void Load(string pszFileName, int dwMode) { throw new NotSupportedException(); }
        public void SaveCompleted(string pszFileName) { }
        public void GetCurFile(out string ppszFileName) { ppszFileName = file; }
    }
}
