/*
 * Draws lines, arrows, ellipses, rectangles, rounded rectangles, polygons, stars, speech bubbles,
 * hearts, paths, text and bitmaps onto the image held by the ClassPicture base, using
 * System.Drawing (GDI+). Most shapes come as a ladder of overloads: a PointCoord form unpacks to
 * integer corners, a form without a Graphics opens one on m_tImage, draws, disposes it and calls
 * CollectGarbage, and a Graphics form does the work so a caller can draw several shapes on one
 * surface. The Graphics forms apply DrawingSmoothingMode and DrawingInterpolationMode, can draw a
 * shadow outline in BackgroundColor shifted by DrawingShadowPosition, then fill when a brush is
 * given and stroke with the pen, turning any exception into false. Geometry helpers compute the
 * point lists and paths, and InitClassPictureDraw seeds every Drawing* setting and builds the
 * shared pens and brushes.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace PicViewer
{
    /// <summary>
    /// Every overload without a Graphics argument draws into the inherited m_tImage, so on an
    /// instance whose ImageIsValid check fails those overloads return false before creating any
    /// GDI+ object.
    /// </summary>
    public class ClassPictureDraw : ClassPicture
    {
        /// <summary>
        /// Public mutable defaults shared by all instances; InitClassPictureDraw copies them into
        /// the instance properties, so changing one affects only instances initialised afterwards.
        /// The font is read from SystemFonts once, when the type is first used.
        /// </summary>
        public static Font CPCD_FONT_DEF = SystemFonts.MenuFont;
        public static DashStyle CPCD_PEN_DASHSTYLE_DEF = DashStyle.Solid;
        public static DashCap CPCD_PEN_DASHCAP_DEF = DashCap.Round;
        public static LineCap CPCD_PEN_STARTCAP_DEF = LineCap.Round;
        public static LineCap CPCD_PEN_ENDCAP_DEF = LineCap.Round;
        public static BrushType CPCD_BRUSH_TYPE_DEF = BrushType.Solid;
        public static HatchStyle CPCD_BRUSH_HATCHSTYLE_DEF = HatchStyle.Horizontal;
        public static InterpolationMode CPCD_INTERPLATIONMODE_DEF = InterpolationMode.High;
        public static SmoothingMode CPCD_SMOOTHINGMODE_DEF = SmoothingMode.AntiAlias;
        public static TextRenderingHint CPCD_TEXTOUT_RENDERING_DEF = TextRenderingHint.AntiAlias;
        /// <summary>
        /// Used as the corner arc's bounding-box size in GetRoundRectanglePath, so the default of
        /// 30 gives corners of radius 15.
        /// </summary>
        public static int CPCD_ROUNDRECT_DIMENSION_DEF = 30;
        public static int CPCD_POLYGON_COUNT_DEF = 6;
        public static int CPCD_POLYGON_ANGLE_DEF = 0;
        /// <summary>
        /// Divides the outer radii to get the star's inner radii; 2 puts the inner points at half
        /// the outer radius.
        /// </summary>
        public static float CPCD_STAR_DIVISOR_DEF = 2;
        /// <summary>
        /// Total spread of an arrow head in degrees; each barb sits half of it, 25 degrees, off the
        /// line.
        /// </summary>
        public static int CPCD_ARROW_ANGLE_DEF = 50;
        /// <summary>
        /// Barb length in pixels; circle and square ends use it as their size as well.
        /// </summary>
        public static int CPCD_ARROW_LENGTH_DEF = 15;
        public static ArrowType CPCD_ARROW_TYPE_DEF = ArrowType.Arrow;
        /// <summary>
        /// Tail direction in degrees, clockwise from the top of the bubble in screen coordinates,
        /// so 135 points to the lower right.
        /// </summary>
        public static int CPCD_SPEECHBUBBLE_ANGLE_DEF = 135;
        /// <summary>
        /// Half-width of a filled tail's base, in degrees on each side of the tail direction.
        /// </summary>
        public static int CPCD_SPEECHBUBBLE_TAILANGLE_DEF = 5;
        /// <summary>
        /// The bubble ellipse is inset by this many pixels on every side, and the tail tip reaches
        /// this far beyond the ellipse edge.
        /// </summary>
        public static int CPCD_SPEECHBUBBLE_LENGTH_DEF = 25;
        public static SpeechBubbleType CPCD_SPEECHBUBBLE_TYPE_DEF = SpeechBubbleType.FilledTail;
        /// <summary>
        /// Also the fallback that GetPenFromColor and GetPenFromColorWithWidth restore whenever
        /// DrawingPenWidth is zero or negative.
        /// </summary>
        public static int CPCD_PEN_WIDTH_DEF = 6;
        /// <summary>
        /// Gradient defaults: point A becomes the origin and point B the size of the gradient
        /// rectangle, scaled by the zoom factor in GetBrushFromColor, so the default is a 20 by 20
        /// tile with a 45 degree gradient.
        /// </summary>
        public static int CPCD_BRUSH_LINEARANGLE_DEF = 45;
        public static int CPCD_BRUSH_LINEARPOINTAX_DEF = 0;
        public static int CPCD_BRUSH_LINEARPOINTAY_DEF = 0;
        public static int CPCD_BRUSH_LINEARPOINTBX_DEF = 20;
        public static int CPCD_BRUSH_LINEARPOINTBY_DEF = 20;
        /// <summary>
        /// Shadow offset in pixels; positive values move the shadow right and down.
        /// </summary>
        public static int CPCD_SHADOWX_DEF = 2;
        public static int CPCD_SHADOWY_DEF = 2;

        /// <summary>
        /// Decoration for the ends of a line: plain forms put it at the second point (iRight,
        /// iBottom), Reverse forms only at the first point (iLeft, iTop), Double forms at both.
        /// </summary>
        public enum ArrowType { Arrow, DoubleArrow, ReverseArrow, Circle, DoubleCircle, ReverseCircle, Square, DoubleSquare, ReverseSquare };
        /// <summary>
        /// None makes GetBrushFromColor return null, which the drawing methods take as "no fill".
        /// </summary>
        public enum BrushType { None, Solid, Hatch, LinearGradient };

        public DashCap DrawingPenDashCap { get; set; }
        public LineCap DrawingPenStartCap { get; set; }
        public LineCap DrawingPenEndCap { get; set; }
        public DashStyle DrawingPenDashStyle { get; set; }
        public BrushType DrawingBrushType { get; set; }
        /// <summary>
        /// Read only by InitBrushes, where it picks the kind of brush built for TextBrush.
        /// </summary>
        public BrushType DrawingBrushTypeText { get; set; }
        public HatchStyle DrawingBrushHatchType { get; set; }
        public Font DrawingFont { get; set; }
        public TextRenderingHint DrawingTextOutRendering { get; set; }
        public int DrawingPenWidth { get; set; }
        /// <summary>
        /// Like the other shape settings below, these are seeded from the defaults, but the shape
        /// methods receive dimension, counts, angles and lengths as parameters instead of reading
        /// these properties; DrawingSpeechBubbleTailAngle is the exception.
        /// </summary>
        public int DrawingRoundRectDimension { get; set; }
        public int DrawingArrowLength { get; set; }
        public int DrawingArrowAngle { get; set; }
        public ArrowType DrawingArrowType { get; set; }
        public int DrawingSpeechBubbleLength { get; set; }
        public int DrawingSpeechBubbleAngle { get; set; }
        /// <summary>
        /// Read directly by GetSpeechBubbleTail rather than passed in, so it shapes every filled
        /// tail drawn by this instance.
        /// </summary>
        public int DrawingSpeechBubbleTailAngle { get; set; }
        public SpeechBubbleType DrawingSpeechBubbleType { get; set; }
        public int DrawingPolygonCount { get; set; }
        public int DrawingPolygonAngle { get; set; }
        public float DrawingStarDivisor { get; set; }
        public int DrawingBrushLinearAngle { get; set; }
        public int DrawingBrushLinearPointAX { get; set; }
        public int DrawingBrushLinearPointAY { get; set; }
        public int DrawingBrushLinearPointBX { get; set; }
        public int DrawingBrushLinearPointBY { get; set; }
        /// <summary>
        /// The shape methods take shadow as their bShadow argument and do not read this flag.
        /// </summary>
        public bool DrawingUseShadow { get; set; }
        /// <summary>
        /// Added to every coordinate of a shadow, so it must not be null when any method is called
        /// with bShadow true.
        /// </summary>
        public PointCoord DrawingShadowPosition { get; set; }
        public InterpolationMode DrawingInterpolationMode { get; set; }
        public SmoothingMode DrawingSmoothingMode { get; set; }
        /// <summary>
        /// Read only by InitBrushes: false forces alpha 255 on ForegroundPen and BackgroundBrush
        /// regardless of the colour alphas.
        /// </summary>
        public bool DrawingUseAlpha { get; set; }

        /// <summary>
        /// The base constructor runs first, then the drawing settings and shared pens and brushes
        /// are built.
        /// </summary>
        public ClassPictureDraw()
        {
            InitClassPictureDraw();
        }

        /// <summary>
        /// Settings are initialised before the file is loaded, so they exist even if loading fails.
        /// </summary>
        public ClassPictureDraw(string sFileName)
        {
            InitClassPictureDraw();
            LoadFromFile(sFileName);
        }

        /// <summary>
        /// Settings are initialised before the image is assigned, as in the other constructors.
        /// </summary>
        public ClassPictureDraw(Image tImage)
        {
            InitClassPictureDraw();
            SetImage(tImage);
        }

        /// <summary>
        /// Resets every drawing setting to its default, discarding any values set earlier, and
        /// finishes by rebuilding the shared pens and brushes.
        /// </summary>
        public void InitClassPictureDraw()
        {
            DrawingFont = CPCD_FONT_DEF;
            DrawingRoundRectDimension = CPCD_ROUNDRECT_DIMENSION_DEF;
            DrawingArrowLength = CPCD_ARROW_LENGTH_DEF;
            DrawingArrowAngle = CPCD_ARROW_ANGLE_DEF;
            DrawingArrowType = CPCD_ARROW_TYPE_DEF;
            DrawingSpeechBubbleLength = CPCD_SPEECHBUBBLE_LENGTH_DEF;
            DrawingSpeechBubbleAngle = CPCD_SPEECHBUBBLE_ANGLE_DEF;
            DrawingSpeechBubbleType = CPCD_SPEECHBUBBLE_TYPE_DEF;
            DrawingSpeechBubbleTailAngle = CPCD_SPEECHBUBBLE_TAILANGLE_DEF;
            DrawingPolygonCount = CPCD_POLYGON_COUNT_DEF;
            DrawingPolygonAngle = CPCD_POLYGON_ANGLE_DEF;
            DrawingStarDivisor = CPCD_STAR_DIVISOR_DEF;
            DrawingPenWidth = CPCD_PEN_WIDTH_DEF;
            DrawingPenDashCap = CPCD_PEN_DASHCAP_DEF;
            DrawingPenStartCap = CPCD_PEN_STARTCAP_DEF;
            DrawingPenEndCap = CPCD_PEN_ENDCAP_DEF;
            DrawingPenDashStyle = CPCD_PEN_DASHSTYLE_DEF;
            DrawingBrushType = CPCD_BRUSH_TYPE_DEF;
            DrawingBrushTypeText = CPCD_BRUSH_TYPE_DEF;
            DrawingBrushHatchType = CPCD_BRUSH_HATCHSTYLE_DEF;
            DrawingBrushLinearAngle = CPCD_BRUSH_LINEARANGLE_DEF;
            DrawingBrushLinearPointAX = CPCD_BRUSH_LINEARPOINTAX_DEF;
            DrawingBrushLinearPointAY = CPCD_BRUSH_LINEARPOINTAY_DEF;
            DrawingBrushLinearPointBX = CPCD_BRUSH_LINEARPOINTBX_DEF;
            DrawingBrushLinearPointBY = CPCD_BRUSH_LINEARPOINTBY_DEF;
            DrawingShadowPosition = new PointCoord(CPCD_SHADOWX_DEF, CPCD_SHADOWY_DEF);
            DrawingUseShadow = false;
            DrawingTextOutRendering = CPCD_TEXTOUT_RENDERING_DEF;
            DrawingInterpolationMode = CPCD_INTERPLATIONMODE_DEF;
            DrawingSmoothingMode = CPCD_SMOOTHINGMODE_DEF;
            // Alpha is turned on before InitBrushes runs, so the first pens and brushes use the
            // colours' own alpha values.
            DrawingUseAlpha = true;
            // Must come last because InitBrushes reads the pen width, dash style, caps, brush
            // types and DrawingUseAlpha assigned above.
            InitBrushes();
        }

        /// <summary>
        /// Despite the names, the two points are simply the start and end of the line; nothing
        /// requires the first to be above or left of the second.
        /// </summary>
        public bool DrawLine(PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, bool bShadow = false)
        { return DrawLine(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, bShadow); }

        /// <summary>
        /// Draws onto the owned image through a Graphics it creates and disposes itself; the same
        /// wrapper shape is repeated for every primitive below.
        /// </summary>
        public bool DrawLine(int iLeft, int iTop, int iRight, int iBottom, Pen tPen, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawLine(tGraphics, iLeft, iTop, iRight, iBottom, tPen, bShadow);
            tGraphics.Dispose();

            // CollectGarbage is called after every self-contained draw, so drawing many shapes one
            // call at a time pays that cost per shape; the Graphics overloads avoid it.
            CollectGarbage();

            return bResult;
        }

        public bool DrawLine(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, bool bShadow = false)
        { return DrawLine(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, bShadow); }

        /// <summary>
        /// Draws the shadow first and the line over it, so where they overlap the line wins.
        /// </summary>
        public bool DrawLine(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, Pen tPen, bool bShadow = false)
        {
            Pen tShadowPen;

            try
            {
                // Unlike the other Graphics overloads, this one also requires the owned image to
                // be valid, so it returns false without a loaded image even when drawing on a
                // caller's Graphics.
                if(!ImageIsValid())
                    return false;

                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                if(bShadow)
                {
                    // The shadow pen uses the background colour and alpha at the current
                    // DrawingPenWidth, not the width of tPen, so a thin line can get a thicker
                    // shadow.
                    tShadowPen = GetPenFromColor(BackgroundColor, 1, BackgroundColorAlpha);
                    tGraphics.DrawLine(tShadowPen, iLeft + DrawingShadowPosition.X, iTop + DrawingShadowPosition.Y, iRight + DrawingShadowPosition.X, iBottom + DrawingShadowPosition.Y);
                    tShadowPen.Dispose();
                }
                // A null or disposed pen throws here and is reported as false by the catch below.
                tGraphics.DrawLine(tPen, iLeft, iTop, iRight, iBottom);
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public bool DrawArrow(PointCoord tTopLeft, PointCoord tBottomRight, int iAngle, int iLength, ArrowType tType, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawArrow(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iAngle, iLength, tType, tPen, tBrush, bShadow); }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage, creating and disposing it around
        /// the call.
        /// </summary>
        public bool DrawArrow(int iLeft, int iTop, int iRight, int iBottom, int iAngle, int iLength, ArrowType tType, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawArrow(tGraphics, iLeft, iTop, iRight, iBottom, iAngle, iLength, tType, tPen, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawArrow(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, int iAngle, int iLength, ArrowType tType, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawArrow(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iAngle, iLength, tType, tPen, tBrush, bShadow); }

        /// <summary>
        /// Line-style ends draw the full line first and then the heads on top. Circle and square
        /// ends draw the shape first, then a line whose ends are pulled back to the shape's near
        /// edge so the line does not cross it. Each stroke and fill repeats the shadow, so heads
        /// get their own shadows. The inner drawing calls' return values are ignored, so this
        /// returns true unless something throws here.
        /// </summary>
        public bool DrawArrow(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, int iAngle, int iLength, ArrowType tType, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            Point[] taPointsA = new Point[] {};
            Point tStart = new Point(), tEnd = new Point();
            GraphicsPath tPath = null;

            try
            {
                tStart.X = iLeft;
                tStart.Y = iTop;
                tEnd.X = iRight;
                tEnd.Y = iBottom;
                // For arrow heads GetArrowPoints supplies the tip in [1] and the two barb ends in
                // [2] and [3]; swapping the argument order puts the tip on the other end.
                if((tType == ArrowType.Arrow) || (tType == ArrowType.DoubleArrow) || (tType == ArrowType.ReverseArrow))
                {
                    //Dibuja la linea principal
                    DrawLine(tGraphics, iLeft, iTop, iRight, iBottom, tPen, bShadow);
                    //Si se pidio una flecha en el principio
                    if((tType == ArrowType.Arrow) || (tType == ArrowType.DoubleArrow))
                    {
                        //Obtiene los puntos de la flecha
                        taPointsA = GetArrowPoints(iLeft, iTop, iRight, iBottom, iAngle, iLength);
                        // Without a brush the head is two open barbs; with one it becomes a closed
                        // triangle tip-barb-barb that DrawPath fills and then outlines.
                        if(tBrush == null)
                        {
                            //Dibuja la flecha
                            DrawLine(tGraphics, taPointsA[1], taPointsA[2], tPen, bShadow);
                            DrawLine(tGraphics, taPointsA[1], taPointsA[3], tPen, bShadow);
                        }
                        else
                        {
                            // Each head gets a fresh path that is disposed right after drawing, so
                            // the second head never reuses the first path.
                            tPath = new GraphicsPath();
                            tPath.AddLine(taPointsA[1], taPointsA[2]);
                            tPath.AddLine(taPointsA[2], taPointsA[3]);
                            tPath.AddLine(taPointsA[3], taPointsA[1]);
                            DrawPath(tGraphics, tPath, tPen, tBrush, bShadow);
                            tPath.Dispose();
                        }
                    }
                    //Si se pidio la flecha en el fin
                    if((tType == ArrowType.DoubleArrow) || (tType == ArrowType.ReverseArrow))
                    {
                        //Obtiene los puntos de la flecha
                        taPointsA = GetArrowPoints(iRight, iBottom, iLeft, iTop, iAngle, iLength);
                        // Same as the first head, but the points were computed from the reversed
                        // line, so the tip is (iLeft, iTop).
                        if(tBrush == null)
                        {
                            //Dibuja la flecha
                            DrawLine(tGraphics, taPointsA[1], taPointsA[2], tPen, bShadow);
                            DrawLine(tGraphics, taPointsA[1], taPointsA[3], tPen, bShadow);
                        }
                        else
                        {
                            tPath = new GraphicsPath();
                            tPath.AddLine(taPointsA[1], taPointsA[2]);
                            tPath.AddLine(taPointsA[2], taPointsA[3]);
                            tPath.AddLine(taPointsA[3], taPointsA[1]);
                            DrawPath(tGraphics, tPath, tPen, tBrush, bShadow);
                            tPath.Dispose();
                        }
                    }
                }

                // The circle is centred on the line end with a bounding box of iLength/2 on each
                // side, using integer division: for iLength 15 it is 14 pixels wide, and point
                // [4], 7 pixels back along the line, sits on its edge and becomes the new line
                // end.
                if((tType == ArrowType.Circle) || (tType == ArrowType.DoubleCircle) || (tType == ArrowType.ReverseCircle))
                {
                    //Si se pidio un circulo al principio
                    if((tType == ArrowType.Circle) || (tType == ArrowType.DoubleCircle))
                    {
                        //Obtiene los puntos del circulo
                        taPointsA = GetArrowPoints(iLeft, iTop, iRight, iBottom, iAngle, iLength);
                        //Dibuja el circulo
                        DrawEllipse(tGraphics, taPointsA[1].X - iLength / 2, taPointsA[1].Y - iLength / 2, taPointsA[1].X + iLength / 2, taPointsA[1].Y + iLength / 2, tPen, tBrush, bShadow);
                        //Remueve los puntos para dibujar la linea
                        tEnd.X = taPointsA[4].X;
                        tEnd.Y = taPointsA[4].Y;
                    }
                    //Si se pidio un circulo en el final
                    if((tType == ArrowType.DoubleCircle) || (tType == ArrowType.ReverseCircle))
                    {
                        //Obtiene los puntos del circulo
                        taPointsA = GetArrowPoints(iRight, iBottom, iLeft, iTop, iAngle, iLength);
                        //Dibuja el circulo
                        DrawEllipse(tGraphics, taPointsA[1].X - iLength / 2, taPointsA[1].Y - iLength / 2, taPointsA[1].X + iLength / 2, taPointsA[1].Y + iLength / 2, tPen, tBrush, bShadow);
                        //Remueve los puntos para dibujar la linea
                        tStart.X = taPointsA[4].X;
                        tStart.Y = taPointsA[4].Y;
                    }
                    // Drawn after both circles so the shortened line starts and ends at their
                    // edges; with only one circle the other end keeps its original point.
                    DrawLine(tGraphics, tStart, tEnd, tPen, bShadow);
                }

                // The square's near side passes through point [4], half the length back from the
                // line end, and the line is pulled back to that point.
                if((tType == ArrowType.Square) || (tType == ArrowType.DoubleSquare) || (tType == ArrowType.ReverseSquare))
                {
                    //Si se pidio un cuadrado al principio
                    if((tType == ArrowType.Square) || (tType == ArrowType.DoubleSquare))
                    {
                        //Obtiene los puntos del cuadrado
                        taPointsA = GetArrowPoints(iLeft, iTop, iRight, iBottom, iAngle, iLength);
                        // Corners are visited 5, 7, 8, 6 so the outline goes around the square
                        // instead of crossing its diagonal; DrawPath treats a null brush as
                        // outline only.
                        tPath = new GraphicsPath();
                        tPath.AddLine(taPointsA[5], taPointsA[7]);
                        tPath.AddLine(taPointsA[7], taPointsA[8]);
                        tPath.AddLine(taPointsA[8], taPointsA[6]);
                        tPath.AddLine(taPointsA[6], taPointsA[5]);
                        DrawPath(tGraphics, tPath, tPen, tBrush, bShadow);
                        tPath.Dispose();
                        //Remueve los puntos para dibujar la linea
                        tEnd.X = taPointsA[4].X;
                        tEnd.Y = taPointsA[4].Y;
                    }
                    //Si se pidio un rectagulo en el final
                    if((tType == ArrowType.DoubleSquare) || (tType == ArrowType.ReverseSquare))
                    {
                        //Obtiene los puntos del cuadrado
                        taPointsA = GetArrowPoints(iRight, iBottom, iLeft, iTop, iAngle, iLength);
                        tPath = new GraphicsPath();
                        tPath.AddLine(taPointsA[5], taPointsA[7]);
                        tPath.AddLine(taPointsA[7], taPointsA[8]);
                        tPath.AddLine(taPointsA[8], taPointsA[6]);
                        tPath.AddLine(taPointsA[6], taPointsA[5]);
                        DrawPath(tGraphics, tPath, tPen, tBrush, bShadow);
                        tPath.Dispose();
                        //Remueve los puntos para dibujar la linea
                        tStart.X = taPointsA[4].X;
                        tStart.Y = taPointsA[4].Y;
                    }
                    // The connecting line is drawn last, over the squares, between the pulled-back
                    // end points.
                    DrawLine(tGraphics, tStart, tEnd, tPen, bShadow);
                }
                // A type matching none of the three groups draws nothing and still returns true.
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        /// <summary>
        /// Returns nine points for a line from (iLeft, iTop) to (iRight, iBottom): [0] start, [1]
        /// end used as tip, [2] and [3] barb ends, [4] the point iLength/2 back from the tip along
        /// the line, and [5] to [8] the corners of a square built from [4]. All trigonometry works
        /// in degrees converted to radians, and each coordinate is truncated to int.
        /// </summary>
        protected Point[] GetArrowPoints(int iLeft, int iTop, int iRight, int iBottom, int iAngle, int iLength)
        {
            double dFinalAngle = 0, dLineAngle;
            Point[] taPoints = new Point[9] {new Point(), new Point(), new Point(), new Point(), new Point(), new Point(), new Point(), new Point(), new Point()};

            //Obtiene el angulo de la linea
            if(iLeft == iRight)
                dLineAngle = 0;
            else
                dLineAngle = Math.Atan((iBottom-iTop)/(double)(iRight-iLeft))*360/(2*Math.PI);

            // Turns the atan result into the direction from start to end in degrees,
            // counter-clockwise with y pointing up, since screen y grows downward. For a line from
            // (0,0) to (10,-10) atan gives -45 and this branch yields 45; from (0,0) to (-10,10)
            // it gives -45 and yields 225. If both points coincide no branch matches and the
            // direction stays 0.
            if((iRight > iLeft) && (iBottom == iTop))
                dFinalAngle = 0;
            else if((iRight > iLeft) && (iBottom < iTop))
                dFinalAngle = 0 - dLineAngle;
            else if((iRight == iLeft) && (iBottom < iTop))
                dFinalAngle = 90;
            else if((iRight < iLeft) && (iBottom < iTop))
                dFinalAngle = 180 - dLineAngle;
            else if((iRight < iLeft) && (iBottom == iTop))
                dFinalAngle = 180;
            else if((iRight < iLeft) && (iBottom > iTop))
                dFinalAngle = 180 - dLineAngle;
            else if((iRight == iLeft) && (iBottom > iTop))
                dFinalAngle = 270;
            else if((iRight > iLeft) && (iBottom > iTop))
                dFinalAngle = 360 - dLineAngle;

            // Subtracting cos and adding sin steps backwards from the tip, because the direction
            // has y up while screen y points down.
            taPoints[0].X = iLeft;
            taPoints[0].Y = iTop;
            taPoints[1].X = iRight;
            taPoints[1].Y = iBottom;
            // Barbs sit iLength from the tip at half of iAngle on either side of the line. For
            // (0,0) to (100,0), angle 50 and length 15, the direction is 0 and [2] is (86,-6) and
            // [3] is (86,6) after truncation.
            taPoints[2].X = (int)(taPoints[1].X - iLength * Math.Cos((dFinalAngle - (iAngle / 2.0)) * (2.0 * Math.PI) / 360.0));
            taPoints[2].Y = (int)(taPoints[1].Y + iLength * Math.Sin((dFinalAngle - (iAngle / 2.0)) * (2.0 * Math.PI) / 360.0));
            taPoints[3].X = (int)(taPoints[1].X - iLength * Math.Cos((dFinalAngle + (iAngle / 2.0)) * (2.0 * Math.PI) / 360.0));
            taPoints[3].Y = (int)(taPoints[1].Y + iLength * Math.Sin((dFinalAngle + (iAngle / 2.0)) * (2.0 * Math.PI) / 360.0));
            // iLength / 2 is integer division, so with length 15 [4] lies 7 pixels back from the
            // tip: (93,0) for the example line.
            taPoints[4].X = (int)(taPoints[1].X - (iLength / 2) * Math.Cos((dFinalAngle * (2.0 * Math.PI)) / 360.0));
            taPoints[4].Y = (int)(taPoints[1].Y + (iLength / 2) * Math.Sin((dFinalAngle * (2.0 * Math.PI)) / 360.0));
            // [5] and [7] lie iLength/2 to either side of [4], and [6] and [8] lie iLength further
            // along the line direction. For the example line this gives (93,-7), (108,-7), (93,7)
            // and (108,7), a square that reaches 8 pixels past the tip.
            taPoints[5].X = (int)(taPoints[4].X - (iLength / 2) * Math.Cos(((dFinalAngle - 90) * (2.0 * Math.PI)) / 360.0));
            taPoints[5].Y = (int)(taPoints[4].Y + (iLength / 2) * Math.Sin(((dFinalAngle - 90) * (2.0 * Math.PI)) / 360.0));
            taPoints[6].X = (int)(taPoints[5].X - iLength * Math.Cos(((dFinalAngle + 180) * (2.0 * Math.PI)) / 360.0));
            taPoints[6].Y = (int)(taPoints[5].Y + iLength * Math.Sin(((dFinalAngle + 180) * (2.0 * Math.PI)) / 360.0));
            taPoints[7].X = (int)(taPoints[4].X - (iLength / 2) * Math.Cos(((dFinalAngle + 90) * (2.0 * Math.PI)) / 360.0));
            taPoints[7].Y = (int)(taPoints[4].Y + (iLength / 2) * Math.Sin(((dFinalAngle + 90) * (2.0 * Math.PI)) / 360.0));
            taPoints[8].X = (int)(taPoints[7].X - iLength * Math.Cos(((dFinalAngle + 180) * (2.0 * Math.PI)) / 360.0));
            taPoints[8].Y = (int)(taPoints[7].Y + iLength * Math.Sin(((dFinalAngle + 180) * (2.0 * Math.PI)) / 360.0));
            return taPoints;
        }

        /// <summary>
        /// Only the PointCoord form draws on the owned image; it passes the points on without
        /// unpacking them.
        /// </summary>
        public bool DrawEllipse(PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawEllipse(tGraphics, tTopLeft, tBottomRight, tPen, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawEllipse(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawEllipse(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, tBrush, bShadow); }

        /// <summary>
        /// Draws shadow outline, then fill, then outline, so the outline stays visible over the
        /// fill and the fill over the shadow.
        /// </summary>
        public bool DrawEllipse(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            Pen tShadowPen;

            try
            {
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;

                if(bShadow)
                {
                    tShadowPen = GetPenFromColor(BackgroundColor, 1, BackgroundColorAlpha);
                    tGraphics.DrawEllipse(tShadowPen, GetRectangleFromCoordinates(iLeft + DrawingShadowPosition.X, iTop + DrawingShadowPosition.Y, iRight + DrawingShadowPosition.X, iBottom + DrawingShadowPosition.Y));
                    tShadowPen.Dispose();
                }

                // A null brush skips the fill and leaves an outline only.
                if(tBrush != null)
                    tGraphics.FillEllipse(tBrush, GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom));

                tGraphics.DrawEllipse(tPen, GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom));
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        /// <summary>
        /// Rectangles follow the same order as ellipses: shadow outline, optional fill, then
        /// outline.
        /// </summary>
        public bool DrawRectangle(PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawRectangle(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, tBrush, bShadow); }

        public bool DrawRectangle(int iLeft, int iTop, int iRight, int iBottom, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawRectangle(tGraphics, iLeft, iTop, iRight, iBottom, tPen, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawRectangle(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawRectangle(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, tBrush, bShadow); }

        public bool DrawRectangle(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            Pen tShadowPen;

            try
            {
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;

                if(bShadow)
                {
                    tShadowPen = GetPenFromColor(BackgroundColor, 1, BackgroundColorAlpha);
                    tGraphics.DrawRectangle(tShadowPen, GetRectangleFromCoordinates(iLeft + DrawingShadowPosition.X, iTop + DrawingShadowPosition.Y, iRight + DrawingShadowPosition.X, iBottom + DrawingShadowPosition.Y));
                    tShadowPen.Dispose();
                }

                // The fill goes through FillRectangle, which reports its own failure as false;
                // that result is ignored here.
                if(tBrush != null)
                    FillRectangle(tGraphics, iLeft, iTop, iRight, iBottom, tBrush);

                tGraphics.DrawRectangle(tPen, GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom));
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public bool FillRectangle(PointCoord tTopLeft, PointCoord tBottomRight, Brush tBrush)
        { return FillRectangle(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tBrush); }

        /// <summary>
        /// Wraps the brush form of FillRectangle with a surface on m_tImage.
        /// </summary>
        public bool FillRectangle(int iLeft, int iTop, int iRight, int iBottom, Brush tBrush)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = FillRectangle(tGraphics, iLeft, iTop, iRight, iBottom, tBrush);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool FillRectangle(PointCoord tTopLeft, PointCoord tBottomRight, Bitmap tBitmap)
        { return FillRectangle(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tBitmap); }

        /// <summary>
        /// Wraps the bitmap form of FillRectangle; the bitmap is scaled into the rectangle rather
        /// than tiled.
        /// </summary>
        public bool FillRectangle(int iLeft, int iTop, int iRight, int iBottom, Bitmap tBitmap)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = FillRectangle(tGraphics, iLeft, iTop, iRight, iBottom, tBitmap);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool FillRectangle(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, Bitmap tBitmap)
        { return FillRectangle(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tBitmap); }

        /// <summary>
        /// DrawImage with a destination rectangle stretches the whole bitmap to fit it, using the
        /// configured interpolation mode.
        /// </summary>
        public bool FillRectangle(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, Bitmap tBitmap)
        {
            try
            {
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                tGraphics.DrawImage(tBitmap, GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom));
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public bool FillRectangle(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, Brush tBrush)
        { return FillRectangle(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tBrush); }

        /// <summary>
        /// Unlike the other Graphics overloads, this one leaves the Graphics' smoothing and
        /// interpolation modes as they are.
        /// </summary>
        public bool FillRectangle(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, Brush tBrush)
        {
            try
            {
                tGraphics.FillRectangle(tBrush, GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom));
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public bool DrawRoundRectangle(PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, int iDimension, Brush tBrush = null, bool bShadow = false)
        { return DrawRoundRectangle(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, iDimension, tBrush, bShadow); }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage.
        /// </summary>
        public bool DrawRoundRectangle(int iLeft, int iTop, int iRight, int iBottom, Pen tPen, int iDimension, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawRoundRectangle(tGraphics, iLeft, iTop, iRight, iBottom, tPen, iDimension, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawRoundRectangle(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, int iDimension, Brush tBrush = null, bool bShadow = false)
        { return DrawRoundRectangle(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, iDimension, tBrush, bShadow); }

        /// <summary>
        /// The path comes from GetRoundRectanglePath and is drawn through DrawPath, which handles
        /// shadow, fill and outline, then disposed here.
        /// </summary>
        public bool DrawRoundRectangle(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, Pen tPen, int iDimension, Brush tBrush = null, bool bShadow = false)
        {
            GraphicsPath tPath;

            try
            {
                tPath = GetRoundRectanglePath(iLeft, iTop, iRight, iBottom, iDimension);
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                DrawPath(tGraphics, tPath, tPen, tBrush, bShadow);
                tPath.Dispose();
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public GraphicsPath GetRoundRectanglePath(PointCoord tTopLeft, PointCoord tBottomRight, int iDimension)
        { return GetRoundRectanglePath(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iDimension); }

        /// <summary>
        /// Builds a closed path of four corner arcs whose bounding boxes are iDimension square,
        /// giving corners of radius iDimension/2. The caller owns the returned path and must
        /// dispose it.
        /// </summary>
        public GraphicsPath GetRoundRectanglePath(int iLeft, int iTop, int iRight, int iBottom, int iDimension)
        {
            Rectangle tRectangle;
            GraphicsPath tPath = new GraphicsPath();

            tRectangle = GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom);
            // Falls back to a plain rectangle when the dimension is not positive or the corners
            // would not fit. For a rectangle 100 wide and 60 high, a dimension of 40 passes (60 is
            // under 100 and not over 60), while 41 fails because 61.5 exceeds the height.
            if((iDimension <= 0) || ((iDimension * 1.5) >= tRectangle.Width) || ((iDimension * 1.5) > tRectangle.Height))
                tPath.AddRectangle(tRectangle);
            else
            {
                // Arcs go clockwise from the top-left corner; within one figure GraphicsPath joins
                // each arc's end to the next arc's start with a straight segment, which forms the
                // top, right and bottom edges.
                tPath.AddArc(tRectangle.X, tRectangle.Y, iDimension, iDimension, 180, 90);
                tPath.AddArc(tRectangle.X + tRectangle.Width - iDimension, tRectangle.Y, iDimension, iDimension, 270, 90);
                tPath.AddArc(tRectangle.X + tRectangle.Width - iDimension, tRectangle.Y + tRectangle.Height - iDimension, iDimension, iDimension, 0, 90);
                tPath.AddArc(tRectangle.X, tRectangle.Y + tRectangle.Height - iDimension, iDimension, iDimension, 90, 90);
                // This segment runs up the left edge toward the top-left arc's start at half the
                // dimension below the top.
                tPath.AddLine(tRectangle.X, tRectangle.Y + tRectangle.Height - iDimension, tRectangle.X, tRectangle.Y + iDimension / 2);
                // Flatten turns the arcs into line segments, so the result contains only straight
                // segments.
                tPath.Flatten();
            }
            return tPath;
        }

        public bool DrawPolygon(PointCoord tTopLeft, PointCoord tBottomRight, int iCount, int iAngle, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawPolygon(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iCount, iAngle, tPen, tBrush, bShadow); }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage.
        /// </summary>
        public bool DrawPolygon(int iLeft, int iTop, int iRight, int iBottom, int iCount, int iAngle, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawPolygon(tGraphics, iLeft, iTop, iRight, iBottom, iCount, iAngle, tPen, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawPolygon(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, int iCount, int iAngle, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawPolygon(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iCount, iAngle, tPen, tBrush, bShadow); }

        /// <summary>
        /// Builds the point list once for the shape and again shifted by the shadow offset, rather
        /// than translating the first list.
        /// </summary>
        public bool DrawPolygon(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, int iCount, int iAngle, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            List<Point> taPoints, taPointsShadow;
            Pen tShadowPen;

            try
            {
                taPoints = GetPolygon(iLeft, iTop, iRight, iBottom, iCount, iAngle);
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                if(bShadow)
                {
                    tShadowPen = GetPenFromColor(BackgroundColor, 1, BackgroundColorAlpha);
                    // The shadow polygon is recomputed from shifted corners, which yields the same
                    // shape moved by the offset.
                    taPointsShadow = GetPolygon(iLeft + DrawingShadowPosition.X, iTop + DrawingShadowPosition.Y, iRight + DrawingShadowPosition.X, iBottom + DrawingShadowPosition.Y, iCount, iAngle);
                    tGraphics.DrawPolygon(tShadowPen, taPointsShadow.ToArray());
                    tShadowPen.Dispose();
                }

                if(tBrush != null)
                    FillPolygon(tGraphics, taPoints.ToArray(), tBrush);

                tGraphics.DrawPolygon(tPen, taPoints.ToArray());
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public List<Point> GetPolygon(PointCoord tTopLeft, PointCoord tBottomRight, int iCount, int iAngle)
        { return GetPolygon(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iCount, iAngle); }

        /// <summary>
        /// Uses the centre and half-size of the rectangle as centre and radii, so the polygon is
        /// inscribed in an ellipse that fills the box.
        /// </summary>
        public List<Point> GetPolygon(int iLeft, int iTop, int iRight, int iBottom, int iCount, int iAngle)
        {
            Rectangle tRect;
            Point tCenter;

            tRect = GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom);
            tCenter = new Point(tRect.X + tRect.Width / 2, tRect.Y + tRect.Height / 2);
            // The flags record whether the corners were given right to left or bottom to top, so
            // the shape mirrors with the direction in which it was dragged.
            return GetPolygon(tCenter, iCount, tRect.Width / 2, tRect.Height / 2, iAngle, (iLeft > iRight), (iTop > iBottom));
        }

        /// <summary>
        /// Places iCount vertices evenly around an ellipse. Angle 0 points straight down from the
        /// centre, because x uses sin and y uses cos with screen y growing downward. Four vertices
        /// on a 100 by 100 box at the origin come out near (50,100), (100,50), (50,0) and (0,50).
        /// </summary>
        public List<Point> GetPolygon(Point tCenter, int iCount, float fRadiusX, float fRadiusY, float fStartAngle, bool bInvertX = false, bool bInvertY = false)
        {
            List<Point> taPoints = new List<Point>();
            float fAngle;

            // Mirroring: with fStartAngle 0 and bInvertY set, the start becomes 180 and the first
            // vertex moves to the top; bInvertX then reflects left and right.
            if(bInvertY)
                fStartAngle = 180 - fStartAngle;
            if(bInvertX)
                fStartAngle = 360 - fStartAngle;
            // The float step is 360/iCount; with a count of 0 it becomes infinite and only one
            // point is produced.
            for(float fCurrent = fStartAngle; fCurrent < (360 + fStartAngle); fCurrent += 360f / (float)iCount)
            {
                fAngle = (float)((Math.PI/180) * fCurrent);
                // Coordinates are truncated toward zero, so vertices can land one pixel short of
                // the exact value.
                taPoints.Add(new Point((int)(tCenter.X + Math.Sin(fAngle) * fRadiusX), (int)(tCenter.Y + Math.Cos(fAngle) * fRadiusY)));
            }
            return taPoints;
        }

        /// <summary>
        /// Fills the polygon as given; closing the shape is left to GDI+.
        /// </summary>
        public bool FillPolygon(Graphics tGraphics, Point[] taPoints, Brush tBrush)
        {
            try
            {
                tGraphics.FillPolygon(tBrush, taPoints);
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public bool DrawStar(PointCoord tTopLeft, PointCoord tBottomRight, int iCount, int iAngle, float fDivisor, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawStar(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iCount, iAngle, fDivisor, tPen, tBrush, bShadow); }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage.
        /// </summary>
        public bool DrawStar(int iLeft, int iTop, int iRight, int iBottom, int iCount, int iAngle, float fDivisor, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawStar(tGraphics, iLeft, iTop, iRight, iBottom, iCount, iAngle, fDivisor, tPen, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawStar(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, int iCount, int iAngle, float fDivisor, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawStar(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iCount, iAngle, fDivisor, tPen, tBrush, bShadow); }

        /// <summary>
        /// Same flow as DrawPolygon, using the star outline from GetStar with outer and inner
        /// points alternating.
        /// </summary>
        public bool DrawStar(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, int iCount, int iAngle, float fDivisor, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            List<Point> taPoints, taPointsShadow;
            Pen tShadowPen;

            try
            {
                taPoints = GetStar(iLeft, iTop, iRight, iBottom, iCount, iAngle, fDivisor);
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                if(bShadow)
                {
                    tShadowPen = GetPenFromColor(BackgroundColor, 1, BackgroundColorAlpha);
                    taPointsShadow = GetStar(iLeft + DrawingShadowPosition.X, iTop + DrawingShadowPosition.Y, iRight + DrawingShadowPosition.X, iBottom + DrawingShadowPosition.Y, iCount, iAngle, fDivisor);
                    tGraphics.DrawPolygon(tShadowPen, taPointsShadow.ToArray());
                    tShadowPen.Dispose();
                }

                if(tBrush != null)
                    FillPolygon(tGraphics, taPoints.ToArray(), tBrush);
                tGraphics.DrawPolygon(tPen, taPoints.ToArray());
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public List<Point> GetStar(PointCoord tTopLeft, PointCoord tBottomRight, int iCount, int iAngle, float fDivisor)
        { return GetStar(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iCount, iAngle, fDivisor); }

        /// <summary>
        /// Derives centre, radii and mirror flags from the two corners exactly as GetPolygon does.
        /// </summary>
        public List<Point> GetStar(int iLeft, int iTop, int iRight, int iBottom, int iCount, int iAngle, float fDivisor)
        {
            Rectangle tRect;
            Point tCenter;

            tRect = GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom);
            tCenter = new Point(tRect.X + tRect.Width / 2, tRect.Y + tRect.Height / 2);
            return GetStar(tCenter, iCount, tRect.Width / 2, tRect.Height / 2, iAngle, fDivisor, (iLeft > iRight), (iTop > iBottom));
        }

        /// <summary>
        /// Adds an outer point at each step and, unless fDivisor is 0, an inner point half a step
        /// later at the radii divided by fDivisor. Five points with divisor 2 give a ten-point
        /// outline whose inner points lie at half the radius.
        /// </summary>
        public List<Point> GetStar(Point tCenter, int iCount, float fRadiusX, float fRadiusY, float fStartAngle, float fDivisor, bool bInvertX = false, bool bInvertY = false)
        {
            List<Point> taPoints = new List<Point>();
            float fAngle, fIntoAngle;

            // Half the angular step: 36 degrees for a count of 5, placing each inner point midway
            // between two outer points.
            fIntoAngle = 360f / (float)iCount / 2f;
            if(bInvertY)
                fStartAngle = 180 - fStartAngle;
            if(bInvertX)
                fStartAngle = 360 - fStartAngle;
            for(float fCurrent = fStartAngle; fCurrent < (360 + fStartAngle); fCurrent += 360f / (float)iCount)
            {
                fAngle = (float)((Math.PI/180) * fCurrent);
                taPoints.Add(new Point((int)(tCenter.X + Math.Sin(fAngle) * fRadiusX), (int)(tCenter.Y + Math.Cos(fAngle) * fRadiusY)));
                // A divisor of 0 skips the inner points, so the result is the plain polygon from
                // GetPolygon.
                if(fDivisor != 0)
                {
                    fAngle = (float)((Math.PI/180) * (fCurrent + fIntoAngle));
                    taPoints.Add(new Point((int)(tCenter.X + Math.Sin(fAngle) * (fRadiusX / fDivisor)), (int)(tCenter.Y + Math.Cos(fAngle) * (fRadiusY / fDivisor))));
                }
            }
            return taPoints;
        }

        /// <summary>
        /// LineTail draws the tail as an open polyline; FilledTail draws it as a closed triangle
        /// merged into the bubble.
        /// </summary>
        public enum SpeechBubbleType { LineTail, FilledTail };
        public bool DrawSpeechBubble(PointCoord tTopLeft, PointCoord tBottomRight, int iAngle, int iLength, SpeechBubbleType tType, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawSpeechBubble(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iAngle, iLength, tType, tPen, tBrush, bShadow); }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage.
        /// </summary>
        public bool DrawSpeechBubble(int iLeft, int iTop, int iRight, int iBottom, int iAngle, int iLength, SpeechBubbleType tType, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawSpeechBubble(tGraphics, iLeft, iTop, iRight, iBottom, iAngle, iLength, tType, tPen, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawSpeechBubble(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, int iAngle, int iLength, SpeechBubbleType tType, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawSpeechBubble(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, iAngle, iLength, tType, tPen, tBrush, bShadow); }

        /// <summary>
        /// Builds the ellipse path inside the box inset by iLength and a tail path from
        /// GetSpeechBubbleTail, then draws the shadow outlines before the bubble itself.
        /// </summary>
        public bool DrawSpeechBubble(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, int iAngle, int iLength, SpeechBubbleType tType, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            Point[] taTail = new Point[] {};
            Rectangle tRect;
            GraphicsPath tPath = new GraphicsPath(), tPathTail = new GraphicsPath();
            Pen tShadowPen;

            try
            {
                // The same inset is repeated inside GetSpeechBubbleTail, so the two must stay in
                // step for the tail to meet the ellipse.
                tRect = GetRectangleFromCoordinates(iLeft + iLength, iTop + iLength, iRight - iLength, iBottom - iLength);
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                tPath.AddEllipse(tRect);
                taTail = GetSpeechBubbleTail(iLeft, iTop, iRight, iBottom, iAngle, iLength, (iLeft > iRight), (iTop > iBottom));
                // LineTail runs from the ellipse centre [0] to its edge [1] and out to the tip
                // [2].
                if(tType == SpeechBubbleType.LineTail)
                {
                    tPathTail.AddLine(taTail[0], taTail[1]);
                    tPathTail.AddLine(taTail[1], taTail[2]);
                }
                else if(tType == SpeechBubbleType.FilledTail)
                {
                    // The second AddLine starts at [3], so the path joins [4] to [3] itself,
                    // closing a triangle tip-[4]-[3]-tip whose base lies on the ellipse edge.
                    tPathTail.AddLine(taTail[2], taTail[4]);
                    tPathTail.AddLine(taTail[3], taTail[2]);
                    tPathTail.Flatten();
                }
                // The shadow outlines the ellipse and the tail's outer sides only, shifted by
                // DrawingShadowPosition.
                if(bShadow)
                {
                    tShadowPen = GetPenFromColor(BackgroundColor, 1, BackgroundColorAlpha);
                    tGraphics.DrawEllipse(tShadowPen, GetRectangleFromCoordinates(tRect.Left + DrawingShadowPosition.X, tRect.Top + DrawingShadowPosition.Y, tRect.Right + DrawingShadowPosition.X, tRect.Bottom + DrawingShadowPosition.Y));
                    if(tType == SpeechBubbleType.LineTail)
                        tGraphics.DrawLine(tShadowPen, taTail[1].X + DrawingShadowPosition.X, taTail[1].Y + DrawingShadowPosition.Y, taTail[2].X + DrawingShadowPosition.X, taTail[2].Y + DrawingShadowPosition.Y);
                    else if(tType == SpeechBubbleType.FilledTail)
                    {
                        tGraphics.DrawLine(tShadowPen, taTail[2].X + DrawingShadowPosition.X, taTail[2].Y + DrawingShadowPosition.Y, taTail[4].X + DrawingShadowPosition.X, taTail[4].Y + DrawingShadowPosition.Y);
                        tGraphics.DrawLine(tShadowPen, taTail[3].X + DrawingShadowPosition.X, taTail[3].Y + DrawingShadowPosition.Y, taTail[2].X + DrawingShadowPosition.X, taTail[2].Y + DrawingShadowPosition.Y);
                    }
                    tShadowPen.Dispose();
                }
                // Both outlines are stroked with a foreground pen twice as wide as tPen, then both
                // fills are painted over them. The fills hide the inner half of each stroke and
                // the seam where tail and ellipse overlap, so one outer contour remains about
                // tPen's width. Only tPen's width is used in this branch.
                if((tType == SpeechBubbleType.FilledTail) && (tBrush != null))
                {
                    Pen tForePen = GetPenFromColorWithWidth(ForegroundColor, tPen.Width * 2, ForegroundColorAlpha);
                    DrawPath(tGraphics, tPath, tForePen);
                    DrawPath(tGraphics, tPathTail, tForePen);
                    FillPath(tGraphics, tPath, tBrush);
                    FillPath(tGraphics, tPathTail, tBrush);
                    tForePen.Dispose();
                }
                else
                {
                    // The tail is stroked before the ellipse is filled, so with a brush the part
                    // of a LineTail inside the ellipse is painted over and only the part outside
                    // stays visible.
                    tGraphics.DrawPath(tPen, tPathTail);
                    if(tBrush != null)
                        tGraphics.FillPath(tBrush, tPath);
                    tGraphics.DrawPath(tPen, tPath);
                }
                tPathTail.Dispose();
                tPath.Dispose();
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        /// <summary>
        /// Returns five points: [0] the centre of the inset ellipse, [1] the point on its edge in
        /// the tail direction, [2] the tip iLength further out, and [3] and [4] points on the edge
        /// DrawingSpeechBubbleTailAngle degrees to either side. Using sin(180 - angle) for x and
        /// cos(180 - angle) for y makes 0 the top and angles run clockwise: at 135, [1] is about
        /// the centre plus 0.707 times each radius right and down.
        /// </summary>
        private Point[] GetSpeechBubbleTail(int iLeft, int iTop, int iRight, int iBottom, int iAngle, int iLength, bool bInvertX = false, bool bInvertY = false)
        {
            float fAnchor;
            Point[] taPoints = new Point[5];
            Rectangle tRect;
            int iRadiusX, iRadiusY, iInvertX = -1, iInvertY = -1;

            tRect = GetRectangleFromCoordinates(iLeft + iLength, iTop + iLength, iRight - iLength, iBottom - iLength);
            iRadiusX = (tRect.Width / 2);
            iRadiusY = (tRect.Height / 2);
            // Mirrors the direction as GetPolygon does, so a box given right to left or bottom to
            // top flips the tail.
            if(bInvertY)
                iAngle = 180 - iAngle;
            if(bInvertX)
                iAngle = 360 - iAngle;
            // These one-pixel offsets move the base points [3] and [4] toward the centre: down for
            // tails in the top half (below 90 or above 270 degrees), right for tails in the left
            // half (between 180 and 360), and the opposite way otherwise.
            if((iAngle < 90) || (iAngle > 270))
                iInvertY = 1;
            if(iAngle < 360 && iAngle > 180)
                iInvertX = 1;
            taPoints[0].X = tRect.X + iRadiusX;
            taPoints[0].Y = tRect.Y + iRadiusY;
            fAnchor = (float)((Math.PI/180) * (180 - iAngle));
            taPoints[1].X = (int)(taPoints[0].X + Math.Sin(fAnchor) * iRadiusX);
            taPoints[1].Y = (int)(taPoints[0].Y + Math.Cos(fAnchor) * iRadiusY);
            taPoints[2].X = (int)(taPoints[0].X + Math.Sin(fAnchor) * (iRadiusX + iLength));
            taPoints[2].Y = (int)(taPoints[0].Y + Math.Cos(fAnchor) * (iRadiusY + iLength));
            // Both base points lie on the ellipse itself, not the extended radius, so only [2]
            // sticks out of the bubble.
            fAnchor = (float)((Math.PI/180) * (180 - iAngle + DrawingSpeechBubbleTailAngle));
            taPoints[3].X = (int)(taPoints[0].X + Math.Sin(fAnchor) * iRadiusX + iInvertX);
            taPoints[3].Y = (int)(taPoints[0].Y + Math.Cos(fAnchor) * iRadiusY + iInvertY);
            fAnchor = (float)((Math.PI/180) * (180 - iAngle - DrawingSpeechBubbleTailAngle));
            taPoints[4].X = (int)(taPoints[0].X + Math.Sin(fAnchor) * iRadiusX + iInvertX);
            taPoints[4].Y = (int)(taPoints[0].Y + Math.Cos(fAnchor) * iRadiusY + iInvertY);
            return taPoints;
        }

        public bool DrawHeart(PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawHeart(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, tBrush, bShadow); }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage.
        /// </summary>
        public bool DrawHeart(int iLeft, int iTop, int iRight, int iBottom, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawHeart(tGraphics, iLeft, iTop, iRight, iBottom, tPen, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawHeart(Graphics tGraphics, PointCoord tTopLeft, PointCoord tBottomRight, Pen tPen, Brush tBrush = null, bool bShadow = false)
        { return DrawHeart(tGraphics, tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y, tPen, tBrush, bShadow); }

        /// <summary>
        /// The heart path is built for these corners, drawn through DrawPath and disposed here.
        /// </summary>
        public bool DrawHeart(Graphics tGraphics, int iLeft, int iTop, int iRight, int iBottom, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            GraphicsPath tPath;

            try
            {
                tPath = GetHeartPath(iLeft, iTop, iRight, iBottom);
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                DrawPath(tGraphics, tPath, tPen, tBrush, bShadow);
                tPath.Dispose();
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public GraphicsPath GetHeartPath(PointCoord tTopLeft, PointCoord tBottomRight)
        { return GetHeartPath(tTopLeft.X, tTopLeft.Y, tBottomRight.X, tBottomRight.Y); }

        /// <summary>
        /// Seven points make two cubic Bezier curves: the first runs from the notch at (W/2, H/4)
        /// to the bottom point (W/2, H) with control points (1.25W, 0) and (W, 0.75H); the second
        /// mirrors it on the left back to the notch. The control points reach a quarter width
        /// beyond the box's sides.
        /// </summary>
        protected GraphicsPath GetHeartPath(int iLeft, int iTop, int iRight, int iBottom)
        {
            GraphicsPath tPath = new GraphicsPath();
            Rectangle tRect;
            PointF[] taPoints = new PointF[7];

            tRect = GetRectangleFromCoordinates(iLeft, iTop, iRight, iBottom);
            taPoints[0].X = tRect.Left + (tRect.Width / 2);
            taPoints[0].Y = tRect.Top + (tRect.Height / 4);
            taPoints[1].X = tRect.Left + tRect.Width * 1.25f;
            taPoints[1].Y = tRect.Top;
            taPoints[2].X = tRect.Left + tRect.Width;
            taPoints[2].Y = tRect.Top + tRect.Height * 0.75f;
            taPoints[3].X = tRect.Left + (tRect.Width / 2);
            taPoints[3].Y = tRect.Top + (tRect.Height);
            taPoints[4].X = tRect.Left;
            taPoints[4].Y = tRect.Top + tRect.Height * 0.75f;
            taPoints[5].X = tRect.Left + -tRect.Width * 0.25f;
            taPoints[5].Y = tRect.Top;
            taPoints[6].X = tRect.Left + (tRect.Width / 2);
            taPoints[6].Y = tRect.Top + (tRect.Height / 4);
            // AddBeziers takes a start point and then three points per curve, which is why the
            // array holds exactly seven.
            tPath.AddBeziers(taPoints);
            return tPath;
        }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage.
        /// </summary>
        public bool DrawPath(GraphicsPath tPath, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawPath(tGraphics, tPath, tPen, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        /// <summary>
        /// Shared by most shapes: optional shadow, then fill, then outline, with the caller keeping
        /// ownership of tPath.
        /// </summary>
        public bool DrawPath(Graphics tGraphics, GraphicsPath tPath, Pen tPen, Brush tBrush = null, bool bShadow = false)
        {
            Matrix tMatrix;
            GraphicsPath tPathShadow;
            Pen tShadowPen;

            try
            {
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                if(bShadow)
                {
                    // The shadow is drawn from a translated copy, so the caller's path keeps its
                    // coordinates.
                    tPathShadow = (GraphicsPath)tPath.Clone();
                    tMatrix = new Matrix();
                    tShadowPen = GetPenFromColor(BackgroundColor, 1, BackgroundColorAlpha);
                    tMatrix.Translate((float)DrawingShadowPosition.X, (float)(DrawingShadowPosition.Y));
                    tPathShadow.Transform(tMatrix);
                    tGraphics.DrawPath(tShadowPen, tPathShadow);
                    tPathShadow.Dispose();
                    tShadowPen.Dispose();
                    tMatrix.Dispose();
                }

                // Filling goes through FillPath, whose false result on failure is not checked
                // here.
                if(tBrush != null)
                    FillPath(tGraphics, tPath, tBrush);
                tGraphics.DrawPath(tPen, tPath);
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage.
        /// </summary>
        public bool FillPath(GraphicsPath tPath, Brush tBrush)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = FillPath(tGraphics, tPath, tBrush);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        /// <summary>
        /// Does not set smoothing or interpolation modes; fill quality follows the Graphics'
        /// current settings.
        /// </summary>
        public bool FillPath(Graphics tGraphics, GraphicsPath tPath, Brush tBrush)
        {
            try
            {
                tGraphics.FillPath(tBrush, tPath);
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        public bool DrawText(string sText, Font tFont, PointCoord tTopLeft, Brush tBrush, bool bShadow = false)
        { return DrawText(sText, tFont, tTopLeft.X, tTopLeft.Y, tBrush, bShadow); }

        /// <summary>
        /// Wraps the Graphics overload with a surface on m_tImage.
        /// </summary>
        public bool DrawText(string sText, Font tFont, int iLeft, int iTop, Brush tBrush, bool bShadow = false)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawText(tGraphics, sText, tFont, iLeft, iTop, tBrush, bShadow);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawText(Graphics tGraphics, string sText, Font tFont, PointCoord tTopLeft, Brush tBrush, bool bShadow = false)
        { return DrawText(tGraphics, sText, tFont, tTopLeft.X, tTopLeft.Y, tBrush, bShadow); }

        /// <summary>
        /// The point is the top-left corner of the text's layout box, and the text rendering hint
        /// is applied to the Graphics before drawing.
        /// </summary>
        public bool DrawText(Graphics tGraphics, string sText, Font tFont, int iLeft, int iTop, Brush tBrush, bool bShadow = false)
        {
            Brush tBackgroundBrush;

            try
            {
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                tGraphics.TextRenderingHint = DrawingTextOutRendering;
                if(bShadow)
                {
                    // The shadow always uses a solid background-colour brush, whatever brush kind
                    // the text uses.
                    tBackgroundBrush = GetBrushFromColor(BackgroundColor, BrushType.Solid, 1, BackgroundColorAlpha);
                    tGraphics.DrawString(sText, tFont, tBackgroundBrush, iLeft + DrawingShadowPosition.X, iTop + DrawingShadowPosition.Y);
                    tBackgroundBrush.Dispose();
                }
                tGraphics.DrawString(sText, tFont, tBrush, iLeft, iTop);
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        /// <summary>
        /// Draws at the bitmap's own size; the size is read from tBitmap before any null check.
        /// </summary>
        public bool DrawBitmap(Bitmap tBitmap, PointCoord tTopLeft)
        { return DrawBitmap(tBitmap, tTopLeft.X, tTopLeft.Y, tBitmap.Width, tBitmap.Height); }

        /// <summary>
        /// Scales the bitmap to iWidth by iHeight at the given corner, drawing on the owned image.
        /// </summary>
        public bool DrawBitmap(Bitmap tBitmap, int iLeft, int iTop, int iWidth, int iHeight)
        {
            bool bResult;

            if(!ImageIsValid())
                return false;

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            bResult = DrawBitmap(tGraphics, tBitmap, iLeft, iTop, iWidth, iHeight);
            tGraphics.Dispose();

            CollectGarbage();

            return bResult;
        }

        public bool DrawBitmap(Graphics tGraphics, Bitmap tBitmap, PointCoord tTopLeft)
        { return DrawBitmap(tGraphics, tBitmap, tTopLeft.X, tTopLeft.Y, tBitmap.Width, tBitmap.Height); }

        /// <summary>
        /// The null check comes after the mode settings, so a null bitmap still changes the
        /// Graphics' modes before returning false.
        /// </summary>
        public bool DrawBitmap(Graphics tGraphics, Bitmap tBitmap, int iLeft, int iTop, int iWidth, int iHeight)
        {
            try
            {
                tGraphics.SmoothingMode = DrawingSmoothingMode;
                tGraphics.InterpolationMode = DrawingInterpolationMode;
                if(tBitmap == null)
                    return false;
                tGraphics.DrawImage(tBitmap, iLeft, iTop, iWidth, iHeight);
                return true;
            }
            catch(Exception tEx)
            { return false; }
        }

        /// <summary>
        /// Measures on the owned image and returns a default PointCoord when no valid image is
        /// loaded.
        /// </summary>
        protected PointCoord GetTextSize(string sText, Font tFont)
        {
            PointCoord tSize;

            if(!ImageIsValid())
                return new PointCoord();

            Graphics tGraphics = Graphics.FromImage(m_tImage);
            tSize = GetTextSize(tGraphics, sText, tFont);
            tGraphics.Dispose();

            CollectGarbage();

            return tSize;
        }

        protected PointCoord GetTextSize(Graphics tGraphics, string sText, Font tFont)
        {
            SizeF tSize;

            // MeasureString returns float sizes, truncated here to whole pixels, so a width of
            // 42.9 becomes 42.
            tSize = tGraphics.MeasureString(sText, tFont);
            return new PointCoord((int)tSize.Width, (int)tSize.Height);
        }

        /// <summary>
        /// Rebuilds ForegroundPen, BackgroundBrush and TextBrush from the current colours and
        /// settings, disposing any previous ones first; call it again after changing colours, pen
        /// or brush settings or DrawingUseAlpha so those objects reflect the change.
        /// </summary>
        public void InitBrushes()
        {
            if(ForegroundPen != null)
                ForegroundPen.Dispose();
            // Disabling alpha rebuilds the pen and brush fully opaque (alpha 255); otherwise each
            // uses its colour's alpha.
            if(DrawingUseAlpha == false)
                ForegroundPen = GetPenFromColor(ForegroundColor, 1, 255);
            else
                ForegroundPen = GetPenFromColor(ForegroundColor, 1, ForegroundColorAlpha);

            if(BackgroundBrush != null)
                BackgroundBrush.Dispose();
            if(DrawingUseAlpha == false)
                BackgroundBrush = GetBrushFromColor(BackgroundColor, 1, 255);
            else
                BackgroundBrush = GetBrushFromColor(BackgroundColor, 1, BackgroundColorAlpha);

            if(TextBrush != null)
                TextBrush.Dispose();
            // The text brush is built from the background colour with DrawingBrushTypeText and is
            // always opaque; a None type leaves it null.
            TextBrush = GetBrushFromColor(BackgroundColor, DrawingBrushTypeText, 1, 255);
        }

        /// <summary>
        /// Width is DrawingPenWidth times the zoom factor: 6 at zoom 1.5 gives 9. A non-positive
        /// DrawingPenWidth is first reset to the default, which changes the property.
        /// </summary>
        protected Pen GetPenFromColor(Color tColor, double dZoomFactor = 1, int iAlpha = 255)
        {
            if(DrawingPenWidth <= 0)
                DrawingPenWidth = CPCD_PEN_WIDTH_DEF;
            return GetPenFromColorWithWidth(tColor, (float)(DrawingPenWidth * dZoomFactor), iAlpha);
        }

        /// <summary>
        /// Every pen takes its dash style and caps from the current Drawing* properties, including
        /// shadow pens.
        /// </summary>
        protected Pen GetPenFromColorWithWidth(Color tColor, float fPenWidth, int iAlpha = 255)
        {
            SolidBrush tBrush = new SolidBrush(GetColorWithAlpha(iAlpha, tColor));
            Pen tPen;

            // Repeats the width fallback of GetPenFromColor, though the width used below is
            // fPenWidth as given.
            if(DrawingPenWidth <= 0)
                DrawingPenWidth = CPCD_PEN_WIDTH_DEF;

            tPen = new Pen(tBrush, fPenWidth);
            tBrush.Dispose();
            // DrawingPenDashCap is not applied here; only dash style and start and end caps are
            // copied onto the pen.
            tPen.DashStyle = DrawingPenDashStyle;
            tPen.StartCap = DrawingPenStartCap;
            tPen.EndCap = DrawingPenEndCap;
            return tPen;
        }

        protected Brush GetBrushFromColor(Color tColor, double dZoomFactor = 1, int iAlpha = 255)
        { return GetBrushFromColor(tColor, DrawingBrushType, dZoomFactor, iAlpha); }

        /// <summary>
        /// Builds a brush of the requested kind with the colour's alpha replaced by iAlpha; None
        /// falls through the switch and returns null.
        /// </summary>
        protected Brush GetBrushFromColor(Color tColor, BrushType tBrushType, double dZoomFactor = 1, int iAlpha = 255)
        {
            SolidBrush tSolid;
            HatchBrush tHatch;
            LinearGradientBrush tLinear;
            Rectangle tRect;
            Brush tBrush = null;

            switch(tBrushType)
            {
                case BrushType.Solid:
                    tSolid = new SolidBrush(GetColorWithAlpha(iAlpha, tColor));
                    tBrush = tSolid;
                    break;
                case BrushType.Hatch:
                    // Hatch lines use tColor over a background of BackgroundColorB, with both
                    // given the same alpha.
                    tHatch = new HatchBrush(DrawingBrushHatchType, GetColorWithAlpha(iAlpha, tColor), GetColorWithAlpha(iAlpha, BackgroundColorB));
                    tBrush = tHatch;
                    break;
                case BrushType.LinearGradient:
                    // Point A becomes the rectangle's corner and point B its width and height,
                    // both scaled by the zoom factor; at zoom 2 the defaults give a 40 by 40
                    // gradient rectangle.
                    tRect = new Rectangle((int)(DrawingBrushLinearPointAX * dZoomFactor), (int)(DrawingBrushLinearPointAY * dZoomFactor), (int)(DrawingBrushLinearPointBX * dZoomFactor), (int)(DrawingBrushLinearPointBY * dZoomFactor));
                    tLinear = new LinearGradientBrush(tRect, GetColorWithAlpha(iAlpha, tColor), GetColorWithAlpha(iAlpha, BackgroundColorB), DrawingBrushLinearAngle);
                    tBrush = tLinear;
                    break;
            }
            return tBrush;
        }

        /// <summary>
        /// Keeps the red, green and blue of tColor and replaces only its alpha; Color.FromArgb
        /// throws for alpha outside 0 to 255.
        /// </summary>
        public Color GetColorWithAlpha(int iAlpha, Color tColor)
        {
            Color tResult;

            tResult = Color.FromArgb(iAlpha, tColor.R, tColor.G, tColor.B);
            return tResult;
        }
    }
}
