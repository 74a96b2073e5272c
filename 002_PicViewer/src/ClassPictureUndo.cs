/*
 * Keeps a linear history of picture states in a list with a cursor, m_iPosition, that marks the
 * current state and is -1 while nothing is stored. AddUndo stores a private copy just after the
 * cursor and drops every later state. GetUndo and GetRedo move the cursor and hand back a fresh
 * copy. Once the count passes the limit, the oldest state is discarded. Each entry holds either a
 * Bitmap or a PNG-encoded MemoryStream, depending on the compression flag. LockUndo is shared by
 * all three operations: while it is true they return at once, and each one sets it for its own
 * duration.
 */
namespace PicViewer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    /// <summary>
    /// 圖形處理 Undo 類別
    /// </summary>
    public class ClassPictureUndo
    {
        /* 常數 */

        /// <summary>
        /// 圖形處理可執行 Undo 的次數
        /// </summary>
        public static int CPCU_UNDO_MAX = 20;

        /// <summary>
        /// 記錄開啟檔案時 index 指向第幾個 undo 緩衝
        /// </summary>
        public static int CPCU_POS_START = -1;

        /// <summary>
        /// Undo是否使用壓縮
        /// </summary>
        public static bool CPCU_COMPRESSED = false;

        /* 資料成員 */

        /// <summary>
        /// 利用List依序儲存每一次執行運算後之圖片，目的在儲存圖片之Undo步驟，使每次運算均可重覆以目前的狀態上繼續做運算
        /// </summary>
        private List<ClassPictureUndoEntry> m_tlUndoBuffer;

        /// <summary>
        /// 記錄目前 undo buffer 在第幾個位置上
        /// </summary>
        private int m_iPosition;

        /// <summary>
        /// undo 數量
        /// </summary>
        private int m_iMaxUndo;

        /// <summary>
        /// Set once AddUndo overwrites a state reached by undo. Only the constructors reset it, so
        /// from then on IsLastUndoPosition returns false for this object.
        /// </summary>
        private bool m_bOverwritten;

        /* 屬性 */

        /// <summary>
        /// 取得或設定是否鎖定Undo不被更新 (true: 鎖定, false: 解除鎖定)
        /// </summary>
        public bool LockUndo { get; set; }

        /// <summary>
        /// 取得或設定是否使用壓縮圖片
        /// </summary>
        public bool CompressUndo { get; set; }

        /* 結構 / 解構方法 */

        /// <summary>
        /// 初始化類別
        /// </summary>
        public ClassPictureUndo()
        {
            // Reads the static CPCU_UNDO_MAX at construction, so later changes to it leave this
            // instance alone.
            InitClassPictureUndo(CPCU_UNDO_MAX);
        }

        /// <summary>
        /// 初始化類別
        /// </summary>
        /// <param name="iMaxUndo">最大 Undo 次數</param>
        public ClassPictureUndo(int iMaxUndo)
        {
            InitClassPictureUndo(iMaxUndo);
        }

        /// <summary>
        /// 初始化類別
        /// </summary>
        private void InitClassPictureUndo(int iMaxUndo)
        {
            m_tlUndoBuffer = new List<ClassPictureUndoEntry>();
            m_iMaxUndo = iMaxUndo;
            // Cursor -1 means no state is stored, and the first AddUndo moves it to 0. The
            // compression default is copied from the static CPCU_COMPRESSED.
            m_iPosition = CPCU_POS_START;
            CompressUndo = CPCU_COMPRESSED;
            LockUndo = false;
            m_bOverwritten = false;
        }

        /// <summary>
        /// 處置資源
        /// </summary>
        public void Dispose()
        {
            // Disposes every entry, the first state included, and resets the cursor to -1.
            ClearBufferData(false);
        }

        /// <summary>
        /// 清空緩衝區
        /// </summary>
        public void ClearBuffer()
        {
            // Keeps only the first state and puts the cursor back on it at index 0.
            ClearBufferData(true);
        }

        /// <summary>
        /// 清空後初始化緩衝區
        /// </summary>
        /// <param name="tImage">Undo 緩衝區第一個 Image</param>
        /// <param name="bCompressed">是否壓縮</param>
        public void InitBuffer(Image tImage, bool bCompressed)
        {
            ClearBufferData(false);
            // Must be set before AddUndo, which reads it to decide how the first state is stored.
            // If LockUndo is true, AddUndo adds nothing and the buffer stays empty.
            CompressUndo = bCompressed;

            AddUndo(tImage);
        }

        /// <summary>
        /// 取得目前 Undo buffer 之緩衝區大小
        /// </summary>
        public int GetBufferSize()
        {
            return m_tlUndoBuffer.Count;
        }

        /// <summary>
        /// 只清除暫存 Image 記憶體
        /// </summary>
        /// <param name="bLeaveFirstImage">是否保留第一個 Image</param>
        private void ClearBufferData(bool bLeaveFirstImage)
        {
            int iStartIndex = 0;

            if (bLeaveFirstImage)
            {
                iStartIndex = 1;
            }

            // The increment clause runs i-- then i++, so i never moves. Each RemoveAt shifts the
            // next entry into index i, and the loop ends when the list is down to iStartIndex
            // entries. Example: four entries with iStartIndex 1 remove index 1 three times.
            for (int i = iStartIndex; i < m_tlUndoBuffer.Count; i--,i++)
            {
                m_tlUndoBuffer[i].Dispose();
                m_tlUndoBuffer.RemoveAt(i);
            }

            System.GC.Collect();

            // Leaves the cursor at -1 after a full clear, or at 0 when the first state is kept.
            m_iPosition = CPCU_POS_START + iStartIndex;
        }

        /// <summary>
        /// 加入一個 Image 到 Undo buffer
        /// </summary>
        /// <param name="tImage">要加入 Undo buffer 的 Image</param>
        public void AddUndo(Image tImage)
        {
            if (LockUndo)
            {
                return;
            }

            // While this is true, AddUndo, GetUndo and GetRedo return at once without touching the
            // list or cursor.
            LockUndo = true;

            m_iPosition++;

            if (m_iPosition == m_tlUndoBuffer.Count)
            {
                // The cursor has reached the end, so the state is appended. The Bitmap copy lets
                // the caller keep changing or disposing tImage without affecting the stored state.
                m_tlUndoBuffer.Add(new ClassPictureUndoEntry(new System.Drawing.Bitmap(tImage), CompressUndo));
            }
            else
            {
                // The cursor is inside the history after one or more undos, so the next entry is
                // reused and every later state is disposed and removed with the same fixed-index
                // loop. Example: five states, cursor 1; the image goes to index 2 and indexes 3
                // and 4 are removed.
                m_tlUndoBuffer[m_iPosition].SetUndoImage(new System.Drawing.Bitmap(tImage), CompressUndo);
                m_bOverwritten = true;

                for (int i = m_iPosition + 1; i < m_tlUndoBuffer.Count; i--,i++)
                {
                    m_tlUndoBuffer[i].Dispose();
                    m_tlUndoBuffer.RemoveAt(i);
                }

                System.GC.Collect();
            }

            // A limit of 0 or less lets the history grow without bound.
            if (m_iMaxUndo > 0)
            {
                if (m_tlUndoBuffer.Count > m_iMaxUndo)
                {
                    // The count grows by at most one per call and is trimmed each time, so
                    // dropping the oldest once is enough. The cursor shifts down to keep pointing
                    // at the same state. Example: limit 20 with 21 states moves cursor 20 to 19.
                    m_tlUndoBuffer[0].Dispose();
                    m_tlUndoBuffer.RemoveAt(0);
                    m_iPosition--;
                }
            }

            LockUndo = false;
        }

        /// <summary>
        /// 判斷目前 Undo buffer 是否落在最後一次 Undo 狀態(註:沒有進行Undo但是在第一筆資料)
        /// </summary>
        /// <returns>傳回是否落在最後一次狀態，true 是，false 否</returns>
        public bool IsLastUndoPosition()
        {
            // Returns true only when the cursor is on the first state and no state has ever been
            // overwritten in this object.
            if (m_bOverwritten)
            {
                return false;
            }
            else if(m_iPosition == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 取得先前一個步驟的Image
        /// </summary>
        /// <returns>若取得Urdo緩衝區，註:如果進入第一個步驟(state 0)時，以及已經lock Undo時回傳 null</returns>
        public Image GetUndo()
        {
            Image tImage = null;
            bool bDoUndo = true;

            if (LockUndo)
            {
                return null;
            }

            LockUndo = true;

            // At index 0 there is nothing older, so the call returns null and leaves the cursor
            // where it is.
            if (m_tlUndoBuffer.Count == 0 || m_iPosition == 0)
            {
                bDoUndo = false;
            }

            if(bDoUndo)
            {
                m_iPosition--;

                // Keeps the cursor from going below -1: it is pinned at -1 and null is returned.
                if (m_iPosition <= CPCU_POS_START)
                {
                    m_iPosition = CPCU_POS_START;
                    bDoUndo = false;
                }
            }

            if (bDoUndo)
            {
                if (m_iPosition > m_tlUndoBuffer.Count - 1)
                {
                    m_iPosition = m_tlUndoBuffer.Count - 1;
                }

                // Example: three states with the cursor on 2 return the state at 1, then 0, then
                // null. The result is a new Bitmap owned by the caller, and the stored entry keeps
                // its data.
                tImage = m_tlUndoBuffer[m_iPosition].GetUndoImage(m_tlUndoBuffer[m_iPosition].IsCompressed);
            }

            LockUndo = false;

            return tImage;
        }

        /// <summary>
        /// 取得先前一個步驟再前進到下一個步驟的Image，若已經 Unlock Undo時回傳 null
        /// </summary>
        /// <returns>若取得Redo緩衝區，註:如果執行Redo的步驟已經還原到原來所儲存的最後一個步驟時，傳回空值</returns>
        public Image GetRedo()
        {
            Image tImage = null;
            bool bDoRedo = true;

            if (LockUndo)
            {
                return null;
            }

            LockUndo = true;

            if (m_tlUndoBuffer.Count == 0)
            {
                bDoRedo = false;
            }

            if(bDoRedo)
            {
                m_iPosition++;

                // Stepping past the last state pins the cursor back on it and returns null.
                // Example: three states, cursor 2, becomes 3, is reset to 2 and yields null.
                if (m_iPosition > m_tlUndoBuffer.Count - 1)
                {
                    m_iPosition = m_tlUndoBuffer.Count - 1;
                    bDoRedo = false;
                }
            }

            if (bDoRedo)
            {
                if (m_iPosition > m_tlUndoBuffer.Count - 1)
                {
                    m_iPosition = m_tlUndoBuffer.Count - 1;
                }

                // Returns a new copy, so the caller may dispose it without changing the history.
                tImage = m_tlUndoBuffer[m_iPosition].GetUndoImage(m_tlUndoBuffer[m_iPosition].IsCompressed);
            }

            LockUndo = false;

            return tImage;
        }

        /// <summary>
        /// Undo緩衝區
        /// </summary>
        /// <remarks>若設定為壓縮模式，會減少記憶體佔用量，但會增加運算量</remarks>
        public class ClassPictureUndoEntry
        {
            /* Enum */

            public enum RegionType
            {
                All,
                Rectange,
            }

            /* 屬性 */
            /// <summary>
            /// 取得或設定用來記錄壓縮模式的Undo圖片
            /// </summary>
            public MemoryStream UndoStream { get; set; }

            /// <summary>
            /// 取得或設定用來記錄非壓縮模式的Undo圖片
            /// </summary>
            public Bitmap UndoBitmap { get; set; }

            /// <summary>
            /// 取得或設定該Undo緩衝區是否為壓縮
            /// </summary>
            public bool IsCompressed { get; set; }

            /// <summary>
            /// 取得或設定該Undo緩衝區儲存區域類型
            /// </summary>
            public RegionType UndoType { get; set; }

            /// <summary>
            /// 取得或設定該Undo緩衝區儲存的矩形區域
            /// </summary>
            public Rectangle UndoRectangle { get; set; }

            /* 結構 / 解構方法 */

            /// <summary>
            /// 初始化類別
            /// </summary>
            public ClassPictureUndoEntry()
            {
                InitClassPictureUndoEntry();
            }

            /// <summary>
            /// 初始化類別
            /// </summary>
            /// <param name="tUndoBitmap">Undo資料</param>
            /// <param name="bCompressed">是否壓縮</param>
            public ClassPictureUndoEntry(Bitmap tUndoBitmap, bool bCompressed)
            {
                SetUndoImage(tUndoBitmap, bCompressed);
            }

            /// <summary>
            /// 釋放目前的 Undo Image Data
            /// </summary>
            public void Dispose()
            {
                // Releases whichever form is held and nulls it, so a second call, or a call before
                // anything is stored, does nothing.
                if (UndoStream != null)
                {
                    UndoStream.Dispose();
                    UndoStream = null;
                }

                if (UndoBitmap != null)
                {
                    UndoBitmap.Dispose();
                    UndoBitmap = null;
                }
            }

            /// <summary>
            /// 初始化Undo緩衝區
            /// </summary>
            public void InitClassPictureUndoEntry()
            {
                UndoStream = null;
                UndoBitmap = null;
                IsCompressed = false;
                UndoType = RegionType.All;
                UndoRectangle = new Rectangle();
            }

            /// <summary>
            /// 設定Undo緩衝區
            /// </summary>
            /// <param name="tUndoBitmap">Bitmap 緩衝區</param>
            /// <param name="bCompressed">是否壓縮</param>
            public void SetUndoImage(Bitmap tUndoBitmap, bool bCompressed)
            {
                // Releases this entry's earlier data first, which lets AddUndo reuse an entry in
                // place.
                Dispose();

                if (bCompressed)
                {
                    UndoStream = new MemoryStream();
                    // PNG is lossless, so decoding later gives back the same pixels while the
                    // entry holds only the encoded bytes.
                    tUndoBitmap.Save(UndoStream, ImageFormat.Png);
                    tUndoBitmap.Dispose();
                }
                else
                {
                    // Takes the bitmap itself, not a copy. The entry disposes it later, so the
                    // caller must not dispose it.
                    UndoBitmap = tUndoBitmap;
                }

                IsCompressed = bCompressed;
            }

            /// <summary>
            /// 取得執行Undo後的影像
            /// </summary>
            /// <param name="bCompressed">是否為壓縮圖片模式</param>
            /// <returns>傳回執行Undo後的影像</returns>
            public Bitmap GetUndoImage(bool bCompressed)
            {
                // Both branches build a new Bitmap, decoded from the PNG stream or copied from the
                // stored bitmap, so nothing the caller does to the result reaches the stored data.
                Bitmap tUndoBitmap = null;

                if (bCompressed)
                {
                    UndoStream.Position = 0;
                    tUndoBitmap = new Bitmap(UndoStream);
                }

                else
                {
                    tUndoBitmap = new Bitmap(UndoBitmap);

                }
                return tUndoBitmap;

            }
        }
    }
}
