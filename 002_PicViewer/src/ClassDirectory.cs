/*
 * ClassDirectory scans a folder on a background thread and offers the file jobs of the folder
 * panel: copy/move (rename), delete, recycle and shred. StartScanning starts the thread, which
 * collects ClassDirectoryEntry objects in a buffer of its own under a lock; IsScanning, polled by
 * the callers' timers on the UI thread, moves what was found into m_tlFiles. So m_tlFiles is only
 * ever touched by the UI thread, and the callers may read and RemoveAt it without a lock.
 * StopScanning hands over what was found so far and lets the thread end. Recycling uses the
 * Windows recycle bin (the callers delete outside Windows).
 * ClassDirectoryEntry holds name, type, size, date and kind of one path, read when created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using Microsoft.VisualBasic.FileIO;

namespace PicViewer
{
    public class ClassDirectoryEntry
    {
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public long FileSize { get; set; }
        public string FileDate { get; set; }    // "yyyy-MM-dd HH:mm:ss", read back with DateTime.Parse
        public bool IsFolder { get; set; }

        public ClassDirectoryEntry(string sFilePath)
        {
            FilePath = sFilePath;
            FileName = Path.GetFileName(sFilePath);
            IsFolder = Directory.Exists(sFilePath);
            FileType = IsFolder ? "" : Path.GetExtension(sFilePath);
            FileSize = File.Exists(sFilePath) ? new FileInfo(sFilePath).Length : 0;
            FileDate = (IsFolder ? Directory.GetLastWriteTime(sFilePath) : File.GetLastWriteTime(sFilePath)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    public class ClassDirectory
    {
        public static int CLASSDIR_BLOCKSIZE_DEF = 65536;                   // bytes written at once when shredding
        public static int CLASSDIR_SHREDITERATIONS_DEF = 3;                 // overwrite passes

        public List<string> m_slAllowedExtensions = new List<string>();     // "*.png" ..., empty or "*.*" = all files
        public bool m_bSearchSubFolders;
        public bool m_bIncludeDirectories;
        public string m_sCurrentFolder = "";                                // folder the scan is reading
        public List<ClassDirectoryEntry> m_tlFiles = new List<ClassDirectoryEntry>();

        private string m_sCharset;
        private Thread m_tThread;
        private volatile List<ClassDirectoryEntry> m_tlFound;               // buffer of the running scan

        public ClassDirectory(string sCharset)
        {
            SetCharset(sCharset);
        }

        public void SetCharset(string sCharset)
        {
            m_sCharset = sCharset;
        }

        // "*.png;*.jpg", "png, jpg" or ".png .jpg" -> { "*.png", "*.jpg" }
        public string[] StringToExtensions(string sExtensions)
        {
            List<string> slExtensions = new List<string>();
            foreach (string sPart in (sExtensions ?? "").Split(new char[] { ';', ',', '|', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string sExt = sPart.Trim().ToLower().TrimStart('*');
                sExt = (sExt == "" || sExt == ".*") ? "*.*" : "*." + sExt.TrimStart('.');
                if (sExt != "*." && !slExtensions.Contains(sExt))
                {
                    slExtensions.Add(sExt);
                }
            }
            return slExtensions.ToArray();
        }

        private static bool IsAllowedFile(string sFileName, List<string> slExtensions)
        {
            return slExtensions.Count == 0 || slExtensions.Contains("*.*") || slExtensions.Contains("*" + Path.GetExtension(sFileName).ToLower());
        }

        public bool StartScanning(string sFolder)
        {
            StopScanning();
            m_tlFiles.Clear();
            if (string.IsNullOrEmpty(sFolder) || !Directory.Exists(sFolder))
            {
                return false;
            }

            List<ClassDirectoryEntry> tlFound = new List<ClassDirectoryEntry>();
            List<string> slExtensions = new List<string>(m_slAllowedExtensions ?? new List<string>());
            bool bSubFolders = m_bSearchSubFolders, bDirectories = m_bIncludeDirectories;
            m_tlFound = tlFound;
            m_sCurrentFolder = sFolder;
            m_tThread = new Thread(() =>
            {
                try
                {
                    ScanFolder(sFolder, tlFound, slExtensions, bSubFolders, bDirectories);
                }
                catch (Exception)
                {
                    // a file or folder that vanished while being read ends this scan
                }
            });
            m_tThread.IsBackground = true;
            m_tThread.Start();
            return true;
        }

        // Runs on the scan thread; ends as soon as the scan is stopped or another one started.
        private void ScanFolder(string sFolder, List<ClassDirectoryEntry> tlFound, List<string> slExtensions, bool bSubFolders, bool bDirectories)
        {
            string[] saFolders, saFiles;
            if (m_tlFound != tlFound)
            {
                return;
            }
            m_sCurrentFolder = sFolder;
            try
            {
                saFolders = Directory.GetDirectories(sFolder);
                saFiles = Directory.GetFiles(sFolder);
            }
            catch (Exception)
            {
                return;
            }
            Array.Sort(saFolders, StringComparer.OrdinalIgnoreCase);
            Array.Sort(saFiles, StringComparer.OrdinalIgnoreCase);

            List<string> slPaths = new List<string>();
            if (bDirectories)
            {
                slPaths.AddRange(saFolders);
            }
            foreach (string sFile in saFiles)
            {
                if (IsAllowedFile(sFile, slExtensions))
                {
                    slPaths.Add(sFile);
                }
            }
            foreach (string sPath in slPaths)
            {
                if (m_tlFound != tlFound)
                {
                    return;
                }
                ClassDirectoryEntry tEntry = new ClassDirectoryEntry(sPath);
                lock (tlFound)
                    tlFound.Add(tEntry);
            }
            if (bSubFolders)
            {
                foreach (string sSubFolder in saFolders)
                {
                    if ((File.GetAttributes(sSubFolder) & FileAttributes.ReparsePoint) == 0)
                    {
                        ScanFolder(sSubFolder, tlFound, slExtensions, bSubFolders, bDirectories);
                    }
                }
            }
        }

        // Moves the entries the scan thread found into m_tlFiles (UI thread).
        private void TakeFoundEntries()
        {
            List<ClassDirectoryEntry> tlFound = m_tlFound;
            if (tlFound == null)
            {
                return;
            }
            lock (tlFound)
            {
                m_tlFiles.AddRange(tlFound);
                tlFound.Clear();
            }
        }

        public bool IsScanning()
        {
            bool bScanning = (m_tThread != null) && m_tThread.IsAlive;
            TakeFoundEntries();
            return bScanning;
        }

        public void StopScanning()
        {
            TakeFoundEntries();
            m_tlFound = null;
            m_tThread = null;
        }

        public string AddPathSeparator(string sPath)
        {
            if (string.IsNullOrEmpty(sPath) || sPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                return sPath;
            }
            return sPath + Path.DirectorySeparatorChar;
        }

        public long GetFileSize(string sFileName)
        {
            return File.Exists(sFileName) ? new FileInfo(sFileName).Length : 0;
        }

        public long GetFileSizeKB(string sFileName)
        {
            return (GetFileSize(sFileName) + 1023) / 1024;
        }

        public float GetSizeAsKB(long lSize)
        {
            return lSize / 1024f;
        }

        // Copies sSource to sDestination; bMove removes the source afterwards (a rename within one
        // folder), by shredding it when bShredSource is set. Folders can only be moved.
        public bool CopyFile(string sSource, string sDestination, bool bOverwrite, bool bCreateFolder, bool bMove, bool bShredSource)
        {
            try
            {
                if (bCreateFolder)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(sDestination)));
                }
                if (Directory.Exists(sSource))
                {
                    if (!bMove || File.Exists(sDestination) || Directory.Exists(sDestination))
                    {
                        return false;
                    }
                    Directory.Move(sSource, sDestination);
                    return true;
                }
                if (File.Exists(sDestination))
                {
                    if (!bOverwrite)
                    {
                        return false;
                    }
                    DeleteFile(sDestination, true);
                }
                if (bMove && !bShredSource)
                {
                    File.Move(sSource, sDestination);
                    return true;
                }
                File.Copy(sSource, sDestination, bOverwrite);
                if (bMove)
                {
                    return ShredFile(sSource, CLASSDIR_BLOCKSIZE_DEF, CLASSDIR_SHREDITERATIONS_DEF, true, true);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // bForce also deletes read-only files.
        public bool DeleteFile(string sFileName, bool bForce)
        {
            try
            {
                if (bForce)
                {
                    File.SetAttributes(sFileName, FileAttributes.Normal);
                }
                File.Delete(sFileName);
                return !File.Exists(sFileName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DeleteDirectory(string sPath, bool bRecursive)
        {
            try
            {
                Directory.Delete(sPath, bRecursive);
                return !Directory.Exists(sPath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // bShowDialog lets Windows show its confirmation and progress dialogs.
        public bool RecycleFile(string sFileName, bool bShowDialog)
        {
            try
            {
                FileSystem.DeleteFile(sFileName, bShowDialog ? UIOption.AllDialogs : UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                return !File.Exists(sFileName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool RecycleDirectory(string sPath)
        {
            try
            {
                FileSystem.DeleteDirectory(sPath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                return !Directory.Exists(sPath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Overwrites the file iIterations times with random data in blocks of iBlockSize bytes;
        // bRename gives it a random name, bDelete then cuts it to zero length and deletes it.
        public bool ShredFile(string sFileName, int iBlockSize, int iIterations, bool bRename, bool bDelete)
        {
            try
            {
                if (!File.Exists(sFileName))
                {
                    return false;
                }
                File.SetAttributes(sFileName, FileAttributes.Normal);
                byte[] baBlock = new byte[Math.Max(iBlockSize, 512)];
                using (RandomNumberGenerator tRandom = RandomNumberGenerator.Create())
                using (FileStream tStream = new FileStream(sFileName, FileMode.Open, FileAccess.Write, FileShare.None))
                {
                    long lLength = tStream.Length;
                    for (int i = 0; i < Math.Max(iIterations, 1); i++)
                    {
                        tStream.Position = 0;
                        for (long lPos = 0; lPos < lLength; lPos += baBlock.Length)
                        {
                            tRandom.GetBytes(baBlock);
                            tStream.Write(baBlock, 0, (int)Math.Min(baBlock.Length, lLength - lPos));
                        }
                        tStream.Flush(true);
                    }
                    if (bDelete)
                    {
                        tStream.SetLength(0);
                    }
                }
                if (bRename)
                {
                    string sNewName = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(sFileName)), Path.GetRandomFileName());
                    File.Move(sFileName, sNewName);
                    sFileName = sNewName;
                }
                if (bDelete)
                {
                    File.Delete(sFileName);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
