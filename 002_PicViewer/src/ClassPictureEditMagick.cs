using System.Drawing;
using ImageMagick;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
namespace PicViewer
{
    public class ClassPictureEditMagick : ClassPictureEdit
    {
        
        public ClassPictureEditMagick() : base()
        {
            InitClassPicture();
        }
        
        public void DisposeEffectsMagick()
        {
            Dispose();
        }
        
        public ClassPictureEditMagick(string sFileName) : base()
        {
            InitClassPicture();
            LoadFromFileMagick(sFileName);
        }
        
        // Load an image from a given filename
        // Receives    : sFilename - the filename to load
        // Returns     : True if file loaded; False if failed to load for some reason
        public bool LoadFromFileMagick(string sFileName)
        {
            try
            {
                string sND = Path.GetExtension(sFileName).ToLower();

                if ((sND == ClassPicture.CPC_EXTENSION_JPG) || (sND == ClassPicture.CPC_EXTENSION_JPG2))
                {
                    return LoadFromFile(sFileName);
                }
                else if (sND == ClassPicture.CPC_EXTENSION_GIF)
                {
                    return LoadFromFile(sFileName);
                }
                if ((sND == ClassPicture.CPC_EXTENSION_TIF) || (sND == ClassPicture.CPC_EXTENSION_TIF2))
                {
                    return LoadFromFile(sFileName);
                }
                else
                {
                    // we'll use ImageMagick for anything else, especially PNG files, which will keep their transparency. 
                    using (MagickImage myImage = new MagickImage())
                    {
                        myImage.Read(sFileName);
                        m_tImage = new Bitmap(new MemoryStream(myImage.ToByteArray(MagickFormat.Png)));
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                m_tImage = null;
                return false;
            }
        }

        // Saves an image to a given file
        // Receives    : sFilename - the filename to save
        // Returns     : True if successfully saved; False if saving not successful
        public bool SaveToFileMagick(string sFileName)
        {

            try
            {
                if (IsASCIIExtension(sFileName))
                {
                    return SaveAsASCII(sFileName);
                }


                string sND = Path.GetExtension(sFileName).ToLower();
                if ((sND == ClassPicture.CPC_EXTENSION_JPG) || (sND == ClassPicture.CPC_EXTENSION_JPG2))
                {
                    return SaveToFile(sFileName);
                }

                if (!ImageIsValid())
                {
                    return false;
                }

                else
                {
                    // Use this library to save all other file types, especially PNG (transparent)
                    MemoryStream tStream = new MemoryStream();
                    m_tImage.Save(tStream, System.Drawing.Imaging.ImageFormat.Png);
                    using (MagickImage myImage = new MagickImage(tStream.ToArray()))
                    {
                        // set JPEG quality
                        myImage.Quality = (uint)JPEGQuality;

                        if (UseTransparency)
                        {
                            myImage.Transparent(new MagickColor(TransparentColor.R, TransparentColor.G, TransparentColor.B));
                        }

                        myImage.Write(sFileName);
                    }
                    return true;
                }
            }
            catch (System.Exception ex)
            {
            }

            return false;
        }
    }
}
