/*
 * Coordinates running instances of one program through a small ini-style file in a storage folder,
 * using inherited entry read/write and file load/save helpers. CreateMutex must run first, because
 * it builds the file path that every other method uses. It creates the file and returns true when
 * none existed; otherwise it loads the existing contents and returns false. A writer posts files
 * to open, or a show-window request, with the response-required flag set and saves; a reader polls
 * RefreshMutex, and the Get methods clear the request and the flag, which WaitForResponse polls
 * for until a timeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PicViewer
{
    // A class object driving all Mutex functionality

    public class ClassMutex: ClassInit
    {
        // Defined constants
        public static string    MUTEX_TRAIL = "_Mutex.ini";
        public static string    MUTEX_PATHSEPARATOR = Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// Timestamps are formatted to whole seconds, so a non-forced RefreshMutex cannot tell
        /// apart two writes within the same second.
        /// </summary>
        public static string    MUTEX_INFO_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// WaitForResponse checks at most this many more times after its first check; each cycle
        /// sleeps the delay twice (directly and inside IsResponseRequired), so the longest wait is
        /// 500 + 5 × 1000 = 5500 ms.
        /// </summary>
        private static int      MUTEX_RESPONSEWAIT_CYCLES = 5;
        private static int      MUTEX_RESPONSEWAIT_DELAY = 500;

        private string              m_sExeFileName;
        private string              m_sStoragePath;
        private string              m_sMutexFileName;
        /// <summary>
        /// Creation time written into the file, distinct from m_sMutexFileTimeStamp, the file's
        /// last-write time used to detect changes.
        /// </summary>
        private string              m_sMutexTimeStamp;
        private string              m_sMutexFileTimeStamp;
        private List<string>        m_slFilesToLoad;
        private bool                m_bMutexEnabled;
        private bool                m_bWindowMustBeShown;
        /// <summary>
        /// Set when a request is posted and cleared when it is consumed; other instances see it
        /// only through the saved file.
        /// </summary>
        private bool                m_bMutexResponseRequired;

        // Constructor
        public ClassMutex( bool bXMLStyle, string sCharset ): base( bXMLStyle, sCharset )
        {
            m_slFilesToLoad = new List<string>();
            m_bMutexEnabled = true;
            m_bWindowMustBeShown = false;
            m_bMutexResponseRequired = false;
            m_sExeFileName = "";
            m_sMutexFileTimeStamp = "";
        }

        public bool CreateMutex( string sExeFileName, string sStoragePath )
        {
            InitMutex( sExeFileName, sStoragePath );

            // When the file already exists, its contents replace this object's fields, and false
            // reports that the mutex was not obtained.
            if (File.Exists( m_sMutexFileName ))
            {
                LoadMutex();
                return false;
            }
            else
            {
                try
                {
                    // FileMode.CreateNew throws IOException if the file exists, which covers
                    // another instance creating it after the check above; the empty using block
                    // only creates and closes the file.
                    using (FileStream fsMutex = new FileStream( m_sMutexFileName, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite ))
                    {
                    }
                }
                catch( IOException )
                {
                    if (File.Exists( m_sMutexFileName ))
                    {
                        LoadMutex();
                        return false;
                    }
                }
                catch( Exception )
                {
                }
                // Writes this instance's fields, including its exe name and creation time, into
                // the newly created file.
                SaveMutex();
                return true;
            }
        }

        // Load Mutex info from Mutex file

        public bool LoadMutex()
        {
            if ( !LoadFromFile( m_sMutexFileName, false ))
                return false;

            m_sExeFileName = EntryGetString( "ExeFileName", "" );
            m_sStoragePath = EntryGetString( "StoragePath", "" );
            m_sMutexTimeStamp = EntryGetString( "MutexTimeStamp", "" );
            m_bMutexResponseRequired = EntryGetBool( "MutexResponseRequired", false );
            m_bWindowMustBeShown = EntryGetBool( "WindowMustBeShown", false );

            // Load file list - if any
            m_slFilesToLoad = new List<string>();
            // Repeated FilesToLoad entries are read in order; the first empty string ends the
            // loop, so entries after an empty one are not read.
            string sFileToLoad = EntryGetString( "FilesToLoad", "" );
            while ( sFileToLoad != "")
            {
                m_slFilesToLoad.Add( sFileToLoad );
                sFileToLoad = EntryGetNextString( "FilesToLoad" );
            }

            // Records the last-write time, so the next non-forced RefreshMutex reloads only after
            // a further change.
            ReadFileTimeStamp();

            return true;
        }

        // Save Mutex info to Mutex file

        public bool SaveMutex( )
        {
            // Clears all entries first, so nothing from an earlier load or save is carried over.
            Clear();

            EntryAddString( "ExeFileName", m_sExeFileName );
            EntryAddString( "StoragePath", m_sStoragePath );
            EntryAddString( "MutexTimeStamp", m_sMutexTimeStamp );
            EntryAddBool( "MutexResponseRequired", m_bMutexResponseRequired );
            EntryAddBool( "WindowMustBeShown", m_bWindowMustBeShown );

            // Add file list - if any
            for (int i=0; i < m_slFilesToLoad.Count; i++)
            {
                // The same key is added once per file, and LoadMutex reads them back in this
                // order.
                EntryAddString( "FilesToLoad", m_slFilesToLoad[i] );
            }

            bool bResult = SaveToFile( m_sMutexFileName, false );
            return bResult;
        }

        public bool RefreshMutex( bool bForcedRefresh )
        {
            string sPrevTimeStamp = m_sMutexFileTimeStamp;

            ReadFileTimeStamp();

            // Returns LoadMutex's result when the formatted times differ or a reload is forced;
            // otherwise false, meaning nothing was reloaded.
            if ((sPrevTimeStamp != m_sMutexFileTimeStamp) || bForcedRefresh)
                return LoadMutex();

            return false;
        }

        public bool FreeMutex()
        {
            // m_sExeFileName is empty until CreateMutex sets it, or when a loaded file held an
            // empty value; in that case nothing is deleted. Failures to delete return false.
            if (( m_sExeFileName != "") && File.Exists( m_sMutexFileName ))
            {
                try
                {
                    File.Delete( m_sMutexFileName );
                    return true;
                }
                catch( Exception )
                {
                    return false;
                }
            }
            return false;
        }

        private bool InitMutex( string sExeFileName, string sStoragePath )
        {
            // Store copies
            m_sExeFileName = sExeFileName;
            m_sStoragePath = sStoragePath;

            try
            {
                // Returns before the mutex file name is computed when the executable path does not
                // exist.
                if ( !File.Exists( sExeFileName ))
                    return false;

                // Split off full path and extension
                string sFileName = Path.GetFileName( sExeFileName );
                string sFileExt = Path.GetExtension( sExeFileName );

                // Strip extension
                sFileName = sFileName.Substring( 0, sFileName.Length - sFileExt.Length );

                // Create useful path info
                m_sMutexFileName = sStoragePath +
                        MUTEX_PATHSEPARATOR + sFileName + MUTEX_TRAIL;

                // Kept only to be saved and reloaded; this class never compares it.
                m_sMutexTimeStamp = DateTime.Now.ToString( MUTEX_INFO_DATETIME_FORMAT );
            }
            catch( Exception )
            {
                return false;
            }

            return true;
        }

        public void EnableMutex( bool bDoEnable )
        {
            m_bMutexEnabled = bDoEnable;
        }

        public bool IsMutexEnabled()
        {
            return m_bMutexEnabled;
        }

        public bool IsResponseRequired( bool bDelayed, bool bForcedRefresh )
        {
            if (bDelayed)
                System.Threading.Thread.Sleep( MUTEX_RESPONSEWAIT_DELAY );

            // The reload result is ignored; the returned flag is whatever the last load or local
            // Set/Get call left.
            RefreshMutex( bForcedRefresh );

            return m_bMutexResponseRequired;
        }

        public bool WaitForResponse()
        {
            // The first check waits one delay and reloads only if the file's timestamp changed.
            if (IsResponseRequired( true, false ))
            {
                for (int i = 0; i < MUTEX_RESPONSEWAIT_CYCLES; i++)
                { 
                    System.Threading.Thread.Sleep( MUTEX_RESPONSEWAIT_DELAY );

                    // Later checks force a reload, so a change within the same second is still
                    // seen; returns true once the other side has cleared the flag, or false after
                    // all cycles.
                    if (!IsResponseRequired( true, true ))
                        return true;
                } 
                return false;
            }
            return true;
        }

        public bool SetFilesToLoad( List<string> slFilesToLoad, bool bAutoSave )
        {
            // Keeps the caller's list object itself rather than a copy, and marks a response as
            // required.
            m_slFilesToLoad = slFilesToLoad;
            m_bMutexResponseRequired = true;
            if (bAutoSave)
                return SaveMutex();
            
            return true;
        }

        public List<string> GetFilesToLoad( bool bAutoSave )
        {
            // The held list is handed to the caller and replaced by a new one; with an empty list,
            // nothing is reset or saved.
            List<string> slFilesToLoad = m_slFilesToLoad;
            if (slFilesToLoad.Count > 0)
            {
                m_bMutexResponseRequired = false;
                m_slFilesToLoad = new List<string>();
                if (bAutoSave)
                    SaveMutex();
            }
            return slFilesToLoad;
        }

        public bool SetWindowMustBeShown( bool bMustBeShown, bool bAutoSave )
        {
            m_bWindowMustBeShown = bMustBeShown;
            m_bMutexResponseRequired = true;
            if (bAutoSave)
                return SaveMutex();

            return true;
        }

        public bool GetWindowMustBeShown( bool bAutoSave )
        {
            // Consumes the request: both flags are reset, so a second call returns false until the
            // request is set again.
            if (m_bWindowMustBeShown)
            {
                m_bWindowMustBeShown = false;
                m_bMutexResponseRequired = false;
                if (bAutoSave)
                    SaveMutex();

                return true;
            }

            return false;
        }

        private bool ReadFileTimeStamp()
        {
            try
            {
                FileInfo fiMutex = new FileInfo( m_sMutexFileName );

                // Get time of last write
                m_sMutexFileTimeStamp = fiMutex.LastWriteTime.ToString( MUTEX_INFO_DATETIME_FORMAT );
            }
            catch( Exception )
            {
                // Not allowed or some error occurred
                m_sMutexFileTimeStamp = "";
                return false;
            }
            return true;
        }
    }
}
