/*
 * Manages the archive folder for imported files. Both methods pick the folder as SS4061 plus
 * \Arhiva, or EpDownload\Arhiva under the application startup path when SS4061 is empty.
 * ImportPripremiFoldere creates that folder if needed. Arhiviranje moves a chosen file into it
 * under a time-stamped name, and FileInfo.MoveTo needs the target folder to exist already.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AltaZo.Misc
{
    public class FolderHandler : IFolderHandler
    {
        public void ImportPripremiFoldere(string SS4061)
        {
            string folder;

            #region Priprema Komisioniranje Folderi
            folder = Application.StartupPath + "\\EpDownload\\Arhiva";
            // A null SS4061 is not equal to string.Empty, so it also takes this branch and gives
            // "\Arhiva".
            if (SS4061 != string.Empty)
            {
                folder = SS4061 + "\\Arhiva";
            }

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            #endregion
        }


        public void Arhiviranje(string SS4061, string FileSamIzabrao)
        {
            String Folder_Arhiva;


            Folder_Arhiva = Application.StartupPath + "\\EpDownload\\Arhiva";
            if (SS4061 != string.Empty)
            {
                Folder_Arhiva = SS4061 + "\\Arhiva";
            }

            // Builds ddMM_HHmmss without the year; for example, 5 March at 09:04:07 gives
            // "0503_090407".
            string TimeName = System.DateTime.Now.Day.ToString().PadLeft(2, char.Parse("0")) + System.DateTime.Now.Month.ToString().PadLeft(2, char.Parse("0")) + "_" + System.DateTime.Now.Hour.ToString().PadLeft(2, char.Parse("0")) + System.DateTime.Now.Minute.ToString().PadLeft(2, char.Parse("0")) + System.DateTime.Now.Second.ToString().PadLeft(2, char.Parse("0"));

            FileInfo fileSamIzabrao = new FileInfo(FileSamIzabrao);

            string newPath = Folder_Arhiva + "\\" + TimeName + "_" + fileSamIzabrao.Name;
            // MoveTo throws if a file with the new name already exists, for example when two files
            // with the same name are archived within one second.
            fileSamIzabrao.MoveTo(newPath);  
        }
    }
}
