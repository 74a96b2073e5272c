/*
 * Turns mouse gestures on a zoomable picture box into edits of the inherited image. Each tool
 * keeps its gesture in picture-box (zoomed) coordinates for the on-screen preview and converts to
 * unzoomed image coordinates only when committing. The host wires MouseDown_Event,
 * MouseMove_Event, MouseUp_Event, DoubleClick_Event and Paint_Event to the box; each one
 * dispatches on EditProcessingState, which SetToolType derives from EditToolType after clearing
 * all gesture state. Shapes and freehand strokes are drawn to the image on release. Text, pasted
 * images and shape selections become movable objects: their corners live in m_tObjectCoords, they
 * are dragged by hit-testing and mouse deltas, and the Zoom*Movable methods rescale them when the
 * zoom changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PicViewer
{
    /// <summary>
    /// Extends the effect layer with interactive editing. The drawing primitives, the colours, pens
    /// and brushes, the image m_tImage and the flood fill it calls are inherited members.
    /// </summary>
    public class ClassPictureEdit : ClassPictureEffect
    {
        /// <summary>
        /// Colours of the two selection pens. InitSelectionBrushes reads them, so a change takes
        /// effect only on its next call.
        /// </summary>
        public static Color CPCED_SELECTION_COLORA = Color.Black;
        public static Color CPCED_SELECTION_COLORB = Color.White;


        /// <summary>
        /// Delegates
        /// </summary>
        public delegate void PictureEditDelegate();


        #region Constants
        /// <summary>
        /// Enums
        /// </summary>
        public enum ProcessingState
        {
            /// <summary>
            /// Chosen by SetToolType from the tool type. Every mouse and paint event dispatches on
            /// this value, and None makes each handler return at once.
            /// </summary>
            None = 0,
            Drawing,
            Selection,
            ColorSelect,
            FloodFill,
            TextOut,
            PastedImage,

        }
        public enum ToolType
        {
            /// <summary>
            /// None is -1, so Line, the first real tool, takes the value 0. IsToolTypeDrawable and
            /// IsToolTypeSelection split the remaining tools into families, and FloodFill counts as
            /// drawable.
            /// </summary>
            None = -1,
            Line,
            Arrow,
            Ellipse,
            Rectangle,
            RoundRectangle,
            Polygon,
            Star,
            SpeechBubble,
            Heart,
            FreeHand,
            FreeHandFilled,
            FloodFill,
            TextOut,
            ColorSelect,
            SelectionRectangle,
            SelectionRoundRectangle,
            SelectionEllipse,
            SelectionPolygon,
            SelectionStar,
            SelectionHeart,
            SelectionFreeHand,
            PastedImage,
        }
        public enum MouseState
        {
            /// <summary>
            /// Records the last button event. Any button other than the left one is stored as a
            /// Right value, and most handlers act only on the Left values.
            /// </summary>
            None = 0,
            MouseUpLeft,
            MouseUpRight,
            MouseDownLeft,
            MouseDownRight,
        }
        public enum MovableState
        {
            /// <summary>
            /// None means no movable object exists. MovePossible means one exists and the button is
            /// up, so hovering hit-tests it. IsMoving means a left press landed on it, so mouse
            /// moves now shift or resize it.
            /// </summary>
            None = 0,
            MovePossible,
            IsMoving,
        }
        public enum MousePosition
        {
            /// <summary>
            /// Hit-test result of GetMousePosition. Each edge and corner value selects which corner
            /// coordinates MoveMouseCoords shifts, and each one maps to its own resize cursor.
            /// </summary>
            None = 0,
            Outside,
            Inside,
            Left,
            Top,
            Right,
            Bottom,
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
        }
        #endregion


        #region Constants
        /// <summary>
        /// Default width of both selection pens, used when InitSelectionBrushes gets no argument.
        /// </summary>
        public const int CPCED_SELECTION_WIDTH = 2; // in pixel
        /// <summary>
        /// Half-size of the grab zone around an edge or corner. A point up to 2 pixels to either
        /// side of an edge counts as that edge.
        /// </summary>
        public const int CPCED_POINT_TOLERANCE = 2; // in pixel
        /// <summary>
        /// Start corner of new text and pasted images. Scroll offsets are added to it, and the
        /// result is then upscaled by the zoom factor.
        /// </summary>
        public static int CPCED_INITIAL_POSTIONX = 10; // in pixel
        public static int CPCED_INITIAL_POSTIONY = 10; // in pixel
        /// <summary>
        /// Default for EditDrawObjectRectangle, which frames movable text and pasted images with
        /// the selection pens.
        /// </summary>
        public static bool CPCED_OBJECT_RECTANGLE = true;
        #endregion


        #region Constance inner class 'MouseCoords'
        /// <summary>
        /// Three points of one gesture or object, in picture-box coordinates. During a gesture,
        /// MouseDown is the press point, MouseUp the last processed move point and MouseCurrent the
        /// newest point. For a movable object, MouseDown and MouseUp are its opposite corners.
        /// </summary>
        public class MouseCoords
        {
            public ClassPicture.PointCoord MouseDown;
            public ClassPicture.PointCoord MouseUp;
            public ClassPicture.PointCoord MouseCurrent;

            public MouseCoords()
            {
                MouseDown = new ClassPicture.PointCoord();
                MouseUp = new ClassPicture.PointCoord();
                MouseCurrent = new ClassPicture.PointCoord();
            }
            public void Clear()
            {
                MouseDown.Clear();
                MouseUp.Clear();
                MouseCurrent.Clear();
                return;
            }
            /// <summary>
            /// Copies the values into this instance's own point objects through PointCoord.Assign.
            /// The fields are never replaced, so the two MouseCoords instances never share a point
            /// object.
            /// </summary>
            public void Assign(MouseCoords m)
            {
                MouseDown.Assign(m.MouseDown);
                MouseUp.Assign(m.MouseUp);
                MouseCurrent.Assign(m.MouseCurrent);
                return;
            }
            /// <summary>
            /// Orders each axis on its own so that MouseDown becomes the top-left and MouseUp the
            /// bottom-right corner. For example, Down (50,10) and Up (20,40) become Down (20,10)
            /// and Up (50,40). Dragging up or left, and edge drags that cross the opposite edge,
            /// both rely on this.
            /// </summary>
            public void CheckForSwapping()
            {
                int iTemp;

                if (MouseDown.X > MouseUp.X)
                {
                    iTemp = MouseDown.X;
                    MouseDown.X = MouseUp.X;
                    MouseUp.X = iTemp;
                }
                if (MouseDown.Y > MouseUp.Y)
                {
                    iTemp = MouseDown.Y;
                    MouseDown.Y = MouseUp.Y;
                    MouseUp.Y = iTemp;
                }
                return;
            }
        }
        #endregion
        #region Constance inner class 'FreehandPath'
        /// <summary>
        /// Holds a freehand stroke twice: as zoomed points for the on-screen preview and as
        /// unzoomed points for committing to the image. The two lists stay index-aligned. Each
        /// added segment appends one point pair to both lists, and the GraphicsPath objects are
        /// rebuilt from the lists on demand.
        /// </summary>
        public class FreehandPath
        {
            public const int FHP_PENWIDHT_DEF = 1; 
            /// <summary>
            /// The thinning distance is the pen width divided by 4. Thinning only rescans the
            /// newest 50 points, so each added segment costs a bounded amount of work.
            /// </summary>
            public const int FHP_PENWIDHT_DIVIDER = 4;
            public const int FHP_POINTS_TO_CALCULATE = 50; 

            /// <summary>
            /// Both lists always hold the same count, so index i in one matches index i in the
            /// other.
            /// </summary>
            List<Point> m_tlPoints = null;
            List<Point> m_tlPointsUnZoomed = null;
            GraphicsPath m_tPath = null;
            GraphicsPath m_tPathUnZoomed = null;
            /// <summary>
            /// Recalculate drops a point that lies closer than this to its predecessor on both
            /// axes. A value of zero turns thinning off.
            /// </summary>
            int m_iMinWidht = 0;
            int m_iPenWidth = FHP_PENWIDHT_DEF;
            /// <summary>
            /// Set whenever the point list changes, so that GetPath rebuilds the zoomed path only
            /// when it is out of date.
            /// </summary>
            bool m_bPathIsDirty = false;

            public int PenWidth
            {
                // This is integer division. Pen widths 1 to 3 give a threshold of 0, so no points
                // are dropped; a width of 8 gives 2.
                set { m_iPenWidth = value; m_iMinWidht = value / FHP_PENWIDHT_DIVIDER; }
                get { return m_iPenWidth; }
            }

            public FreehandPath()
            {
                m_tPath = new GraphicsPath();
                m_tPathUnZoomed = new GraphicsPath();
                m_tlPoints = new List<Point>();
                m_tlPointsUnZoomed = new List<Point>();
                this.PenWidth = FHP_PENWIDHT_DEF;
                m_bPathIsDirty = false;
                return;
            }
            /// <summary>
            /// Empties the points and paths but keeps the objects for reuse. After Dispose, m_tPath
            /// is null and this call returns at once.
            /// </summary>
            public void Clear()
            {
                if (m_tPath == null) return;
                m_tPath.Reset();
                m_tPathUnZoomed.Reset();
                m_tlPoints.Clear();
                m_tlPointsUnZoomed.Clear();
                m_bPathIsDirty = false;
                return;
            }
            /// <summary>
            /// Appends the segment's start and end as two points to each list. The first and second
            /// arguments become the start point's X and Y. Consecutive segments therefore leave a
            /// duplicated joint point, which Recalculate can thin out when the threshold is above
            /// zero.
            /// </summary>
            public void AddLine(int iTop, int iLeft, int iRight, int iBottom, int iTopUnZoomed, int iLeftUnZoomed, int iRightUnZoomed, int iBottomUnZoomed)
            {
                m_tlPoints.Add(new Point(iTop, iLeft));
                m_tlPoints.Add(new Point(iRight, iBottom));
                m_tlPointsUnZoomed.Add(new Point(iTopUnZoomed, iLeftUnZoomed));
                m_tlPointsUnZoomed.Add(new Point(iRightUnZoomed, iBottomUnZoomed));
                this.Recalculate();
                m_bPathIsDirty = true;
                return;
            }
            /// <summary>
            /// Rebuilds both paths from the current points before closing them, so that the closing
            /// line runs from the last point back to the first.
            /// </summary>
            public void CloseFigure()
            {
                this.BuildPath(); m_tPath.CloseFigure();
                this.BuildPathUnZoomed(); m_tPathUnZoomed.CloseFigure();
                return;
            }
            /// <summary>
            /// Drops point i when it lies within m_iMinWidht of point i-1 on both axes. It removes
            /// the point from both lists at the same index to keep them aligned, then steps i back
            /// so the next point is compared with the same predecessor. The loop stops before the
            /// last point, so the newest endpoint always survives. Example with threshold 2: of
            /// (10,10), (11,11), (14,12), the point (11,11) is dropped because both differences are
            /// 1.
            /// </summary>
            protected void Recalculate()
            {
                int iStart = 1;

                if (m_tlPoints.Count > FHP_POINTS_TO_CALCULATE)
                {
                    iStart = m_tlPoints.Count - FHP_POINTS_TO_CALCULATE;
                }
                for (int i = iStart; i < m_tlPoints.Count - 1; i++)
                {
                    if (Math.Abs(m_tlPoints[i - 1].X - m_tlPoints[i].X) < m_iMinWidht)
                    {
                        if (Math.Abs(m_tlPoints[i - 1].Y - m_tlPoints[i].Y) < m_iMinWidht)
                        {
                            m_tlPoints.RemoveAt(i);
                            m_tlPointsUnZoomed.RemoveAt(i);
                            i--;
                            m_bPathIsDirty = true;
                        }
                    }
                }
                return;
            }
            /// <summary>
            /// Returns the path instance kept here, rebuilding it only when dirty; later calls hand
            /// out the same object.
            /// </summary>
            public GraphicsPath GetPath()
            {
                if (m_bPathIsDirty) this.BuildPath();
                return m_tPath;
            }
            /// <summary>
            /// Joins consecutive points with straight lines, so fewer than two points give an empty
            /// path.
            /// </summary>
            protected void BuildPath()
            {
                m_tPath.Reset();
                for (int i = 0; i < m_tlPoints.Count - 1; i++)
                {
                    m_tPath.AddLine(m_tlPoints[i], m_tlPoints[i + 1]);
                }
                m_bPathIsDirty = false;
            }
            /// <summary>
            /// Always rebuilds the unzoomed path because it has no dirty flag, so every call costs
            /// a full rebuild.
            /// </summary>
            public GraphicsPath GetPathUnZoomed()
            {
                this.BuildPathUnZoomed();
                return m_tPathUnZoomed;
            }
            protected void BuildPathUnZoomed()
            {
                m_tPathUnZoomed.Reset();
                for (int i = 0; i < m_tlPointsUnZoomed.Count - 1; i++)
                {
                    m_tPathUnZoomed.AddLine(m_tlPointsUnZoomed[i], m_tlPointsUnZoomed[i + 1]);
                }
                return;
            }
            /// <summary>
            /// Counts the zoomed points. Callers use zero to detect that no segment has been added
            /// yet.
            /// </summary>
            public int GetPointCount()
            {
                return m_tlPoints.Count;
            }
            /// <summary>
            /// Clears and then disposes both paths and sets them to null, so a repeated call skips
            /// both blocks.
            /// </summary>
            public void Dispose()
            {
                if (m_tPath != null)
                {
                    this.Clear();
                    m_tPath.Dispose();
                    m_tPath = null;
                }
                if (m_tPathUnZoomed != null)
                {
                    this.Clear();
                    m_tPathUnZoomed.Dispose();
                    m_tPathUnZoomed = null;
                }
            }
        }
        #endregion
        


        #region Private properties and member
        /// <summary>
        /// Last button event seen. The paint handlers draw nothing while it is None, that is,
        /// before the first press after a reset.
        /// </summary>
        protected MouseState m_tMouseState = MouseState.None;
        /// <summary>
        /// Gesture points in picture-box coordinates, shared by every tool. MouseMove_Event
        /// refreshes MouseCurrent before dispatching and MouseUp afterwards, so the handlers see
        /// both the previous and the newest position.
        /// </summary>
        private MouseCoords m_tMouseCoords = null;
        /// <summary>
        /// Preview pen and fill for shapes, built by InitPreShapeBrushes from the colours and the X
        /// zoom factor. Committed shapes use the inherited ForegroundPen and BackgroundBrush
        /// instead.
        /// </summary>
        private Pen m_tPreShapePen = null;
        private Brush m_tPreShapeBrush = null;
        /// <summary>
        /// Stroke of the freehand drawing tools; it is cleared on each left press.
        /// </summary>
        protected FreehandPath m_tFreehandPath = null;
        
        /// <summary>
        /// Corners of the current movable object (selection, text or pasted image), in picture-box
        /// coordinates. It stays empty while no object exists.
        /// </summary>
        private MouseCoords m_tObjectCoords = null;
        protected MovableState m_tObjectMovableState = MovableState.None;
        /// <summary>
        /// Part of the object under the cursor. It is updated only while the button is up, so the
        /// zone grabbed at the press stays fixed for the whole drag.
        /// </summary>
        protected MousePosition m_tObjectMousePosition = MousePosition.None;

        /// <summary>
        /// The selection outline is drawn twice along the same line: first with the solid pen B,
        /// then with the dash-dot pen A on top.
        /// </summary>
        private Pen m_tSelectionPenA = null;
        private Pen m_tSelectionPenB = null;
        /// <summary>
        /// Stroke of the freehand selection, kept separate from the drawing stroke so that each
        /// tool family has its own.
        /// </summary>
        protected FreehandPath m_tSelectionFreehandPath = null;

        /// <summary>
        /// Font for the on-screen text preview, scaled from DrawingFont by ZoomTextOutMovable.
        /// Committing uses DrawingFont itself.
        /// </summary>
        protected Font m_tTextOutFontZoomed = null;
        protected string m_sTextOutValue = "";
        private Brush m_tTextOutBrush = null;

        /// <summary>
        /// Private copy of the pasted bitmap; ResetAllCoordinates disposes it.
        /// </summary>
        private Bitmap m_tPastedImageBitmap = null;
        /// <summary>
        /// Width and height of the pasted bitmap, in unzoomed image pixels.
        /// </summary>
        private ClassPicture.PointCoord m_tPastedImageSize = null;

        /// <summary>
        /// When set, TransferPreShapeToImage returns false without drawing. The text and
        /// pasted-image commits do not read it.
        /// </summary>
        protected bool m_bDoNotDrawToImage = false;
        #endregion Private properties and member



        #region Public properties
        /// <summary>
        /// Set through SetToolType, which also derives EditProcessingState and clears the gesture
        /// state.
        /// </summary>
        public ToolType EditToolType { get; protected set; }
        public ProcessingState EditProcessingState { get; protected set; }
        public PictureBox EditPictureBox { get; set; }
        /// <summary>
        /// Zoom of the picture box relative to the image. Factors of 1, zero or below leave
        /// coordinates unchanged in every conversion helper. Pen widths and stored lengths are
        /// scaled with the X factor only.
        /// </summary>
        public double EditZoomFactorX { get; set; }
        public double EditZoomFactorY { get; set; }
        /// <summary>
        /// Whether movable text and pasted images get a frame drawn with the selection pens.
        /// </summary>
        public bool EditDrawObjectRectangle { get; set; }
        /// <summary>
        /// When false, mouse-move points outside the box are clamped to its client area for
        /// non-selection tools. EditSelectionAllowOverlap does the same for the selection tools.
        /// </summary>
        public bool EditMouseCoordAllowOverlap { get; set; }
        public bool EditSelectionAllowOverlap { get; set; }
        #endregion Public properties


        #region Public delegates
        /// <summary>
        /// The before delegate runs just before a commit changes the image, the after delegate
        /// after it. Colour picking calls only the after delegate.
        /// </summary>
        public PictureEditDelegate EditBeforeDelegate = null;
        public PictureEditDelegate EditAfterDelegate = null;

        #endregion Public properties


        #region Constructor
        public ClassPictureEdit() : base()
        {
            InitClassPictureEdit();
            return;
        }
        #endregion Constructor


        #region Init & Dispose
        private void InitClassPictureEdit()
        {
            this.EditToolType = ToolType.None;
            this.EditProcessingState = ProcessingState.None;
            this.EditPictureBox = null;
            this.m_bDoNotDrawToImage = false;

            m_tMouseState = MouseState.None;
            m_tMouseCoords = new MouseCoords();
            m_tFreehandPath = new FreehandPath();

            m_tObjectCoords = new MouseCoords();
            m_tObjectMousePosition = MousePosition.None;
            m_tObjectMovableState = MovableState.None;

            m_tSelectionFreehandPath = new FreehandPath();
            // The selection pens depend on no colour state, so they are built once here. Call
            // InitSelectionBrushes again after changing the selection colours or width.
            this.InitSelectionBrushes(CPCED_SELECTION_WIDTH);

            m_sTextOutValue = "";

            m_tPastedImageBitmap = null;
            m_tPastedImageSize = new ClassPicture.PointCoord();

            this.EditZoomFactorX = 1;
            this.EditZoomFactorY = 1;
            this.EditBeforeDelegate = null;
            this.EditAfterDelegate = null;
            this.EditDrawObjectRectangle = CPCED_OBJECT_RECTANGLE;

            // Must come after the zoom factors and the freehand path are set up above, because it
            // reads EditZoomFactorX and writes the freehand path's pen width.
            this.InitPreShapeBrushes(false);
            this.EditMouseCoordAllowOverlap = true;
            this.EditSelectionAllowOverlap = true;
            return;
        }
        /// <summary>
        /// Releases the pens, brushes, pasted bitmap and both freehand paths, setting each to null
        /// so a repeated call skips them. With bDisposeBaseToo the base class is disposed as well;
        /// otherwise only CollectGarbage runs.
        /// </summary>
        public void DisposeEdit(bool bDisposeBaseToo)
        {
            if (m_tSelectionPenA != null)
            {
                m_tSelectionPenA.Dispose();
                m_tSelectionPenA = null;
            }
            if (m_tSelectionPenB != null)
            {
                m_tSelectionPenB.Dispose();
                m_tSelectionPenB = null;
            }
            if (m_tPreShapeBrush != null)
            {
                m_tPreShapeBrush.Dispose();
                m_tPreShapeBrush = null;
            }
            if (m_tPreShapePen != null)
            {
                m_tPreShapePen.Dispose();
                m_tPreShapePen = null;
            }
            if (m_tTextOutBrush != null)
            {
                m_tTextOutBrush.Dispose();
                m_tTextOutBrush = null;
            }
            if (m_tTextOutFontZoomed != null)
            {
                m_tTextOutFontZoomed.Dispose();
                m_tTextOutFontZoomed = null;
            }
            if (m_tPastedImageBitmap != null)
            {
                m_tPastedImageBitmap.Dispose();
                m_tPastedImageBitmap = null;
            }
            if (m_tFreehandPath != null)
            {
                m_tFreehandPath.Dispose();
                m_tFreehandPath = null;
            }
            if (m_tSelectionFreehandPath != null)
            {
                m_tSelectionFreehandPath.Dispose();
                m_tSelectionFreehandPath = null;
            }
            if (bDisposeBaseToo)
            {
                base.Dispose();
            }
            else
            {
                CollectGarbage();
            }
            return;
        }
        /// <summary>
        /// Returns every tool to its idle state. The gesture and object coordinates, both freehand
        /// strokes, the pasted bitmap and the text are dropped, the cursor goes back to an arrow
        /// and the preview pens are rebuilt. Every commit and every SetToolType call goes through
        /// here, so a movable object never survives a tool change.
        /// </summary>
        public void ResetAllCoordinates()
        {
            this.m_tMouseState = MouseState.None;
            m_tMouseCoords.Clear();
            m_tFreehandPath.Clear();

            // Selection
            this.m_tObjectMovableState = MovableState.None;
            this.m_tObjectMousePosition = MousePosition.None;
            m_tObjectCoords.Clear();
            m_tSelectionFreehandPath.Clear();

            // PastedImage
            if (this.m_tPastedImageBitmap != null) this.m_tPastedImageBitmap.Dispose();
            this.m_tPastedImageBitmap = null;
            this.m_tPastedImageSize.Clear();
            // Text out
            this.m_sTextOutValue = "";

            if (this.EditPictureBox != null)
            {
                this.EditPictureBox.Cursor = Cursors.Arrow;
                if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            }
            // Rebuilding here lets colour or zoom changes made since the last reset reach the next
            // preview.
            this.InitPreShapeBrushes(false);
            return;
        }
        #endregion Init & Dispose


        #region Settings
        /// <summary>
        /// Inits/resets all brushes. Must called after changing ForegroundColor or fill value
        /// or new zoom factor. Always called from ckass ClassPictureEdit instance.
        /// </summary>
        /// <param name="bMainBrushesToo">True, if even mailn brushes should renewed</param>
        public void InitPreShapeBrushes(bool bMainBrushesToo)
        {
            // Without DrawingUseAlpha every pen and brush is fully opaque (alpha 255); with it,
            // the stored foreground and background alpha values apply. Each old object is disposed
            // before it is replaced, so references obtained earlier stop being valid.
            if (bMainBrushesToo) this.InitBrushes();
            if (m_tPreShapePen != null) m_tPreShapePen.Dispose();
            if (!DrawingUseAlpha)
            {
                m_tPreShapePen = GetPenFromColor(ForegroundColor, EditZoomFactorX, 255);
            }
            else
            {
                m_tPreShapePen = GetPenFromColor(ForegroundColor, EditZoomFactorX, ForegroundColorAlpha);
            }
            // The freehand thinning threshold follows the preview pen. For example, a 12 pixel pen
            // drops points closer than 3 pixels on both axes.
            m_tFreehandPath.PenWidth = (int)m_tPreShapePen.Width;
            if (m_tPreShapeBrush != null) m_tPreShapeBrush.Dispose();
            if (!DrawingUseAlpha)
            {
                m_tPreShapeBrush = GetBrushFromColor(BackgroundColor, EditZoomFactorX, 255);
            }
            else
            {
                m_tPreShapeBrush = GetBrushFromColor(BackgroundColor, EditZoomFactorX, BackgroundColorAlpha);
            }
            // The text brush uses the foreground colour with the separate DrawingBrushTypeText
            // setting. It serves both the preview and the committed text.
            if (m_tTextOutBrush != null) m_tTextOutBrush.Dispose();
            if (!DrawingUseAlpha)
            {
                m_tTextOutBrush = GetBrushFromColor(ForegroundColor, DrawingBrushTypeText, EditZoomFactorX, 255);
            }
            else
            {
                m_tTextOutBrush = GetBrushFromColor(ForegroundColor, DrawingBrushTypeText, EditZoomFactorX, ForegroundColorAlpha);
            }
            CollectGarbage();
            return;
        }
        /// <summary>
        /// Rebuilds both selection pens: A as a dash-dot pen in CPCED_SELECTION_COLORA, B as a
        /// solid pen in CPCED_SELECTION_COLORB. The gaps in A let B show through, so the outline
        /// stays visible on both dark and light images.
        /// </summary>
        public void InitSelectionBrushes(int iWidth = CPCED_SELECTION_WIDTH)
        {
            if (m_tSelectionPenA != null) m_tSelectionPenA.Dispose();
            m_tSelectionPenA = new Pen(CPCED_SELECTION_COLORA, iWidth);
            m_tSelectionPenA.DashStyle = DashStyle.DashDot;
            if (m_tSelectionPenB != null) m_tSelectionPenB.Dispose();
            m_tSelectionPenB = new Pen(CPCED_SELECTION_COLORB, iWidth);
            return;
        }
        /// <summary>
        /// Clears all gesture and object state first, then maps the tool to its processing family.
        /// </summary>
        public void SetToolType(ToolType tType)
        {
            this.ResetAllCoordinates();
            this.EditToolType = tType;
            // FloodFill must be tested before IsToolTypeDrawable. That method also reports
            // FloodFill as drawable, so otherwise the tool would get the Drawing state and commit
            // on release instead of on press.
            if (this.EditToolType == ToolType.None)
            {
                this.EditProcessingState = ProcessingState.None;
            }
            else if (this.EditToolType == ToolType.FloodFill)
            {
                this.EditProcessingState = ProcessingState.FloodFill;
            }
            else if (this.EditToolType == ToolType.ColorSelect)
            {
                this.EditProcessingState = ProcessingState.ColorSelect;
            }
            else if (this.IsToolTypeDrawable(EditToolType))
            {
                this.EditProcessingState = ProcessingState.Drawing;
            }
            else if (this.IsToolTypeSelection(EditToolType))
            {
                this.EditProcessingState = ProcessingState.Selection;
            }
            else if (this.EditToolType == ToolType.TextOut)
            {
                this.EditProcessingState = ProcessingState.TextOut;
            }
            else if (this.EditToolType == ToolType.PastedImage)
            {
                this.EditProcessingState = ProcessingState.PastedImage;
            }
            return;
        }
        #endregion Settings


        #region Event handlers
        /// <summary>
        /// Press handler. It sets all three gesture points to the raw click location, records the
        /// button and hands over to the family handler. Unlike move points, the press location is
        /// not clamped to the client area.
        /// </summary>
        public void MouseDown_Event(object sender, MouseEventArgs e)
        {
            if (this.EditPictureBox == null) return;
            if (this.EditProcessingState == ProcessingState.None) return;
            m_tMouseCoords.MouseCurrent.Assign(e.Location);
            m_tMouseCoords.MouseUp.Assign(e.Location);
            m_tMouseCoords.MouseDown.Assign(e.Location);
            m_tMouseState = MouseState.MouseDownRight;
            // Any button other than the left one is recorded as a right press.
            if (e.Button == MouseButtons.Left) m_tMouseState = MouseState.MouseDownLeft;
            switch (EditProcessingState)
            {
                case ProcessingState.Selection:
                    this.MouseDown_Selection();
                    break;
                case ProcessingState.Drawing:
                    this.MouseDown_Drawing();
                    break;
                case ProcessingState.ColorSelect:
                    this.MouseDown_ColorSelect();
                    break;
                case ProcessingState.FloodFill:
                    this.MouseDown_FloodFill();
                    break;
                case ProcessingState.TextOut:
                    this.MouseDown_TextOut();
                    break;
                case ProcessingState.PastedImage:
                    this.MouseDown_PastedImage();
                    break;
            }
            return;
        }
        /// <summary>
        /// A left press outside a live selection discards it, so a new one can be drawn; a press on
        /// the selection or its edges starts a move or resize. Freehand selections cannot be moved,
        /// so every press starts a new one.
        /// </summary>
        protected void MouseDown_Selection()
        {
            if (m_tMouseState != MouseState.MouseDownLeft) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                if (m_tObjectMousePosition == MousePosition.Outside)
                {
                    this.RemoveObjectMovable();
                }
                else
                {
                    m_tObjectMovableState = MovableState.IsMoving;
                }
            }
            if (this.EditToolType == ToolType.SelectionFreeHand)
            {
                this.RemoveObjectMovable();
            }
            return;
        }
        /// <summary>
        /// Each left press starts a new freehand stroke. Other shapes need nothing here, because
        /// MouseDown already holds the click point.
        /// </summary>
        protected void MouseDown_Drawing()
        {
            if (m_tMouseState != MouseState.MouseDownLeft) return;
            if (this.EditToolType == ToolType.FreeHand || this.EditToolType == ToolType.FreeHandFilled)
            {
                m_tFreehandPath.Clear();
            }
            return;
        }
        /// <summary>
        /// A left press sets the foreground colour and any other button sets the background colour,
        /// from the image pixel under the cursor after unzooming. The main and preview brushes are
        /// rebuilt so the new colour is used at once. The image itself does not change, so only the
        /// after delegate runs.
        /// </summary>
        protected void MouseDown_ColorSelect()
        {
            if (m_tMouseState == MouseState.MouseDownLeft)
            {
                this.SetForegroundColorFromPoint(this.GetPointUnZoomed(m_tMouseCoords.MouseCurrent));
            }
            else
            {
                this.SetBackgroundColorFromPoint(this.GetPointUnZoomed(m_tMouseCoords.MouseCurrent));
            }
            this.InitPreShapeBrushes(true);
            if (this.EditAfterDelegate != null) this.EditAfterDelegate();
            return;
        }
        /// <summary>
        /// Flood fill commits on the press itself; TransferPreShapeToImage seeds the fill at the
        /// unzoomed press point.
        /// </summary>
        protected void MouseDown_FloodFill()
        {
            if (m_tMouseState != MouseState.MouseDownLeft) return;
            if (this.EditToolType == ToolType.FloodFill)
            {
                this.TransferPreShapeToImage();
            }
            return;
        }
        /// <summary>
        /// A left press outside live text commits it to the image; a press on the text starts a
        /// drag. With no live text, the press does nothing.
        /// </summary>
        protected void MouseDown_TextOut()
        {
            if (m_tMouseState != MouseState.MouseDownLeft) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                if (m_tObjectMousePosition == MousePosition.Outside)
                {
                    this.TransferTextOutToImage();
                    return;
                }
                else
                {
                    m_tObjectMovableState = MovableState.IsMoving;
                }
            }
            return;
        }
        /// <summary>
        /// Follows the text rules: a press outside commits the pasted image, a press inside starts
        /// a drag.
        /// </summary>
        protected void MouseDown_PastedImage()
        {
            if (m_tMouseState != MouseState.MouseDownLeft) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                if (m_tObjectMousePosition == MousePosition.Outside)
                {
                    this.TransferPastedImageToImage();
                    return;
                }
                else
                {
                    m_tObjectMovableState = MovableState.IsMoving;
                }
            }
            return;
        }

        /// <summary>
        /// Release handler. Unlike press and move, it tests EditToolType rather than the processing
        /// state. It does not touch the gesture points, so MouseUp keeps the last move position.
        /// </summary>
        public void MouseUp_Event(object sender, MouseEventArgs e)
        {
            if (this.EditPictureBox == null) return;
            if (this.EditToolType == ToolType.None) return;
            m_tMouseState = MouseState.MouseUpRight;
            if (e.Button == MouseButtons.Left) m_tMouseState = MouseState.MouseUpLeft;
            switch (EditProcessingState)
            {
                case ProcessingState.Selection:
                    this.MouseUp_Selection();
                    break;
                case ProcessingState.Drawing:
                    this.MouseUp_Drawing();
                    break;
                case ProcessingState.TextOut:
                    this.MouseUp_TextOut();
                    break;
                case ProcessingState.PastedImage:
                    this.MouseUp_PastedImage();
                    break;
            }
            return;
        }
        /// <summary>
        /// Ends a drag by returning a live selection to MovePossible. A freehand selection is
        /// closed into a figure; other shapes get their object corners reordered, because edge
        /// drags may have crossed them. The repaint then lets Paint_Selection turn a freshly drawn
        /// shape into a movable object.
        /// </summary>
        protected void MouseUp_Selection()
        {
            if (m_tMouseState != MouseState.MouseUpLeft) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                m_tObjectMovableState = MovableState.MovePossible;
            }
            if (this.EditToolType == ToolType.SelectionFreeHand)
            {
                m_tSelectionFreehandPath.CloseFigure();
            }
            else
            {
                m_tObjectCoords.CheckForSwapping();
            }
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return;
        }
        /// <summary>
        /// A release of any button commits the shape from MouseDown to the last move point.
        /// TransferPreShapeToImage refuses tools that are not drawable.
        /// </summary>
        protected void MouseUp_Drawing()
        {
            this.TransferPreShapeToImage();
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return;
        }
        /// <summary>
        /// Ends the drag. The text stays movable until a press outside it or a double-click commits
        /// it.
        /// </summary>
        protected void MouseUp_TextOut()
        {
            if (m_tMouseState != MouseState.MouseUpLeft) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                m_tObjectMovableState = MovableState.MovePossible;
            }
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return;
        }
        protected void MouseUp_PastedImage()
        {
            if (m_tMouseState != MouseState.MouseUpLeft) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                m_tObjectMovableState = MovableState.MovePossible;
            }
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return;
        }

        /// <summary>
        /// MouseCurrent gets the new, possibly clamped, point before dispatch, and MouseUp only
        /// afterwards. Handlers therefore compute movement as MouseCurrent minus MouseUp: a
        /// previous point of (100,50) and a new one of (104,47) give a shift of (4,-3). Shape
        /// previews painted later span from MouseDown to the latest point.
        /// </summary>
        public void MouseMove_Event(object sender, MouseEventArgs e)
        {
            if (this.EditPictureBox == null) return;
            if (this.EditProcessingState == ProcessingState.None) return;
            m_tMouseCoords.MouseCurrent.Assign(this.CheckAndCorrectMouseCoord(e.Location));
            switch (EditProcessingState)
            {
                case ProcessingState.Selection:
                    this.MouseMove_Selection();
                    break;
                case ProcessingState.Drawing:
                    this.MouseMove_Drawing();
                    break;
                case ProcessingState.TextOut:
                    this.MouseMove_TextOut();
                    break;
                case ProcessingState.PastedImage:
                    this.MouseMove_PastedImage();
                    break;
            }
            // Updated last, so the next move measures its shift from this point.
            m_tMouseCoords.MouseUp.Assign(this.CheckAndCorrectMouseCoord(e.Location));
            return;
        }
        /// <summary>
        /// While the left button is down, this extends the freehand selection and moves or resizes
        /// a grabbed object. While the button is up over a movable selection, it hit-tests the
        /// cursor against the object and shows the matching move or resize cursor.
        /// </summary>
        protected void MouseMove_Selection()
        {
            if (m_tMouseState == MouseState.MouseDownLeft)
            {
                if (this.EditToolType == ToolType.SelectionFreeHand)
                {
                    // The first segment runs from the press point to the previous move point. On
                    // the first move both are the press point, so AddGraphicsPathLine rejects the
                    // zero-length segment and the stroke starts on the second move.
                    if (m_tSelectionFreehandPath.GetPointCount() == 0)
                    {
                        this.AddGraphicsPathLine(ref m_tSelectionFreehandPath, m_tMouseCoords.MouseDown, m_tMouseCoords.MouseUp);
                    }
                    else
                    {
                        // Later segments join the previous move point to the new one.
                        this.AddGraphicsPathLine(ref m_tSelectionFreehandPath, m_tMouseCoords.MouseUp, m_tMouseCoords.MouseCurrent);
                    }
                }
                if (m_tObjectMovableState == MovableState.IsMoving)
                {
                    this.MoveMouseCoords(m_tMouseCoords, ref m_tObjectCoords, m_tObjectMousePosition);
                }
                if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            }
            // Hit-testing happens only with the button up, so the zone grabbed at the press is
            // kept while dragging.
            if ((m_tMouseState == MouseState.MouseUpLeft) && (m_tObjectMovableState == MovableState.MovePossible))
            {
                // Get position of mouse to moved rectangle
                m_tObjectMousePosition = GetMousePosition(m_tMouseCoords.MouseCurrent, this.GetRectangleFromCoordinates(m_tObjectCoords.MouseDown, m_tObjectCoords.MouseUp));
                this.EditPictureBox.Cursor = this.GetMousePositionCursor(m_tObjectMousePosition);
            }
            return;
        }
        /// <summary>
        /// Only left drags update the preview. Freehand strokes grow segment by segment, exactly
        /// like the freehand selection; other shapes just repaint from MouseDown to the latest
        /// point.
        /// </summary>
        protected void MouseMove_Drawing()
        {
            if (m_tMouseState != MouseState.MouseDownLeft) return;
            if (this.EditToolType == ToolType.FreeHand || this.EditToolType == ToolType.FreeHandFilled)
            {
                if (m_tFreehandPath.GetPointCount() == 0)
                {
                    this.AddGraphicsPathLine(ref m_tFreehandPath, m_tMouseCoords.MouseDown, m_tMouseCoords.MouseUp);
                }
                else
                {
                    this.AddGraphicsPathLine(ref m_tFreehandPath, m_tMouseCoords.MouseUp, m_tMouseCoords.MouseCurrent);
                }
            }
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return;
        }
        /// <summary>
        /// Text can be moved but not resized. MoveMouseCoords is called with bAllowExtend false, so
        /// it ignores every zone except Inside, and the cursor is limited to the move cursor to
        /// match.
        /// </summary>
        protected void MouseMove_TextOut()
        {
            if (m_tMouseState == MouseState.MouseDownLeft)
            {
                if (m_tObjectMovableState == MovableState.IsMoving)
                {
                    this.MoveMouseCoords(m_tMouseCoords, ref m_tObjectCoords, m_tObjectMousePosition, false);
                }
                if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            }
            if ((m_tMouseState == MouseState.MouseUpLeft) && (m_tObjectMovableState == MovableState.MovePossible))
            {
                // Get position of mouse to moved rectangle
                m_tObjectMousePosition = GetMousePosition(m_tMouseCoords.MouseCurrent, this.GetRectangleFromCoordinates(m_tObjectCoords.MouseDown, m_tObjectCoords.MouseUp));
                this.EditPictureBox.Cursor = this.GetMousePositionCursor(m_tObjectMousePosition, true);
            }
            return;
        }
        /// <summary>
        /// Pasted images follow the text rules: they can be moved but not resized.
        /// </summary>
        protected void MouseMove_PastedImage()
        {
            if (m_tMouseState == MouseState.MouseDownLeft)
            {
                if (m_tObjectMovableState == MovableState.IsMoving)
                {
                    this.MoveMouseCoords(m_tMouseCoords, ref m_tObjectCoords, m_tObjectMousePosition, false);
                }
                if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            }
            if ((m_tMouseState == MouseState.MouseUpLeft) && (m_tObjectMovableState == MovableState.MovePossible))
            {
                // Get position of mouse to moved rectangle
                m_tObjectMousePosition = GetMousePosition(m_tMouseCoords.MouseCurrent, this.GetRectangleFromCoordinates(m_tObjectCoords.MouseDown, m_tObjectCoords.MouseUp));
                this.EditPictureBox.Cursor = this.GetMousePositionCursor(m_tObjectMousePosition, true);
            }
            return;
        }

        /// <summary>
        /// A double-click commits movable text or a pasted image; the other families ignore it.
        /// </summary>
        public void DoubleClick_Event(object sender, EventArgs e)
        {
            if (this.EditPictureBox == null)
            {
                return;
            }
            if (this.EditProcessingState == ProcessingState.None)
            {
                return;
            }
            switch (EditProcessingState)
            {
                case ProcessingState.TextOut:
                    this.DoubleClick_TextOut();
                    break;
                case ProcessingState.PastedImage:
                    this.DoubleClick_PastedImage();
                    break;
            }
            return;
        }
        protected void DoubleClick_TextOut()
        {
            this.TransferTextOutToImage();
            return;
        }
        protected void DoubleClick_PastedImage()
        {
            this.TransferPastedImageToImage();
            return;
        }
        /// <summary>
        /// Draws the current preview or movable object over the picture box's own image. Colour
        /// picking and flood fill have nothing to show.
        /// </summary>
        public void Paint_Event(object sender, PaintEventArgs e)
        {
            if (this.EditPictureBox == null)
            {
                return;
            }
            if (this.EditProcessingState == ProcessingState.None)
            {
                return;
            }
            switch (EditProcessingState)
            {
                case ProcessingState.Selection:
                    Paint_Selection(e.Graphics);
                    break;
                case ProcessingState.Drawing:
                    Paint_Drawing(e.Graphics);
                    break;
                case ProcessingState.TextOut:
                    Paint_TextOut(e.Graphics);
                    break;
                case ProcessingState.PastedImage:
                    Paint_PastedImage(e.Graphics);
                    break;
            }
            return;
        }
        /// <summary>
        /// A live movable selection is drawn from its object corners. Otherwise the shape still
        /// being dragged is drawn from the gesture points, and CheckSelectionMovable then decides
        /// whether it becomes movable.
        /// </summary>
        protected void Paint_Selection(Graphics tGraphics)
        {
            if (m_tMouseState == MouseState.None) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                this.DrawSelection(this.EditToolType, tGraphics, m_tObjectCoords.MouseDown, m_tObjectCoords.MouseUp, m_tSelectionFreehandPath.GetPath());
            }
            else
            {
                this.DrawSelection(this.EditToolType, tGraphics, m_tMouseCoords.MouseDown, m_tMouseCoords.MouseUp, m_tSelectionFreehandPath.GetPath());
                // Runs on every paint of a fresh selection. While the button is down it leaves the
                // state at None; after a left release it makes the shape movable.
                this.CheckSelectionMovable();
            }
        }
        /// <summary>
        /// The freehand path is passed for every tool, but DrawPreShape uses it only for the two
        /// freehand tools.
        /// </summary>
        protected void Paint_Drawing(Graphics tGraphics)
        {
            if (m_tMouseState == MouseState.None) return;
            this.DrawPreShape(this.EditToolType, tGraphics, m_tMouseCoords.MouseDown, m_tMouseCoords.MouseUp, m_tFreehandPath.GetPath());
        }
        /// <summary>
        /// Once the text is movable (ZoomTextOutMovable always makes it so), it is drawn at the
        /// object corner; otherwise it is drawn at the press point.
        /// </summary>
        protected void Paint_TextOut(Graphics tGraphics)
        {
            if (m_tMouseState == MouseState.None) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                this.DrawTextOut(tGraphics, m_tObjectCoords.MouseDown);
            }
            else
            {
                this.DrawTextOut(tGraphics, m_tMouseCoords.MouseDown);
            }
            return;
        }
        protected void Paint_PastedImage(Graphics tGraphics)
        {
            if (m_tMouseState == MouseState.None) return;
            if (m_tObjectMovableState != MovableState.None)
            {
                this.DrawPastedImage(tGraphics, m_tObjectCoords.MouseDown);
            }
            else
            {
                this.DrawPastedImage(tGraphics, m_tMouseCoords.MouseDown);
            }
            return;
        }
        #endregion Event handlers


        #region Draw pre- and temporary shape to picturebox
        /// <summary>
        /// Draws the PreShape defined by its type to a picturebox which is set in the
        /// member EditPictureBox.
        /// </summary>
        /// <param name="tToolType">Tool type to draw</param>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <param name="tTopLeft">Top left point of shape</param>
        /// <param name="tBottomRight">Bottom right point of shape</param>
        /// <param name="tPath">Gaphics path for freehand</param>
        public bool DrawPreShape(ToolType tToolType, Graphics tGraphics,  
            ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight, GraphicsPath tPath)
        {
            // Shadows are previewed only when both zoom factors are 1. At any other zoom the
            // preview skips them, but the committed shape still gets them.
            bool bUseShadow = this.DrawingUseShadow;

            // Input checking
            if (!IsToolTypeDrawable(tToolType)) return false;
            // Returns false without drawing when either corner was never set. A true result does
            // not mean something was drawn, because flood fill has no preview case.
            if (tTopLeft.IsEmpty) return false;
            if (tBottomRight.IsEmpty) return false;
            if (bUseShadow)
            {
                if ((this.EditZoomFactorX != 1) || (this.EditZoomFactorY != 1)) bUseShadow = false;
            }
            
            // Use picture box drawing functions
            switch (tToolType)
            {
                case ToolType.Line:
                    this.DrawLine(tGraphics, tTopLeft, tBottomRight, m_tPreShapePen, bUseShadow);
                    break;
                case ToolType.Arrow:
                    // The arrow length, the round-rectangle dimension and the speech-bubble length
                    // are stored in image pixels and upscaled with the X factor, so the preview
                    // matches the committed size. Polygon counts, angles and the star divisor need
                    // no scaling.
                    this.DrawArrow(tGraphics, tTopLeft, tBottomRight,
                        this.DrawingArrowAngle, this.GetValueUpScaledAsIntX(this.DrawingArrowLength), this.DrawingArrowType,
                        m_tPreShapePen, m_tPreShapeBrush, bUseShadow);
                    break;
                case ToolType.Ellipse:
                    this.DrawEllipse(tGraphics, tTopLeft, tBottomRight, m_tPreShapePen, m_tPreShapeBrush, bUseShadow);
                    break;
                case ToolType.Rectangle:
                    this.DrawRectangle(tGraphics, tTopLeft, tBottomRight, m_tPreShapePen, m_tPreShapeBrush, bUseShadow);
                    break;
                case ToolType.RoundRectangle:
                    this.DrawRoundRectangle(tGraphics, tTopLeft, tBottomRight, m_tPreShapePen,
                        this.GetValueUpScaledAsIntX(this.DrawingRoundRectDimension),
                        m_tPreShapeBrush, bUseShadow);
                    break;
                case ToolType.Polygon:
                    this.DrawPolygon(tGraphics, tTopLeft, tBottomRight, DrawingPolygonCount, DrawingPolygonAngle,
                        m_tPreShapePen, m_tPreShapeBrush, bUseShadow);
                    break;
                case ToolType.Star:
                    this.DrawStar(tGraphics, tTopLeft, tBottomRight, 
                        DrawingPolygonCount, DrawingPolygonAngle, DrawingStarDivisor,
                        m_tPreShapePen, m_tPreShapeBrush, bUseShadow);
                    break;
                case ToolType.SpeechBubble:
                    this.DrawSpeechBubble(tGraphics, tTopLeft, tBottomRight,
                        this.DrawingSpeechBubbleAngle, this.GetValueUpScaledAsIntX(this.DrawingSpeechBubbleLength), this.DrawingSpeechBubbleType,
                        m_tPreShapePen, m_tPreShapeBrush, bUseShadow);
                    break;
                case ToolType.Heart:
                    this.DrawHeart(tGraphics, tTopLeft, tBottomRight, m_tPreShapePen, m_tPreShapeBrush, bUseShadow);
                    break;
                case ToolType.FreeHand:
                case ToolType.FreeHandFilled:
                    // The preview of both freehand tools is just the zoomed stroke line, with no
                    // fill and no shadow. FreeHandFilled is filled only when it is committed.
                    this.DrawPath(tGraphics, tPath, m_tPreShapePen, null, false);
                    break;
            }
            return true;
        }

        /// <summary>
        /// If point lies ouside of ClientArea, they were truncated to outer border if
        /// overlap is not permitted, otherwise the point is returned unchanged
        /// </summary>
        private Point CheckAndCorrectMouseCoord(Point tMousePoint)
        {
            // Selection tools obey EditSelectionAllowOverlap and all other tools obey
            // EditMouseCoordAllowOverlap. Both default to true, so no clamping happens unless the
            // host clears them.
            if ( (this.EditMouseCoordAllowOverlap && this.EditProcessingState != ProcessingState.Selection)
               || (this.EditSelectionAllowOverlap && this.EditProcessingState == ProcessingState.Selection))
            {
                return tMousePoint;
            }
            if (this.EditPictureBox.ClientRectangle.Contains(tMousePoint))
            {
                return tMousePoint;
            }
            // Clamps each axis to the client rectangle. In a 400 by 300 box starting at (0,0), the
            // point (-5,320) becomes (0,300).
            Point tReturn = tMousePoint;
            if (tReturn.X < this.EditPictureBox.ClientRectangle.Left) tReturn.X = this.EditPictureBox.ClientRectangle.Left;
            if (tReturn.X > this.EditPictureBox.ClientRectangle.Right) tReturn.X = this.EditPictureBox.ClientRectangle.Right;
            if (tReturn.Y < this.EditPictureBox.ClientRectangle.Top) tReturn.Y = this.EditPictureBox.ClientRectangle.Top;
            if (tReturn.Y > this.EditPictureBox.ClientRectangle.Bottom) tReturn.Y = this.EditPictureBox.ClientRectangle.Bottom;
            return tReturn;
        }

        /// <summary>
        /// Draws the unzoomed PreShape instance to the target image at the unzoomed coordinates.
        /// Afterwards, the data shouldreset.
        /// </summary>
        /// <returns>True, if operation succeeds</returns>
        public bool TransferPreShapeToImage()
        {
            Graphics tGraphics;
            ClassPicture.PointCoord tTopLeft;
            ClassPicture.PointCoord tBottomRight;

            // Commits the current shape to the image in unzoomed coordinates, using the main pen
            // and brush and the unscaled lengths, then clears the gesture so the preview
            // disappears. The before delegate runs after validation but before any drawing. Any
            // exception returns false and skips the after delegate.
            try
            {
                // With no valid image, or with drawing blocked, it returns before the before
                // delegate and leaves the gesture in place, so the preview stays on screen.
                if (!this.ImageIsValid() || this.m_bDoNotDrawToImage)
                {
                    return false;
                }
                if (!IsToolTypeDrawable(this.EditToolType)) return false;
                // Corners are unzoomed with rounding. At zoom 2, a drag from (41,20) to (100,61)
                // is drawn from (21,10) to (50,31).
                tTopLeft = this.GetPointUnZoomed(m_tMouseCoords.MouseDown);
                tBottomRight = this.GetPointUnZoomed(m_tMouseCoords.MouseUp);
                if (this.EditBeforeDelegate != null) this.EditBeforeDelegate();
                // Drawing goes directly onto the inherited image; this Graphics object is disposed
                // after the reset below.
                tGraphics = Graphics.FromImage(m_tImage);
                switch (this.EditToolType)
                {
                    case ToolType.Line:
                        this.DrawLine(tGraphics, tTopLeft, tBottomRight, this.ForegroundPen, this.DrawingUseShadow);
                        break;
                    case ToolType.Arrow:
                        this.DrawArrow(tGraphics, tTopLeft, tBottomRight, this.DrawingArrowAngle, this.DrawingArrowLength, this.DrawingArrowType,
                            this.ForegroundPen, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.Ellipse:
                        this.DrawEllipse(tGraphics, tTopLeft, tBottomRight, this.ForegroundPen, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.Rectangle:
                        this.DrawRectangle(tGraphics, tTopLeft, tBottomRight, this.ForegroundPen, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.RoundRectangle:
                        this.DrawRoundRectangle(tGraphics, tTopLeft, tBottomRight, this.ForegroundPen, this.DrawingRoundRectDimension, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.Polygon:
                        this.DrawPolygon(tGraphics, tTopLeft, tBottomRight, DrawingPolygonCount, DrawingPolygonAngle,
                            this.ForegroundPen, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.Star:
                        this.DrawStar(tGraphics, tTopLeft, tBottomRight,
                            DrawingPolygonCount, DrawingPolygonAngle, DrawingStarDivisor, 
                            this.ForegroundPen, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.SpeechBubble:
                        this.DrawSpeechBubble(tGraphics, tTopLeft, tBottomRight, this.DrawingSpeechBubbleAngle, this.DrawingSpeechBubbleLength, this.DrawingSpeechBubbleType,
                            this.ForegroundPen, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.Heart:
                        this.DrawHeart(tGraphics, tTopLeft, tBottomRight, this.ForegroundPen, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.FreeHand:
                        // Freehand commits use the stroke's unzoomed points, each converted with
                        // the zoom factor in effect when it was recorded, rather than the zoomed
                        // preview path.
                        this.DrawPath(tGraphics, m_tFreehandPath.GetPathUnZoomed(), this.ForegroundPen, null, this.DrawingUseShadow);
                        break;
                    case ToolType.FreeHandFilled:
                        this.DrawPath(tGraphics, m_tFreehandPath.GetPathUnZoomed(), this.ForegroundPen, this.BackgroundBrush, this.DrawingUseShadow);
                        break;
                    case ToolType.FloodFill:
                        // Flood fill seeds at the press point and fills with the background
                        // colour; it does not use the Graphics object.
                        this.ApplyFloodFill(tTopLeft.ToPoint(), this.BackgroundColor);
                        break;
                }
                // The reset runs before the after delegate, so the callback sees no pending
                // gesture.
                this.ResetAllCoordinates();
                tGraphics.Dispose();
                CollectGarbage();
                if (this.EditAfterDelegate != null) this.EditAfterDelegate();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks, if the given tooltype is a valid instance and drawable to the image
        /// </summary>
        /// <param name="tToolType">Tool type</param>
        /// <returns>True, if valid and drawable</returns>
        public bool IsToolTypeDrawable(ToolType tToolType)
        {
            // FloodFill counts as drawable so that it shares the commit path. Text, colour
            // picking, the selection tools and pasted images all give false.
            switch (tToolType)
            {
                case ToolType.None:
                    return false;
                case ToolType.Line:
                    return true;
                case ToolType.Arrow:
                    return true;
                case ToolType.Ellipse:
                    return true;
                case ToolType.Rectangle:
                    return true;
                case ToolType.RoundRectangle:
                    return true;
                case ToolType.Polygon:
                    return true;
                case ToolType.Star:
                    return true;
                case ToolType.SpeechBubble:
                    return true;
                case ToolType.Heart:
                    return true;
                case ToolType.FreeHand:
                    return true;
                case ToolType.FreeHandFilled:
                    return true;
                case ToolType.FloodFill:
                    return true;
                case ToolType.TextOut:
                    return false;
                case ToolType.ColorSelect:
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Checks, if the current member instances are valid drawable pre shape instances.
        /// </summary>
        /// <param name="tToolType">Tool type</param>
        /// <returns>True, if valid PreShape found</returns>
        public bool IsPreShapeDrawable(ToolType tToolType)
        {
            // Shapes need the gesture's press point to be set. Freehand tools need at least one
            // recorded point instead.
            if (!IsToolTypeDrawable(tToolType))
            {
                return false;
            }
            if (tToolType != ToolType.FreeHand && tToolType != ToolType.FreeHandFilled)
            {
                if (m_tMouseCoords.MouseDown.IsEmpty || m_tMouseCoords.MouseDown.IsEmpty)
                {
                    return false;
                }
            }
            if (tToolType == ToolType.FreeHand || tToolType == ToolType.FreeHandFilled)
            {
                if (m_tFreehandPath.GetPointCount() == 0)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion Draw pre- and temporary shape to picturebox


        #region Movable text out
        /// <summary>
        /// Sets the properties to the member instances and activates movable mode
        /// The new text is shown at the top left corner in the picturebox
        /// </summary>
        /// <param name="sValue">Text string to move</param>
        /// <param name="tFont">Font to display the value</param>
        /// <param name="iXScroll">Horizontal scroll position of client window of picture box</param>
        /// <param name="iYScroll">Vertical scroll position of client window of picture box</param>
        public void SetTextOutMovable(string sValue, Font tFont, int iXScroll = 0, int iYScroll = 0)
        {
            int iXScrollOffset = 0;
            int iYScrollOffset = 0;

            // SetToolType resets everything, including any earlier text and pasted image, so the
            // new text must be stored after the call.
            this.SetToolType(ToolType.TextOut);
            this.m_sTextOutValue = sValue;
            this.DrawingFont = tFont;
            // Scroll offsets are applied only once a picture box is attached.
            if (this.EditPictureBox != null)
            { 
                iXScrollOffset = iXScroll; 
                iYScrollOffset = iYScroll;
            }
            // The start corner is (10,10) plus the scroll offsets, treated as unzoomed values. The
            // zoom call below upscales it, so at zoom 2 with no scroll the text appears at
            // (20,20).
            m_tObjectCoords.MouseDown.X = CPCED_INITIAL_POSTIONX + iXScrollOffset;
            m_tObjectCoords.MouseDown.Y = CPCED_INITIAL_POSTIONY + iYScrollOffset;
            this.EditProcessingState = ProcessingState.TextOut;
            // Passing the same factor twice makes GetValueReZoomed upscale rather than convert.
            // The call also builds the zoomed font and the bounding box.
            this.ZoomTextOutMovable(EditZoomFactorX, EditZoomFactorX);
            return;
        }
        /// <summary>
        /// Zooms the currently movable text string to a new zoom value
        /// </summary>
        /// <param name="dZoomValueOld">current zoom factor</param>
        /// <param name="dZoomValueNew">new zoom factor</param>
        /// <returns>True, if operation succeeds</returns>
        public bool ZoomTextOutMovable(double dZoomValueOld, double dZoomValueNew)
        {
            // Called with the old and new factor when the zoom changes, or with the same factor
            // twice from SetTextOutMovable to upscale unzoomed values.
            if (this.EditToolType != ToolType.TextOut)
            {
                return false;
            }
            // The font size is scaled by the new factor and truncated to whole points, but kept at
            // least 1: 12 at 1.5 gives 18, and 9 at 1.5 gives 13.
            if (m_tTextOutFontZoomed != null)
            {
                m_tTextOutFontZoomed.Dispose();
            }
            m_tTextOutFontZoomed = new Font(this.DrawingFont.Name, Math.Max(1, (int)this.GetValueUpScaled((double)(this.DrawingFont.Size), dZoomValueNew)), this.DrawingFont.Style);
            // The position is converted from the old zoom to the new one; for example, 40 at old 2
            // and new 1 becomes 20.
            m_tObjectCoords.MouseDown.X = GetValueReZoomedAsInt(m_tObjectCoords.MouseDown.X, dZoomValueOld, dZoomValueNew);
            m_tObjectCoords.MouseDown.Y = GetValueReZoomedAsInt(m_tObjectCoords.MouseDown.Y, dZoomValueOld, dZoomValueNew);
            m_tObjectCoords.MouseDown.IsEmpty = false;
            // The bounding box, used for hit-testing and for the frame, is the text's measured
            // size in the zoomed font.
            ClassPicture.PointCoord p = this.GetTextSize(m_sTextOutValue, m_tTextOutFontZoomed);
            m_tObjectCoords.MouseUp.X = m_tObjectCoords.MouseDown.X + p.X;
            m_tObjectCoords.MouseUp.Y = m_tObjectCoords.MouseDown.Y + p.Y;
            // The mouse and movable states are set as if a left release had just happened. The
            // next move then hit-tests the text and the next paint draws it.
            m_tMouseCoords.Assign(m_tObjectCoords);
            this.m_tMouseState = MouseState.MouseUpLeft;
            this.m_tObjectMovableState = MovableState.MovePossible;
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return true;
        }
        /// <summary>
        /// Draw the current movable text instance to its destination coordinates defined
        /// by the mouse evernt handling.
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <returns>True is operation succeeds</returns>
        public bool DrawTextOut(Graphics tGraphics, ClassPicture.PointCoord tTopLeft)
        {
            ClassPicture.PointCoord tSize;
            bool bUseShadow = this.DrawingUseShadow;
            
            // Input checking
            if (this.EditProcessingState != ProcessingState.TextOut) return false;
            // As with shapes, the shadow appears in the preview only at zoom 1.
            if (bUseShadow)
            {
                if ((this.EditZoomFactorX != 1) || (this.EditZoomFactorY != 1)) bUseShadow = false;
            }

            // Use picture box drawing functions
            if (!DrawText(tGraphics, m_sTextOutValue, m_tTextOutFontZoomed, tTopLeft, m_tTextOutBrush, bUseShadow))
            {
                return false;
            }
            // The frame size is measured again here rather than taken from the object corners.
            if (EditDrawObjectRectangle)
            {
                tSize = GetTextSize(m_sTextOutValue, m_tTextOutFontZoomed);
                this.DrawSelectionRectangle(tGraphics, tTopLeft.X, tTopLeft.Y, tTopLeft.X + tSize.X, tTopLeft.Y + tSize.Y);
            }
            return true;
        }
        /// <summary>
        /// Draws the unzoomed TextOut instance to the target image at the unzoomed coordinates.
        /// Afterwards, the data shouldreset.
        /// </summary>
        /// <returns>True, if operation succeeds</returns>
        public bool TransferTextOutToImage()
        {
            ClassPicture.PointCoord tTopLeft;

            if (this.EditProcessingState != ProcessingState.TextOut) return false;
            try
            {
                // Commits at the unzoomed object corner with the unscaled DrawingFont, through the
                // DrawText overload that takes no Graphics. Here the after delegate runs before
                // the reset that clears the text and ends the movable state.
                tTopLeft = GetPointUnZoomed(m_tObjectCoords.MouseDown);
                if (this.EditBeforeDelegate != null) this.EditBeforeDelegate();
                this.DrawText(m_sTextOutValue, DrawingFont, tTopLeft, m_tTextOutBrush, DrawingUseShadow);
                if (this.EditAfterDelegate != null) this.EditAfterDelegate();
                this.ResetAllCoordinates();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Movable text out


        #region Movable pasted image
        /// <summary>
        /// Places a copy of the bitmap as a movable object, with the same start rules as text:
        /// (10,10) plus scroll, then upscaled.
        /// </summary>
        public void SetPastedImageMovable(Bitmap tBitmap, int iXScroll = 0, int iYScroll = 0)
        {
            int iXScrollOffset = 0;
            int iYScrollOffset = 0;

            this.SetToolType(ToolType.PastedImage);
            // The copy is made after SetToolType, whose reset would otherwise dispose it at once.
            // Because it is a copy, the caller may dispose its own bitmap.
            this.m_tPastedImageBitmap = new Bitmap(tBitmap);

            if (this.EditPictureBox != null)
            { 
                iXScrollOffset = iXScroll; 
                iYScrollOffset = iYScroll;
            }
            m_tObjectCoords.MouseDown.X = CPCED_INITIAL_POSTIONX + iXScrollOffset;
            m_tObjectCoords.MouseDown.Y = CPCED_INITIAL_POSTIONY + iYScrollOffset;
            // The size is stored unzoomed; DrawPastedImage scales it by the current factors for
            // display.
            this.m_tPastedImageSize.X = m_tPastedImageBitmap.Width;
            this.m_tPastedImageSize.Y = m_tPastedImageBitmap.Height;
            this.ZoomPastedImageMovable(EditZoomFactorX, EditZoomFactorX);
            return;
        }
        /// <summary>
        /// With equal factors, position and size are both upscaled. For example, a 200 by 100 image
        /// at zoom 2 gets a box 400 by 200 wide and high from its top-left corner.
        /// </summary>
        public bool ZoomPastedImageMovable(double dZoomValueOld, double dZoomValueNew)
        {
            if (this.EditToolType != ToolType.PastedImage)
            {
                return false;
            }
            m_tObjectCoords.MouseDown.X = GetValueReZoomedAsInt(m_tObjectCoords.MouseDown.X, dZoomValueOld, dZoomValueNew);
            m_tObjectCoords.MouseDown.Y = GetValueReZoomedAsInt(m_tObjectCoords.MouseDown.Y, dZoomValueOld, dZoomValueNew);
            m_tObjectCoords.MouseDown.IsEmpty = false;
            m_tObjectCoords.MouseUp.X = m_tObjectCoords.MouseDown.X + GetIntValueRounded(GetValueUpScaled(this.m_tPastedImageSize.X, dZoomValueNew));
            m_tObjectCoords.MouseUp.Y = m_tObjectCoords.MouseDown.Y + GetIntValueRounded(GetValueUpScaled(this.m_tPastedImageSize.Y, dZoomValueNew));
            // As with text, the object corners are copied into the gesture points and a left
            // release is simulated, so the image becomes movable at once.
            m_tMouseCoords.Assign(m_tObjectCoords);
            this.m_tMouseState = MouseState.MouseUpLeft;
            this.m_tObjectMovableState = MovableState.MovePossible;
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return true;
        }
        /// <summary>
        /// Draw the current movable pasted image instance to its destination coordinates defined
        /// by the mouse evernt handling.
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <returns>True is operation succeeds</returns>
        public bool DrawPastedImage(Graphics tGraphics, ClassPicture.PointCoord tTopLeft)
        {
            if (this.EditProcessingState != ProcessingState.PastedImage) return false;

            // The display size is the stored unzoomed size times the current factors. For example,
            // a 200 by 100 image at zoom 1.5 is drawn 300 by 150 at the object's top-left corner.
            if (!DrawBitmap(tGraphics, this.m_tPastedImageBitmap,
                m_tObjectCoords.MouseDown.X, m_tObjectCoords.MouseDown.Y,
                this.GetValueUpScaledAsIntX( this.m_tPastedImageSize.X ),
                this.GetValueUpScaledAsIntY( this.m_tPastedImageSize.Y ) ))
            {
                return false;
            }
            if (EditDrawObjectRectangle)
            {
                this.DrawSelectionRectangle(tGraphics, m_tObjectCoords.MouseDown.X, m_tObjectCoords.MouseDown.Y,
                    m_tObjectCoords.MouseDown.X + this.GetValueUpScaledAsIntX(this.m_tPastedImageSize.X),
                    m_tObjectCoords.MouseDown.Y + this.GetValueUpScaledAsIntY(this.m_tPastedImageSize.Y) );
            }
            return true;
        }
        /// <summary>
        /// Draws unzoomed PastedImage to target image at desitionation coords
        /// </summary>
        /// <returns>True, if operation succeeds</returns>
        public bool TransferPastedImageToImage()
        {
            ClassPicture.PointCoord tTopLeft;

            if (this.EditProcessingState != ProcessingState.PastedImage) return false;
            try
            {
                // Commits at the unzoomed object corner through the DrawBitmap overload without a
                // Graphics; the reset afterwards disposes the bitmap copy.
                tTopLeft = GetPointUnZoomed(m_tObjectCoords.MouseDown);
                if (this.EditBeforeDelegate != null) this.EditBeforeDelegate();
                this.DrawBitmap(this.m_tPastedImageBitmap, tTopLeft);
                if (this.EditAfterDelegate != null) this.EditAfterDelegate();
                this.ResetAllCoordinates();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Movable pasted image


        #region Selection
        /// <summary>
        /// Draws the selection window around the PreShape instance
        /// </summary>
        /// <param name="tToolType">Tool type must be Selection tool</param>
        /// <param name="tGraphics">Valid graphics obejct</param>
        /// <param name="tTopLeft">Top left position of rectangle</param>
        /// <param name="tBottomRight">Bottom right position of rectangle</param>
        /// <returns>True, if operation succeeds</returns>
        public bool DrawSelection(ToolType tToolType, Graphics tGraphics,
            ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight, GraphicsPath tPath)
        {
            // Input checking
            if (!IsToolTypeSelection(tToolType)) return false;

            // Use selection drawing functions
            switch (tToolType)
            {
                // Shape selections use the two corners. The freehand selection ignores them and
                // draws its own path. Each variant draws pen B and then pen A along the same
                // outline.
                case ToolType.SelectionRectangle:
                    this.DrawSelectionRectangle(tGraphics, tTopLeft, tBottomRight);
                    break;
                case ToolType.SelectionRoundRectangle:
                    this.DrawSelectionRoundRectangle(tGraphics, tTopLeft, tBottomRight);
                    break;
                case ToolType.SelectionEllipse:
                    this.DrawSelectionEllipse(tGraphics, tTopLeft, tBottomRight);
                    break;
                case ToolType.SelectionPolygon:
                    this.DrawSelectionPolygon(tGraphics, tTopLeft, tBottomRight);
                    break;
                case ToolType.SelectionStar:
                    this.DrawSelectionStar(tGraphics, tTopLeft, tBottomRight);
                    break;
                case ToolType.SelectionHeart:
                    this.DrawSelectionHeart(tGraphics, tTopLeft, tBottomRight);
                    break;
                case ToolType.SelectionFreeHand:
                    this.DrawSelectionFreeHand(tGraphics, tPath);
                    break;
            }
            return true;
        }
        /// <summary>
        /// Draws a selection rectangle in movable form
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <param name="iLeft">X coordinate of TopLeft anchor point</param>
        /// <param name="iTop">Y coordinate of TopLeft anchor point</param>
        /// <param name="iRight">X coordinate of BottomRight anchor point</param>
        /// <param name="iBottom">Y coordinate of BottomRight anchor point</param>
        public void DrawSelectionRectangle(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom)
        {
            // The solid pen B goes first and the dash-dot pen A on top; the other order would hide
            // the dashes.
            this.DrawRectangle(tGraphics, iLeft, iTop, iRight, iBottom, m_tSelectionPenB);
            this.DrawRectangle(tGraphics, iLeft, iTop, iRight, iBottom, m_tSelectionPenA);
            return;
        }
        /// <summary>
        /// Same two-pass outline, taking the corners as points.
        /// </summary>
        public void DrawSelectionRectangle(Graphics tGraphics, ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight)
        {
            this.DrawRectangle(tGraphics, tTopLeft, tBottomRight, m_tSelectionPenB);
            this.DrawRectangle(tGraphics, tTopLeft, tBottomRight, m_tSelectionPenA);
            return;
        }
        /// <summary>
        /// Draws a selection round rectangle in movable form
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <param name="tTopLeft">Valid TopLeft anchor point</param>
        /// <param name="tBottomRight">Valid BottomRight anchor point</param>
        public void DrawSelectionRoundRectangle(Graphics tGraphics, ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight)
        {
            this.DrawRoundRectangle(tGraphics, tTopLeft, tBottomRight, m_tSelectionPenB, this.DrawingRoundRectDimension);
            this.DrawRoundRectangle(tGraphics, tTopLeft, tBottomRight, m_tSelectionPenA, this.DrawingRoundRectDimension);
            return;
        }
        /// <summary>
        /// Draws a selection ellipse in movable form
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <param name="tTopLeft">Valid TopLeft anchor point</param>
        /// <param name="tBottomRight">Valid BottomRight anchor point</param>
        public void DrawSelectionEllipse(Graphics tGraphics, ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight)
        {
            this.DrawEllipse(tGraphics, tTopLeft, tBottomRight, m_tSelectionPenB);
            this.DrawEllipse(tGraphics, tTopLeft, tBottomRight, m_tSelectionPenA);
            return;
        }
        /// <summary>
        /// Draws a selection polygon in movable form
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <param name="tTopLeft">Valid TopLeft anchor point</param>
        /// <param name="tBottomRight">Valid BottomRight anchor point</param>
        public void DrawSelectionPolygon(Graphics tGraphics, ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight)
        {
            this.DrawPolygon(tGraphics, tTopLeft, tBottomRight, this.DrawingPolygonCount, this.DrawingPolygonAngle, m_tSelectionPenB);
            this.DrawPolygon(tGraphics, tTopLeft, tBottomRight, this.DrawingPolygonCount, this.DrawingPolygonAngle, m_tSelectionPenA);
            return;
        }
        /// <summary>
        /// Draws a selection star in movable form
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <param name="tTopLeft">Valid TopLeft anchor point</param>
        /// <param name="tBottomRight">Valid BottomRight anchor point</param>
        public void DrawSelectionStar(Graphics tGraphics, ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight)
        {
            this.DrawStar(tGraphics, tTopLeft, tBottomRight, DrawingPolygonCount, DrawingPolygonAngle, DrawingStarDivisor, m_tSelectionPenB);
            this.DrawStar(tGraphics, tTopLeft, tBottomRight, DrawingPolygonCount, DrawingPolygonAngle, DrawingStarDivisor, m_tSelectionPenA);
            return;
        }
        /// <summary>
        /// Draws a selection heart in movable form
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <param name="tTopLeft">Valid TopLeft anchor point</param>
        /// <param name="tBottomRight">Valid BottomRight anchor point</param>
        public void DrawSelectionHeart(Graphics tGraphics, ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight)
        {
            this.DrawHeart(tGraphics, tTopLeft, tBottomRight, m_tSelectionPenB);
            this.DrawHeart(tGraphics, tTopLeft, tBottomRight, m_tSelectionPenA);
            return;
        }
        /// <summary>
        /// Draws a freehand drawn selection in movable form
        /// </summary>
        /// <param name="tGraphics">Valid graphics object</param>
        /// <param name="tPath">Graphics path of the freehand selection</param>
        public void DrawSelectionFreeHand(Graphics tGraphics, GraphicsPath tPath)
        {
            // The path is the zoomed freehand selection stroke.
            this.DrawPath(tGraphics, tPath, m_tSelectionPenB);
            this.DrawPath(tGraphics, tPath, m_tSelectionPenA);
            return;
        }
        /// <summary>
        /// Checks, if the given PreShape object of typeselection and its data lie within valid bounds.
        /// To validate the member instances, they are given.
        /// </summary>
        /// <returns>True, if selection is valid and movable</returns>
        public bool CheckSelectionMovable()
        {
            // Clears the movable state first, so any early return leaves no movable object.
            // Freehand selections are never made movable.
            m_tObjectMovableState = MovableState.None;
            if (!IsToolTypeSelection(this.EditToolType)) return false;
            if (this.EditToolType == ToolType.SelectionFreeHand)
            {
                return false;
            }
            // Acts only after a left release with both gesture corners set. Empty object corners
            // are filled from them and ordered top-left to bottom-right, and the shape becomes
            // movable.
            if ((this.m_tMouseState == MouseState.MouseUpLeft) && (!m_tMouseCoords.MouseDown.IsEmpty && !m_tMouseCoords.MouseUp.IsEmpty))
            {
                if (m_tObjectCoords.MouseDown.IsEmpty) m_tObjectCoords.MouseDown.Assign(m_tMouseCoords.MouseDown);
                if (m_tObjectCoords.MouseUp.IsEmpty) m_tObjectCoords.MouseUp.Assign(m_tMouseCoords.MouseUp);
                m_tObjectCoords.CheckForSwapping();
                m_tObjectMovableState = MovableState.MovePossible;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes the object movable state
        /// </summary>
        public void RemoveObjectMovable()
        {
            // Drops the object and the freehand selection but keeps the gesture points, so the
            // next press starts a fresh selection.
            m_tObjectCoords.Clear();
            m_tSelectionFreehandPath.Clear();
            m_tObjectMousePosition = MousePosition.None;
            m_tObjectMovableState = MovableState.None;
            return;
        }
        /// <summary>
        /// Gets the member settings for the movable object
        /// </summary>
        /// <param name="tTopLeft">Referenced TopLeft point </param>
        /// <param name="tBottomRight">Referenced BottomRight point</param>
        /// <returns>Selection tool type currently used</returns>
        public ToolType GetSelectionMovable(ref Point tTopLeft, ref Point tBottomRight)
        {
            // Reports a live shape selection in image coordinates. Freehand or missing selections
            // return ToolType.None and leave the ref points unchanged.
            if (!IsSelectionDrawable(EditToolType)) return ToolType.None;
            if (this.EditToolType == ToolType.SelectionFreeHand)
            {
                return ToolType.None;
            }
            // Rounding can move a corner by one pixel on a round trip through SetSelectionMovable:
            // at zoom 1.5, 25 unzooms to 17, which upscales to 26.
            tTopLeft = this.GetPointUnZoomed(m_tObjectCoords.MouseDown).ToPoint();
            tBottomRight = this.GetPointUnZoomed(m_tObjectCoords.MouseUp).ToPoint();
            return EditToolType;
        }
        /// <summary>
        /// Sets the member settings for the movable object
        /// </summary>
        /// <param name="tSelectionType">Selection tool type</param>
        /// <param name="tTopLeft">TopLeft position of rectangle</param>
        /// <param name="tBottomRight">BottomRight position of rectangle</param>
        /// <returns>True, if succeeds</returns>
        public bool SetSelectionMovable(ToolType tSelectionType, Point tTopLeft, Point tBottomRight)
        {
            // Restores a shape selection from image coordinates by upscaling the corners. At zoom
            // 2, (10,20) to (50,60) becomes (20,40) to (100,120). Unlike SetToolType, it does not
            // reset other state first.
            if(! this.IsToolTypeSelection(tSelectionType)) return false;
            if (tSelectionType == ToolType.SelectionFreeHand)
            {
                return false;
            }
            m_tObjectCoords.MouseDown.Assign(tTopLeft); this.UpScalePoint(ref m_tObjectCoords.MouseDown);
            m_tObjectCoords.MouseUp.Assign(tBottomRight); this.UpScalePoint(ref m_tObjectCoords.MouseUp);
            // Reordering makes MouseDown the top-left corner even when the caller passes the
            // corners the other way round.
            m_tObjectCoords.CheckForSwapping();
            m_tObjectMovableState = MovableState.MovePossible;
            // A simulated left release makes the selection hit-testable on the next mouse move.
            m_tMouseState = MouseState.MouseUpLeft;
            this.EditToolType = tSelectionType;
            this.EditProcessingState = ProcessingState.Selection;
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return true;
        }
        /// <summary>
        /// Zooms the currently movable selection to a new zoom value
        /// </summary>
        /// <param name="dOldZoomValue">current zoom factor</param>
        /// <param name="dNewZoomValue">new zoom factor</param>
        /// <returns>True, if operation succeeds</returns>
        public bool ZoomSelectionMovable(double dOldZoomValue, double dNewZoomValue)
        {
            // Only the corner pair of shape selections is converted, so freehand selections are
            // refused.
            if (!this.IsToolTypeSelection(this.EditToolType) )
            {
                return false;
            }
            if (this.EditToolType == ToolType.SelectionFreeHand)
            {
                return false;
            }
            // Each corner is converted from the old zoom to the new one; for example, X 60 at old
            // 2 and new 3 becomes 90.
            m_tObjectCoords.MouseDown.X = GetValueReZoomedAsInt(m_tObjectCoords.MouseDown.X, dOldZoomValue, dNewZoomValue);
            m_tObjectCoords.MouseDown.Y = GetValueReZoomedAsInt(m_tObjectCoords.MouseDown.Y, dOldZoomValue, dNewZoomValue);
            m_tObjectCoords.MouseUp.X = GetValueReZoomedAsInt(m_tObjectCoords.MouseUp.X, dOldZoomValue, dNewZoomValue);
            m_tObjectCoords.MouseUp.Y = GetValueReZoomedAsInt(m_tObjectCoords.MouseUp.Y, dOldZoomValue, dNewZoomValue);
            this.m_tObjectMovableState = MovableState.MovePossible;
            this.m_tMouseCoords.Assign(m_tObjectCoords);
            this.m_tMouseState = MouseState.MouseUpLeft;
            if (this.EditPictureBox != null) this.EditPictureBox.Invalidate();
            return true;
        }
        /// <summary>
        /// In any selectable selection a new Bitmap instance created and out of the part of the
        /// current image defined by the selection defined
        /// Unzoomed instance is used!
        /// </summary>
        /// <returns>Bitmap instance to used with paste out; null if operation fails</returns>
        public Bitmap GetSelectionAsBitmap(bool bShaped = true)
        {
            Bitmap tReturn = null;
            ClassPicture.PointCoord tTopLeft = null;
            ClassPicture.PointCoord tBottomRight = null;
            GraphicsPath tPath = null;

            // Returns null when no selection can be drawn. The corners are unzoomed first, so the
            // copy is taken from image pixels rather than screen pixels.
            if (!IsSelectionDrawable(EditToolType)) return null;
            tTopLeft = GetPointUnZoomed(m_tObjectCoords.MouseDown);
            tBottomRight = GetPointUnZoomed(m_tObjectCoords.MouseUp);

            // Content from selection
            if (bShaped)
            {
                // Shaped mode copies only the shape. Rectangles are copied by their bounds; other
                // shapes go through a path built in unzoomed coordinates.
                if (EditToolType == ToolType.SelectionRectangle)
                {
                    tReturn = this.GetBitmapFromRectangle(GetRectangleFromCoordinates(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y));
                }
                else if (EditToolType == ToolType.SelectionRoundRectangle)
                {
                    // The round-rectangle dimension is unzoomed with the X factor to fit the
                    // unzoomed corners.
                    tPath = GetRoundRectanglePath(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y,
                        GetValueUnZoomedAsIntX(this.DrawingRoundRectDimension));
                    tReturn = this.GetBitmapFromPath(tPath);
                }
                else if (EditToolType == ToolType.SelectionEllipse)
                {
                    tPath = new GraphicsPath();
                    tPath.AddEllipse(GetRectangleFromCoordinates(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y));
                    tReturn = this.GetBitmapFromPath(tPath);
                }
                else if (EditToolType == ToolType.SelectionPolygon)
                {
                    tPath = new GraphicsPath();
                    tPath.AddPolygon(GetPolygon(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, DrawingPolygonCount, DrawingPolygonAngle).ToArray());
                    tReturn = this.GetBitmapFromPath(tPath);
                }
                else if (EditToolType == ToolType.SelectionStar)
                {
                    tPath = new GraphicsPath();
                    tPath.AddPolygon(GetStar(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, DrawingPolygonCount, DrawingPolygonAngle, DrawingStarDivisor).ToArray());
                    tReturn = this.GetBitmapFromPath(tPath);
                }
                else if (EditToolType == ToolType.SelectionHeart)
                {
                    tPath = GetHeartPath(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y);
                    tReturn = this.GetBitmapFromPath(tPath);
                }
                else if (EditToolType == ToolType.SelectionFreeHand)
                {
                    // The freehand path belongs to the stroke object, so tPath stays null and this
                    // path is not disposed below.
                    tReturn = this.GetBitmapFromPath(m_tSelectionFreehandPath.GetPathUnZoomed());
                }
            }
            else
            {
                // Unshaped mode copies the bounding rectangle; for a freehand selection, the path
                // bounds replace the empty object corners. tTopLeft and tBottomRight are fresh
                // copies from GetPointUnZoomed, so assigning to them leaves the object coordinates
                // untouched. Each GetPathUnZoomed call rebuilds the path.
                if (EditToolType == ToolType.SelectionFreeHand)
                {
                    tTopLeft.Assign((int)m_tSelectionFreehandPath.GetPathUnZoomed().GetBounds().Left, (int)m_tSelectionFreehandPath.GetPathUnZoomed().GetBounds().Top);
                    tBottomRight.Assign((int)m_tSelectionFreehandPath.GetPathUnZoomed().GetBounds().Right, (int)m_tSelectionFreehandPath.GetPathUnZoomed().GetBounds().Bottom);
                }
                tReturn = this.GetBitmapFromRectangle(GetRectangleFromCoordinates(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y));
            }
            if (tPath != null) tPath.Dispose();
            CollectGarbage();
            return tReturn; 
        }
        /// <summary>
        /// Fills the selection defined by the current selection object with the given brush parameter
        /// Only done at unzoomed image
        /// </summary>
        /// <param name="tBrush">Brush to fill selection with</param>
        /// <returns>True, if opergeation succeeds</returns>
        public bool FillSelectionWithBrush(Brush tBrush)
        {
            ClassPicture.PointCoord tTopLeft;
            ClassPicture.PointCoord tBottomRight;
            GraphicsPath tPath = null;

            // Fills the selection on the image in unzoomed coordinates, through the Fill overloads
            // that take no Graphics.
            if (!IsSelectionDrawable(EditToolType)) return false;
            tTopLeft = GetPointUnZoomed(m_tObjectCoords.MouseDown);
            tBottomRight = GetPointUnZoomed(m_tObjectCoords.MouseUp);

            // A texture brush is shifted to the selection's top-left corner (for freehand, to the
            // path bounds), so the pattern starts at the shape's corner rather than at the image
            // origin. The translated matrix is written back, so the caller's brush keeps the
            // offset, and a second call with the same brush adds it again.
            if (tBrush is TextureBrush)
            {
                Matrix tMatrix = ((TextureBrush)tBrush).Transform;
                if (EditToolType != ToolType.SelectionFreeHand)
                {
                    tMatrix.Translate(tTopLeft.X, tTopLeft.Y);
                }
                else
                {
                    tMatrix.Translate(m_tSelectionFreehandPath.GetPathUnZoomed().GetBounds().X, m_tSelectionFreehandPath.GetPathUnZoomed().GetBounds().Y);
                }
                ((TextureBrush)tBrush).Transform = tMatrix;
            }
            if (EditToolType == ToolType.SelectionRectangle)
            {
                this.FillRectangle(tTopLeft, tBottomRight, tBrush);
            }
            else if (EditToolType == ToolType.SelectionRoundRectangle)
            {
                tPath = GetRoundRectanglePath(tTopLeft, tBottomRight,
                    GetValueUnZoomedAsIntX(this.DrawingRoundRectDimension));
                this.FillPath(tPath, tBrush);
            }
            else if (EditToolType == ToolType.SelectionEllipse)
            {
                tPath = new GraphicsPath();
                tPath.AddEllipse( this.GetRectangleFromCoordinates(tTopLeft, tBottomRight) );
                this.FillPath(tPath, tBrush);
            }
            else if (EditToolType == ToolType.SelectionPolygon)
            {
                tPath = new GraphicsPath();
                tPath.AddPolygon( GetPolygon(tTopLeft, tBottomRight, DrawingPolygonCount, DrawingPolygonAngle).ToArray() );
                this.FillPath(tPath, tBrush);
            }
            else if (EditToolType == ToolType.SelectionStar)
            {
                tPath = new GraphicsPath();
                tPath.AddPolygon(GetStar(tTopLeft, tBottomRight, DrawingPolygonCount, DrawingPolygonAngle, DrawingStarDivisor).ToArray());
                this.FillPath(tPath, tBrush);
            }
            else if (EditToolType == ToolType.SelectionHeart)
            {
                tPath = GetHeartPath(tTopLeft, tBottomRight);
                this.FillPath(tPath, tBrush);
            }
            else if (EditToolType == ToolType.SelectionFreeHand)
            {
                this.FillPath(m_tSelectionFreehandPath.GetPathUnZoomed(), tBrush);
            }
            if (tPath != null) 
            {
                tPath.Dispose();
            }
            CollectGarbage();
            return true;
        }

        /// <summary>
        /// Checks, if the given type is a valid selection type.
        /// </summary>
        /// <param name="tToolType">Tool type</param>
        /// <returns>True, if valid selection tool</returns>
        public bool IsToolTypeSelection(ToolType tToolType)
        {
            // True only for the seven Selection tools; every other tool, including PastedImage,
            // gives false.
            switch (tToolType)
            {
                case ToolType.SelectionRectangle:
                    return true;
                case ToolType.SelectionRoundRectangle:
                    return true;
                case ToolType.SelectionEllipse:
                    return true;
                case ToolType.SelectionPolygon:
                    return true;
                case ToolType.SelectionStar:
                    return true;
                case ToolType.SelectionHeart:
                    return true;
                case ToolType.SelectionFreeHand:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Checks, if the current member instances are valid drawable selection instances.
        /// </summary>
        /// <param name="tToolType">Selection Tool type</param>
        /// <returns>True, if valid selection found</returns>
        public bool IsSelectionDrawable(ToolType tToolType)
        {
            // Shape selections need both of the object's corners to be set. The freehand selection
            // needs at least one recorded point instead.
            if (!IsToolTypeSelection(tToolType))
            {
                return false;
            }
            if (tToolType != ToolType.SelectionFreeHand)
            {
                if (m_tObjectCoords.MouseDown.IsEmpty || m_tObjectCoords.MouseUp.IsEmpty)
                {
                    return false;
                }
            }
            if (tToolType == ToolType.SelectionFreeHand)
            {
                if (m_tSelectionFreehandPath.GetPointCount() == 0)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion Selection


        #region Helper functions
        /// <summary>
        /// Returns the zoomed coordinates to the unzoomed ones.
        /// </summary>
        /// <param name="tSourcePoint">Zoomed coordinates</param>
        /// <returns>Unzoomed coordinates</returns>
        protected ClassPicture.PointCoord GetPointUnZoomed(ClassPicture.PointCoord tSourcePoint)
        {
            // Each overload returns a new PointCoord, so callers may change the result freely.
            return GetPointUnZoomed(tSourcePoint.X, tSourcePoint.Y);
        }
        /// <summary>
        /// Returns the zoomed coordinates to the unzoomed ones.
        /// </summary>
        /// <param name="tSourcePoint">Zoomed coordinates</param>
        /// <returns>Unzoomed coordinates</returns>
        protected ClassPicture.PointCoord GetPointUnZoomed(Point tSourcePoint)
        {
            return GetPointUnZoomed(tSourcePoint.X, tSourcePoint.Y);
        }
        /// <summary>
        /// Returns the zoomed coordinates to the unzoomed ones.
        /// </summary>
        /// <param name="iX">Zoomed x coordinate</param>
        /// <param name="iY">Zoomed y coordinate</param>
        /// <returns>Unzoomed coordinates</returns>
        protected ClassPicture.PointCoord GetPointUnZoomed(int iX, int iY)
        {
            // X and Y are each unzoomed with their own factor.
            return new ClassPicture.PointCoord(GetValueUnZoomedAsIntX(iX), GetValueUnZoomedAsIntY(iY));
        }
        /// <summary>
        /// Converts the referenced zoomed coordinates to the unzoomed ones.
        /// </summary>
        /// <param name="tPoint">Valid source point to unzoom</param>
        public void UnZoomPoint(ref ClassPicture.PointCoord tPoint)
        {
            // Changes the point in place, unlike GetPointUnZoomed.
            tPoint.X = GetValueUnZoomedAsIntX(tPoint.X);
            tPoint.Y = GetValueUnZoomedAsIntY(tPoint.Y);
        }
        /// <summary>
        /// Returns the point upscaled by the zoom factors.
        /// </summary>
        /// <param name="tSourcePoint">Unzoomed coordinates</param>
        /// <returns>Zoomed coordinates</returns>
        public ClassPicture.PointCoord GetPointUpScaled(ClassPicture.PointCoord tSourcePoint)
        {
            return new ClassPicture.PointCoord(GetValueUpScaledAsIntX(tSourcePoint.X), GetValueUpScaledAsIntY(tSourcePoint.Y));
        }
        /// <summary>
        /// Upscales the referenced point by using the zoom factors.
        /// </summary>
        /// <param name="tPoint">Valid source point to upscale</param>
        public void UpScalePoint(ref ClassPicture.PointCoord tPoint)
        {
            // Upscales in place; this maps image coordinates onto the picture box.
            tPoint.X = GetValueUpScaledAsIntX(tPoint.X);
            tPoint.Y = GetValueUpScaledAsIntY(tPoint.Y);
        }
        /// <summary>
        /// Returns the unzoomed double value using the zoom factor for x coordinate.
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <returns>Unzoomed value</returns>
        public double GetValueUnZoomedX(double dValue)
        {
            return (GetValueUnZoomed(dValue, EditZoomFactorX));
        }
        /// <summary>
        /// Returns the unzoomed double value using the zoom factor for y coordinate.
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <returns>Unzoomed value</returns>
        public double GetValueUnZoomedY(double dValue)
        {
            return (GetValueUnZoomed(dValue, EditZoomFactorY));
        }
        /// <summary>
        /// Returns the unzoomed int value using the zoom factor for x coordinate.
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <returns>Unzoomed value</returns>
        public int GetValueUnZoomedAsIntX(double dValue)
        {
            // Example at zoom 2: 61 becomes 30.5 and rounds to 31.
            return (GetIntValueRounded(GetValueUnZoomedX(dValue)));
        }
        /// <summary>
        /// Returns the unzoomed int value using the zoom factor for y coordinate.
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <returns>Unzoomed value</returns>
        public int GetValueUnZoomedAsIntY(double dValue)
        {
            return (GetIntValueRounded(GetValueUnZoomedY(dValue)));
        }
        /// <summary>
        /// Returns the unzoomed double value
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <param name="dZoomFactor">Valid zoom factor</param>
        /// <returns>Unzoomed value</returns>
        public double GetValueUnZoomed(double dValue, double dZoomFactor)
        {
            // Factors of zero or below are ignored instead of being divided by, and a factor of 1
            // returns the value untouched.
            if (dZoomFactor <= 0) return dValue;
            if (dZoomFactor == 1) return dValue;
            return dValue / dZoomFactor;
        }
        /// <summary>
        /// Returns a converted rezoomed value from one zoom factor to the new one
        /// </summary>
        /// <param name="dValue">Valid double value</param>
        /// <param name="dZoomFactorOld">Valid actually used zoom factor</param>
        /// <param name="dZoomFactorNew">Valid new zoom factor</param>
        public double GetValueReZoomed(double dValue, double dZoomFactorOld, double dZoomFactorNew)
        {
            double dTemp = 0;

            // Equal factors upscale the value instead of returning it unchanged: 30 with old and
            // new factor 2 gives 60. SetTextOutMovable and SetPastedImageMovable rely on this to
            // place unzoomed start positions. Otherwise the value is unzoomed by the old factor
            // and upscaled by the new one: 30 at old 3 and new 1.5 gives 15.
            if (dZoomFactorOld == dZoomFactorNew) return GetValueUpScaled(dValue, dZoomFactorNew);
            dTemp = GetValueUnZoomed(dValue, dZoomFactorOld);
            dTemp = GetValueUpScaled(dTemp, dZoomFactorNew);
            return dTemp;
        }
        /// <summary>
        /// Returns the converted int value from one zoom factor to the new one
        /// </summary>
        /// <param name="dValue">Valid double value</param>
        /// <param name="dZoomFactorOld">Valid actually used zoom factor</param>
        /// <param name="dZoomFactorNew">Valid new zoom factor</param>
        public int GetValueReZoomedAsInt(double dValue, double dZoomFactorOld, double dZoomFactorNew)
        {
            return (GetIntValueRounded(GetValueReZoomed(dValue, dZoomFactorOld, dZoomFactorNew)));
        }


        /// <summary>
        /// Returns the upscaled double value based on the zoom factor for x coordinate
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <returns>Upscaled value</returns>
        public double GetValueUpScaledX(double dValue)
        {
            return (GetValueUpScaled(dValue, EditZoomFactorX));
        }
        /// <summary>
        /// Returns the upscaled double value based on the zoom factor for y coordinate
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <returns>Upscaled value</returns>
        public double GetValueUpScaledY(double dValue)
        {
            return (GetValueUpScaled(dValue, EditZoomFactorY));
        }
        /// <summary>
        /// Returns the upscaled double value based on the zoom factor
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <param name="dZoomFactor">Valid zoom factor</param>
        /// <returns>Upscaled value</returns>
        public double GetValueUpScaled(double dValue, double dZoomFactor)
        {
            // Same guard as GetValueUnZoomed: zero or negative factors leave the value unscaled.
            if (dZoomFactor <= 0) return dValue;
            if (dZoomFactor == 1) return dValue;
            return dValue * dZoomFactor;
        }
        /// <summary>
        /// Returns the upscaled int value based on the zoom factor for x coordinate
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <returns>Upscaled value</returns>
        public int GetValueUpScaledAsIntX(double dValue)
        {
            return (GetIntValueRounded(GetValueUpScaledX(dValue)));
        }
        /// <summary>
        /// Returns the upscaled int value based on the zoom factor for y coordinate
        /// </summary>
        /// <param name="dValue">Original value</param>
        /// <returns>Upscaled value</returns>
        public int GetValueUpScaledAsIntY(double dValue)
        {
            return (GetIntValueRounded(GetValueUpScaledY(dValue)));
        }


        /// <summary>
        /// Rounds the double value and returns the converted integer one
        /// </summary>
        /// <param name="dValue">Valid double value</param>
        /// <returns>Rounded integer value</returns>
        public int GetIntValueRounded(double dValue)
        {
            // Values with no fractional part are truncated directly; all others have 0.5 added
            // before truncating, so 2.5 becomes 3 and 2.4 becomes 2. The threshold is a tiny
            // multiple of Double.Epsilon, so in practice only exact whole numbers take the first
            // branch.
            if (Math.Abs(dValue % 1) <= (Double.Epsilon * 100)) return (int)dValue;
            return (int)(dValue + 0.5);
        }
        /// <summary>
        /// Determiins the position of a point given by its values
        /// to a additionally given rectangle
        /// Returns a value fro enum MousePosition
        /// </summary>
        /// <param name="tPoint">Point</param>
        /// <param name="tRectangle">Rectangle</param>
        /// <param name="bInisdeOnly">TRUE, if 'Inside' MousePosition must returned only even for 'Outside'</param>
        /// <param name="iTolerance">Tolerance value</param>
        /// <returns>Concrete mouse position</returns>
        protected MousePosition GetMousePosition(ClassPicture.PointCoord tPoint, Rectangle tRectangle, bool bInisdeOnly = false, int iTolerance = CPCED_POINT_TOLERANCE)
        {
            // The result stays Outside unless a test below matches. The tests run in order, and
            // the first match wins.
            MousePosition xReturn = MousePosition.Outside;

            // Inside is strict, so the border itself is never Inside. For a rectangle with Left
            // 10, Top 10, Right 110 and Bottom 60, the point (11,11) is Inside, (10,10) is TopLeft
            // and (10,30) is Left.
            if (tPoint.X > tRectangle.Left && tPoint.X < tRectangle.Right &&
                tPoint.Y > tRectangle.Top && tPoint.Y < tRectangle.Bottom)
            {
                xReturn = MousePosition.Inside;
            }
            else if (tPoint.X >= tRectangle.Left - iTolerance && tPoint.X <= tRectangle.Left + iTolerance &&
                     tPoint.Y >= tRectangle.Top - iTolerance && tPoint.Y <= tRectangle.Top + iTolerance)
            {
                xReturn = MousePosition.TopLeft;
            }
            else if (tPoint.X >= tRectangle.Right - iTolerance && tPoint.X <= tRectangle.Right + iTolerance &&
                     tPoint.Y >= tRectangle.Top - iTolerance && tPoint.Y <= tRectangle.Top + iTolerance)
            {
                xReturn = MousePosition.TopRight;
            }
            else if (tPoint.X >= tRectangle.Left - iTolerance && tPoint.X <= tRectangle.Left + iTolerance &&
                     tPoint.Y >= tRectangle.Bottom - iTolerance && tPoint.Y <= tRectangle.Bottom + iTolerance)
            {
                xReturn = MousePosition.BottomLeft;
            }
            else if (tPoint.X >= tRectangle.Right - iTolerance && tPoint.X <= tRectangle.Right + iTolerance &&
                     tPoint.Y >= tRectangle.Bottom - iTolerance && tPoint.Y <= tRectangle.Bottom + iTolerance)
            {
                xReturn = MousePosition.BottomRight;
            }
            else if (tPoint.X >= tRectangle.Left - iTolerance && tPoint.X <= tRectangle.Left + iTolerance &&
                     tPoint.Y > tRectangle.Top && tPoint.Y < tRectangle.Bottom)
            {
                xReturn = MousePosition.Left;
            }
            else if (tPoint.X >= tRectangle.Right - iTolerance && tPoint.X <= tRectangle.Right + iTolerance &&
                     tPoint.Y > tRectangle.Top && tPoint.Y < tRectangle.Bottom)
            {
                xReturn = MousePosition.Right;
            }
            else if (tPoint.Y >= tRectangle.Top - iTolerance && tPoint.Y <= tRectangle.Top + iTolerance &&
                    tPoint.X > tRectangle.Left && tPoint.X < tRectangle.Right)
            {
                xReturn = MousePosition.Top;
            }
            else if (tPoint.Y >= tRectangle.Bottom - iTolerance && tPoint.Y <= tRectangle.Bottom + iTolerance &&
                     tPoint.X > tRectangle.Left && tPoint.X < tRectangle.Right)
            {
                xReturn = MousePosition.Bottom;
            }
            // With bInisdeOnly, every edge and corner result is turned into Outside.
            if (bInisdeOnly && xReturn != MousePosition.Inside)
            {
                xReturn = MousePosition.Outside;
            }
            return xReturn;
        }
        /// <summary>
        /// Sets the absolute values of point given MouseCoord instance
        /// tMouseMove an its properties MouseDown, up, current. They are used as
        /// orientation points to calculate the new amount of screen movement.
        /// This value is then added to the mouse coord instance given as reference.
        /// </summary>
        /// <param name="tMouseMove">MouseCoord with screen positions and new mouse position</param>
        /// <param name="tMouseCoords">MouseCoord to move by calculated amount</param>
        /// <param name="tMousePosition">Mouse position</param>
        /// <param name="bAllowExtend">False, if inside only allowed to extend the window</param>
        /// <returns>True, if operation succeeds</returns>
        public bool MoveMouseCoords(MouseCoords tMouseMove, ref MouseCoords tMouseCoords, MousePosition tMousePosition, bool bAllowExtend = true)
        {
            int iAmountX;
            int iAmountY;

            // None and Outside move nothing and return false.
            if (tMousePosition == MousePosition.None || tMousePosition == MousePosition.Outside) return false;
            // The shift is the newest point minus the previous move point; for example, a move
            // from (200,80) to (195,82) gives (-5,2).
            iAmountX = tMouseMove.MouseCurrent.X - tMouseMove.MouseUp.X;
            iAmountY = tMouseMove.MouseCurrent.Y - tMouseMove.MouseUp.Y;
            // Without bAllowExtend only Inside is accepted, so text and pasted images can be
            // dragged but not resized.
            if (!bAllowExtend)
            {
                if (tMousePosition != MousePosition.Inside)
                {
                    return false;
                }
            }
            switch (tMousePosition)
            {
                // Inside shifts both corners. Edge and corner zones shift only the coordinates
                // they touch; for example, Left adds the X shift to MouseDown.X alone. A resize
                // that crosses the opposite edge leaves the corners inverted until
                // MouseUp_Selection reorders them.
                case MousePosition.Inside:
                    tMouseCoords.MouseDown.X += iAmountX;
                    tMouseCoords.MouseDown.Y += iAmountY;
                    tMouseCoords.MouseUp.X += iAmountX;
                    tMouseCoords.MouseUp.Y += iAmountY;
                    break;
                case MousePosition.Left:
                    tMouseCoords.MouseDown.X += iAmountX;
                    break;
                case MousePosition.Top:
                    tMouseCoords.MouseDown.Y += iAmountY;
                    break;
                case MousePosition.Right:
                    tMouseCoords.MouseUp.X += iAmountX;
                    break;
                case MousePosition.Bottom:
                    tMouseCoords.MouseUp.Y += iAmountY;
                    break;
                case MousePosition.TopLeft:
                    tMouseCoords.MouseDown.X += iAmountX;
                    tMouseCoords.MouseDown.Y += iAmountY;
                    break;
                case MousePosition.BottomLeft:
                    tMouseCoords.MouseDown.X += iAmountX;
                    tMouseCoords.MouseUp.Y += iAmountY;
                    break;
                case MousePosition.TopRight:
                    tMouseCoords.MouseUp.X += iAmountX;
                    tMouseCoords.MouseDown.Y += iAmountY;
                    break;
                case MousePosition.BottomRight:
                    tMouseCoords.MouseUp.X += iAmountX;
                    tMouseCoords.MouseUp.Y += iAmountY;
                    break;
            }
            return true;
        }
        /// <summary>
        /// Gets the right cursor type for the MousePosition enum, if inside is not required.
        /// </summary>
        /// <param name="tMousePosition">Mouse position</param>
        /// <param name="bInsideOnly">Inside given only</param>
        /// <returns>System.Windows.Forms.Cursors type</returns>
        protected Cursor GetMousePositionCursor(MousePosition tMousePosition, bool bInsideOnly = false)
        {
            // With bInsideOnly, every zone except Inside shows the arrow cursor, to match objects
            // that can only be moved.
            if (bInsideOnly && tMousePosition != MousePosition.Inside)
            {
                return Cursors.Arrow;
            }
            switch (tMousePosition)
            {
                // Opposite corners share a diagonal resize cursor, and opposite edges share a
                // vertical or horizontal one.
                case MousePosition.Inside:
                    return Cursors.SizeAll;
                case MousePosition.TopLeft:
                case MousePosition.BottomRight:
                    return Cursors.SizeNWSE;
                case MousePosition.TopRight:
                case MousePosition.BottomLeft:
                    return Cursors.SizeNESW;
                case MousePosition.Top:
                case MousePosition.Bottom:
                    return Cursors.SizeNS;
                case MousePosition.Left:
                case MousePosition.Right:
                    return Cursors.SizeWE;
                default:
                    return Cursors.Arrow;
            }
        }
        /// <summary>
        /// Adds corresponding unzoomed coordinates as graphics path element for freehand
        /// method to perform coordinate conversion suitable to resize zoom factor.
        /// </summary>
        /// <param name="tPath">Valid Freehandpath object to add</param>
        /// <param name="tTopLeft">Top left point to use</param>
        /// <param name="tBottomRight">Bottom right point to use</param>
        /// <returns>True, if operation succeeds</returns>
        protected bool AddGraphicsPathLine(ref FreehandPath tPath, Point tTopLeft, Point tBottomRight)
        {
            return AddGraphicsPathLine(ref tPath, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y);
        }
        /// <summary>
        /// Adds corresponding unzoomed coordinates as graphics path element for freehand
        /// method to perform coordinate conversion suitable to resize zoom factor.
        /// </summary>
        /// <param name="tPath">Valid Freehandpath object to add</param>
        /// <param name="tTopLeft">Top left point to use</param>
        /// <param name="tBottomRight">Bottom right point to use</param>
        /// <returns>True, if operation succeeds</returns>
        protected bool AddGraphicsPathLine(ref FreehandPath tPath, ClassPicture.PointCoord tTopLeft, ClassPicture.PointCoord tBottomRight)
        {
            return AddGraphicsPathLine(ref tPath, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y);
        }
        /// <summary>
        /// Adds corresponding unzoomed coordinates as graphics path element for freehand
        /// method to perform coordinate conversion suitable to resize zoom factor.
        /// </summary>
        /// <param name="tPath">Valid Freehandpath object to add</param>
        /// <param name="iLeft">Left value of top left</param>
        /// <param name="iTop">Top value of top left</param>
        /// <param name="iRight">Right value of bottom right</param>
        /// <param name="iBottom">Bottom value of bottom right</param>
        /// <returns>True, if operation succeeds</returns>
        protected bool AddGraphicsPathLine(ref FreehandPath tPath, int iLeft, int iTop, int iRight, int iBottom)
        {
            int iDiffX;
            int iDiffY;

            // Zero-length segments are rejected with false and nothing is stored; this is why the
            // first move after a press adds nothing.
            iDiffX = Math.Abs(iLeft - iRight);
            iDiffY = Math.Abs(iTop - iBottom);
            if (iDiffX == 0 && iDiffY == 0)
            {
                return false;
            }
            // Each endpoint is stored both zoomed and unzoomed with the current factors. At zoom
            // 2, the segment (40,60)-(44,61) is stored unzoomed as (20,30)-(22,31). A zoom change
            // in the middle of a stroke therefore leaves the earlier unzoomed points as they were.
            tPath.AddLine(iLeft, iTop, iRight, iBottom,
                this.GetValueUnZoomedAsIntX(iLeft), this.GetValueUnZoomedAsIntY(iTop),
                this.GetValueUnZoomedAsIntX(iRight), this.GetValueUnZoomedAsIntY(iBottom));
            return true;
        }
        #endregion Helper functions


    } // Class ClassPictureEdit
} // namespace PicViewer
