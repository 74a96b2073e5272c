/*
 * Draws one preview page onto a caller-supplied Graphics: an optional centred title with a
 * dividing line, then an image scaled to fit below it. A caller builds the object with the page
 * size, sets the image, corner, zoom and title with SetParameters, then calls DrawHeader and after
 * that DrawContent. DrawHeader records in m_iTitleHeight how much vertical space the header took,
 * and DrawContent reads it to shrink and offset the image area. GetContentRectangle turns the
 * scaled size into a placed rectangle according to the chosen PictureLocation.
 */
using System;
using System.Drawing;

namespace Capturer
{
    class ClassPrintPreviewPicture
    {
        private Graphics m_tGraphic;
        private PictureLocation m_tPictureLocation;
        private Image m_tImage;
        private Font m_tFont;
        private string m_sTitle;

        private int m_iGraphicWidth;
        private int m_iGraphicHeight;
        /// <summary>
        /// Written only by DrawHeader and read by DrawContent; it stays 0 until DrawHeader runs, so
        /// calling DrawContent first lets the image use the full page height.
        /// </summary>
        private int m_iTitleHeight;
        private int m_iDPIValue;

        /// <summary>
        /// A percentage of the available area, kept in the range (0, 100] by SetParameters.
        /// </summary>
        private double m_dZoomValue;
        private bool m_bDrawTitle;

        //题头日期
        public static string CPPRV_TITLE_DEF = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        //数字字A4纸打印的比例（长宽）
        public static double CPPRPV_FACTOR_DEF = 0.707442;
        //题头，标题字体比例
        public static float CPPRV_HEADER_FONT_PERC = 0.017f;
        //题头，页码字体比例
        public static float CPPRV_HEADERPAGES_FONT_PERC = 0.0156f;
        //标题空间比例，控制标题高度
        public static float CPPRV_HEADER_SPACE_PERC = 0.005f;
        //默认的DPI值
        public static int CPPRV_DEF_DPI = 96;
        //缩放最大值
        public static int CPPRV_ZOOM_MAX = 100;
        //缩放最小值
        public static int CPPRV_ZOOM_MIN = 0;

        /// <summary>
        /// 图像在整个画布显示的位置
        /// </summary>
        public enum PictureLocation
        {
            TopLeft = 0,
            TopRight = 1,
            Center = 2,
            BottomLeft = 3,
            BottomRight = 4
        }

        /// <summary>
        /// 初始化打印预览画面
        /// </summary>
        /// <param name="tFont">绘制文本的字体</param>
        /// <param name="tGraphic">绘制的Graphic</param>
        /// <param name="iWidth">绘制的宽度</param>
        /// <param name="iHeight">绘制的高度</param>
        public ClassPrintPreviewPicture(Font tFont, ref Graphics tGraphic, int iWidth, int iHeight)
        {
            m_tFont = tFont;
            m_tGraphic = tGraphic;
            m_iGraphicWidth = iWidth;
            m_iGraphicHeight = iHeight;
            m_sTitle = CPPRV_TITLE_DEF;
            // Only this constructor sets the default DPI; the other leaves it at 0, which
            // CalcDPIValue treats as no scaling until SetDPIValue is called.
            m_iDPIValue = CPPRV_DEF_DPI;
            m_bDrawTitle = true;
        }

        /// <summary>
        /// 初始化打印预览画面
        /// </summary>
        /// <param name="tFont">绘制文本的字体</param>
        /// <param name="tGraphic">绘制的Graphic</param>
        /// <param name="iWidth">绘制的宽度</param>
        /// <param name="iHeight">绘制的高度</param>
        public ClassPrintPreviewPicture(Font tFont, Graphics tGraphic, int iWidth, int iHeight)
        {
            m_tFont = tFont;
            m_tGraphic = tGraphic;
            m_iGraphicWidth = iWidth;
            m_iGraphicHeight = iHeight;
            m_sTitle = CPPRV_TITLE_DEF;
            m_bDrawTitle = true;
        }

        /// <summary>
        /// 设置显示参数
        /// </summary>
        /// <param name="tImage">图像</param>
        /// <param name="tPictureLocation">图像位置</param>
        /// <param name="dZoomValue">图像缩放率</param>
        /// <param name="sTitle">题头信息</param>
        /// <param name="bDrawTitle">是否绘制题头</param>
        public void SetParameters(Image tImage, PictureLocation tPictureLocation, double dZoomValue, string sTitle, bool bDrawTitle)
        {
            m_tImage = tImage;
            m_tPictureLocation = tPictureLocation;
            m_dZoomValue = dZoomValue;
            // Zero, negative or over-100 values all become 100, for example 150 becomes 100, while
            // 50 stays 50.
            if (m_dZoomValue <= CPPRV_ZOOM_MIN || m_dZoomValue > CPPRV_ZOOM_MAX)
            {
                m_dZoomValue = CPPRV_ZOOM_MAX;
            }
            m_sTitle = sTitle;
            m_bDrawTitle = bDrawTitle;
        }

        /// <summary>
        /// 设置DPI值
        /// </summary>
        /// <param name="iDPIValue">DPI大小</param>
        public void SetDPIValue(int iDPIValue)
        {
            m_iDPIValue = iDPIValue;
            // Zero or negative values fall back to 96.
            if (m_iDPIValue <= 0)
            {
                m_iDPIValue = CPPRV_DEF_DPI;
            }
        }

        /// <summary>
        /// 按DPI值换算数值
        /// </summary>
        /// <param name="iOriginValue">原始值</param>
        /// <returns></returns>
        public int CalcDPIValue(int iOriginValue)
        {
            int iResultValue;

            // Only scales up. With 192 DPI, 100 becomes 100 * 192 / 96 = 200, while at 72 DPI it
            // stays 100. The multiplication happens before the division to keep integer precision.
            if (m_iDPIValue > CPPRV_DEF_DPI)
            {
                iResultValue = (iOriginValue * m_iDPIValue) / CPPRV_DEF_DPI;
            }
            else
            {
                iResultValue = iOriginValue;
            }

            return iResultValue;
        }

        /// <summary>
        /// 绘制题头
        /// </summary>
        public void DrawHeader()
        {
            int iWidth;
            int iDiviHeight = 17;
            // The side margin, 1/20 of the page width, is also used as the vertical gap between
            // the title baseline area and the line.
            int iPaddingWidth = m_iGraphicWidth / 20;

            if (!m_bDrawTitle)
            {
                m_iTitleHeight = 0;
                return;
            }

            string sText;
            Point tLeft;
            Point tRight;
            Font tFont;
            Brush tBrush;
            Pen tPen;
            SizeF tSize;
            // The font size scales with the page height, so a 1100 px high page gives an 18.7 px
            // font regardless of the size of the font passed in.
            float fontSize = m_iGraphicHeight * CPPRV_HEADER_FONT_PERC;
            tFont = new Font(m_tFont.Name, fontSize, m_tFont.Style, GraphicsUnit.Pixel);
            tBrush = new SolidBrush(Color.Black);
            tPen = new Pen(tBrush);

            sText = m_sTitle;
            tSize = m_tGraphic.MeasureString(sText, tFont);
            iWidth = (int)tSize.Width;
            //居中绘制
            m_tGraphic.DrawString(sText, tFont, tBrush, (m_iGraphicWidth - iWidth) / 2, (m_iGraphicHeight / iDiviHeight - (int)tFont.Height));

            //绘制分割线
            tLeft = new Point(iPaddingWidth, m_iGraphicHeight / iDiviHeight + iPaddingWidth);
            tRight = new Point(m_iGraphicWidth - iPaddingWidth, m_iGraphicHeight / iDiviHeight + iPaddingWidth);
            m_tGraphic.DrawLine(tPen, tLeft, tRight);
            tPen.Dispose();
            tBrush.Dispose();
            tFont.Dispose();

            // Tracing an 850x1100 page: 1100/17 = 64, the line sits at 64 + 42 = 106, and the
            // title height becomes 106 + (int)5.5 = 111.
            m_iTitleHeight = tLeft.Y + (int)(m_iGraphicHeight * CPPRV_HEADER_SPACE_PERC);
        }

        /// <summary>
        /// 绘制图像
        /// </summary>
        public void DrawContent()
        {
            int iWidth;
            int iHeight;
            int iGraphicWidth = m_iGraphicWidth;
            int iGraphicHeight = m_iGraphicHeight;
            int iTopPosition = 0;

            // When the header was skipped or never drawn, the whole page height is available and
            // the image starts at the top.
            if (m_iTitleHeight != 0)
            {
                iGraphicHeight -= m_iTitleHeight;
                iTopPosition = m_iTitleHeight;
            }

            // Wide images are sized from the width first, and tall or square images from the
            // height. For a 1600x900 image on 850 px width and 989 px available height at zoom
            // 100, the width is 850 and the height 478, which fits.
            if (m_tImage.Width > m_tImage.Height)
            {   //如果图像宽大于高
                //计算宽度和高度
                iWidth = (int)((iGraphicWidth * m_dZoomValue) / 100);
                iHeight = (int)(iWidth * ((double)m_tImage.Height / m_tImage.Width));
                // If the width-based height overflows, the size is recomputed from the height
                // instead, keeping the aspect ratio. At zoom 100 the result then exactly fills
                // that axis.
                if (iHeight > iGraphicHeight)
                {   //如果高度计算要超出视野，那么用高度作为依据
                    iHeight = (int)((iGraphicHeight * m_dZoomValue) / 100);
                    iWidth = (int)(iHeight * ((double)m_tImage.Width / m_tImage.Height));
                }
            }
            else
            {   //如果图像高大于宽
                //计算宽度和高度
                iHeight = (int)((iGraphicHeight * m_dZoomValue) / 100);
                iWidth = (int)(iHeight * ((double)m_tImage.Width / m_tImage.Height));
                // Mirror case: a 900x1600 image at height 989 gets width 556. Only a wider page
                // would avoid this branch.
                if (iWidth > iGraphicWidth)
                {   //如果宽度计算要超出视野，那么用宽度作为依据
                    iWidth = (int)((iGraphicWidth * m_dZoomValue) / 100);
                    iHeight = (int)(iWidth * ((double)m_tImage.Height / m_tImage.Width));
                }
            }

            // m_tImage must have been set through SetParameters before this point, since its
            // dimensions are read above.
            Rectangle tDestRect = GetContentRectangle(iTopPosition, iWidth, iHeight);

            Rectangle tSourceRect = new Rectangle(0, 0, m_tImage.Width, m_tImage.Height);
            // The whole source image is stretched into the destination rectangle.
            m_tGraphic.DrawImage(m_tImage, tDestRect, tSourceRect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 获取内容矩形
        /// </summary>
        /// <param name="iTopPosition">顶部起始位置</param>
        /// <param name="iPictureWidth">内容宽度</param>
        /// <param name="iPictureHeight">内容高度</param>
        /// <returns>返回矩形对象</returns>
        public Rectangle GetContentRectangle(int iTopPosition, int iPictureWidth, int iPictureHeight)
        {
            // TopLeft, and any value not matched below, keeps the image at the left edge directly
            // under the header.
            Rectangle tResultRect = new Rectangle(0, iTopPosition, iPictureWidth, iPictureHeight);

            switch (m_tPictureLocation)
            {
                case PictureLocation.TopRight:
                    tResultRect = new Rectangle(m_iGraphicWidth - iPictureWidth, iTopPosition, iPictureWidth, iPictureHeight);
                    break;
                case PictureLocation.BottomRight:
                    // Bottom placements measure from the full page height, not the area below the
                    // header.
                    tResultRect = new Rectangle(m_iGraphicWidth - iPictureWidth, m_iGraphicHeight - iPictureHeight, iPictureWidth, iPictureHeight);
                    break;
                case PictureLocation.BottomLeft:
                    tResultRect = new Rectangle(0, m_iGraphicHeight - iPictureHeight, iPictureWidth, iPictureHeight);
                    break;
                case PictureLocation.Center:
                    // Centres vertically within the space below the header. With top 111, page
                    // 1100 and image 478, the y position is (111 + 1100 - 478) / 2 = 366.
                    tResultRect = new Rectangle((int)((double)(m_iGraphicWidth - iPictureWidth) / 2), (int)((double)(iTopPosition + m_iGraphicHeight - iPictureHeight) / 2), iPictureWidth, iPictureHeight);
                    break;
            }

            return tResultRect;
        }
    }
}
