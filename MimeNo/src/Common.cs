/*
 * Two independent helpers: one reads the licensed email from the XML "License" file next to the
 * executable, and one scales a picture onto a fixed-size white canvas while keeping its aspect
 * ratio.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;

namespace MimeNo
{
    public static class Common
    {
        /// <summary>
        /// Looks beside the assembly, not in the current directory that CheckLicense uses. The
        /// default address is returned when the file is missing or has no rows.
        /// </summary>
        public static string GetUserEmail()
        {
            string res = "Unknown@mail.example";
            string path1 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (path1 != null)
            {
                if (File.Exists(Path.Combine(path1, "License")))
                {
                    DataSet ds = new DataSet("table");
                    ds.ReadXml(Path.Combine(path1, "License"));

                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        res = ds.Tables[0].Rows[0]["email"].ToString();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Scales by the smaller of the two ratios and centers the other axis. For example, 200x100
        /// into 100x100 gives ratios 0.5 and 1.0, so the scale is 0.5 and the image is drawn 100x50
        /// at y = (100 - 50) / 2 = 25, with white bands above and below.
        /// </summary>
        public static Image ResizeBitmap(Image imgPhoto, int width, int height)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            const int sourceX = 0;
            const int sourceY = 0;
            int destX = 0;
            int destY = 0;

            float nPercent;
            float nPercentW = width / (float)sourceWidth;
            float nPercentH = height / (float)sourceHeight;
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                destX = Convert.ToInt16((width - sourceWidth * nPercent) / 2);
            }
            else
            {
                nPercent = nPercentW;
                destY = Convert.ToInt16((height - sourceHeight * nPercent) / 2);
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The caller owns the returned bitmap; the source image is not disposed here.
            Bitmap bmPhoto = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            // A picture without a resolution unit reads 0 dpi, which SetResolution refuses.
            if (imgPhoto.HorizontalResolution > 0 && imgPhoto.VerticalResolution > 0)
                bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.Clear(Color.White);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;

            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);

            grPhoto.Dispose();
            return bmPhoto;
        }

    }
}
