using System;
using System.Net;
using System.IO;
using System.Drawing;
using NLog;
using MimeNo.WebTool;



namespace MimeNo.Helpers
{
    /// <summary>
    /// Downloads the picture library of the web tool and stores the thumbnails
    /// </summary>
    public class LoadPictures
    {
        private readonly int _imageMiniWidth;
        private readonly int _imageMiniHeight;
        private byte[] _downloadedData;
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Create a new instance and load automaticly the picture library of the web tool
        /// </summary>
        public LoadPictures(int miniWidth, int miniHeight)
        {
            _imageMiniWidth = miniWidth;
            _imageMiniHeight = miniHeight;

            try
            {
                // The client stays open for the async call (disposing it at once cancels the call
                // under Mono), and an error of the call is swallowed, so a failed call leaves no
                // trace; a picture that fails is logged.
                var oWebTool = new WebToolSoapClient();
                oWebTool.GetPicLibraryCompleted += WebToolGetPicLibraryCompleted;
                oWebTool.GetPicLibraryAsync();
            }
            catch
            {
                // ignored
            }
        }

        void WebToolGetPicLibraryCompleted(object sender, GetPicLibraryCompletedEventArgs e)
        {
            try
            {
                var result = e.Result;

                if (result != null)
                {
                    foreach (var pic in result)
                    {
                        // Swapping the scheme for a drive prefix lets FileInfo take the last URL
                        // segment as a local file name.
                        string filename = new FileInfo(pic.Replace("http://", "C:/")).Name;
                        // Pictures already stored as thumbnails are not downloaded again.
                        if (!File.Exists(Path.Combine(Environment.CurrentDirectory, "Images/Mini/") + filename))
                        {
                            // A picture that fails is logged and the next one is loaded.
                            try
                            {
                                using (MemoryStream oStream = new MemoryStream(DownloadData(pic)))
                                using (Image oBmp = Image.FromStream(oStream))
                                {
                                    Image oNewImage;

                                    // Only images larger than the limit on either side are resized;
                                    // smaller ones are saved as a copy.
                                    if (oBmp.Width > this._imageMiniWidth || oBmp.Height > _imageMiniHeight)
                                    {
                                        oNewImage = Common.ResizeBitmap(oBmp, this._imageMiniWidth, _imageMiniHeight);
                                    }
                                    else
                                    {
                                        oNewImage = (Image)oBmp.Clone();
                                    }

                                    using (oNewImage)
                                    {
                                        oNewImage.Save(Path.Combine(Environment.CurrentDirectory, "Images/Mini/") + filename);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Warn(ex, "Picture " + pic);
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Reads the response in 1024-byte chunks. Returns null on any error, which makes the
        /// MemoryStream in the caller throw.
        /// </summary>
        private byte[] DownloadData(string url)
        {
            _downloadedData = new byte[0];
            try
            {
                const int bufferSize = 1024;
                var buffer = new byte[bufferSize];
                var bytesRead = 0;
                var stream = WebRequest.Create(url).GetResponse().GetResponseStream();
                var tempStream = new MemoryStream();
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    tempStream.Write(buffer, 0, bytesRead);
                }
                _downloadedData = tempStream.ToArray();
                stream.Close();
                tempStream.Close();
                return _downloadedData;
            }
            catch
            { }

            return null;
        }


    }
}
