/*
 * Holds progress and settings for an operation over a drive, with a nested file-level progress
 * object. The constructor and later resets both go through InitDriveProgress, so every instance
 * starts from the same defaults.
 */
namespace PicViewer
{
    public class ClassDriveProgress
    {
        public string DrivePath { get; set; }
        public string FileNamePattern { get; set; }
        public string CurrentFile { get; set; }
        public long TotalFiles { get; set; }
        public long CurrentFileValue { get; set; }
        public long DriveSize { get; set; }
        public long DriveBytesLeft { get; set; }
        public long DriveFileSize { get; set; }
        public long ShredIterations { get; set; }
        public long BytesWritten { get; set; }
        public bool DeleteFiles { get; set; }

        public ClassFileProgress FileProgress { get; set; }

        public ClassDriveProgress()
        {
            InitDriveProgress();
        }

        /// <summary>
        /// Replaces FileProgress with a new, initialised object rather than clearing it, so code
        /// still holding the old one stops seeing updates after a reset.
        /// </summary>
        public void InitDriveProgress()
        {
            FileProgress = new ClassFileProgress();
            FileProgress.InitFileProgress();

            
            DrivePath = "";
            // Name pattern, file size and iteration count come from ClassDirectory defaults; the
            // counters restart at zero.
            FileNamePattern = ClassDirectory.CLASSDIR_DRIVEFILENAME_DEF;
            CurrentFile = "";
            TotalFiles = 0;
            CurrentFileValue = 0;
            DriveSize = 0;
            DriveBytesLeft = 0;
            BytesWritten = 0;
            DriveFileSize = ClassDirectory.CLASSDIR_DRIVEFILESIZE_DEF;
            // Defaults to true.
            DeleteFiles = true;
            ShredIterations = ClassDirectory.CLASSDIR_SHREDITERATIONS_DEF;
        }
    }
}
