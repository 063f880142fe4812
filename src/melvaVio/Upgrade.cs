/*
 * Downloads a file over HTTP into the run directory, copying the response in 1024-byte chunks and
 * reporting success as a bool. The directory sits in a static field set by the constructor, so
 * each new instance replaces it for all instances.
 */
using System.Net;
using System.IO;


namespace melvaVio
{
    class Upgrade
    {

        private static string mRunDir;

        public Upgrade(string runDir)
        {
            mRunDir = runDir;
        }

        public bool Upgrade_Download(string url, string downloadFileName, string saveFileName)
        {
            byte[] bytes = new byte[1024];
            // Plain concatenation with no separator added, so url and the run directory must
            // already end with a separator.
            string startUrl = url + downloadFileName;
            string FileName = mRunDir + saveFileName;

            try
            {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(startUrl);
                // Timeout is in milliseconds, here one second.
                httpReq.Timeout = 1000;
                HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();
                using (Stream responseStream = httpRes.GetResponseStream())
                using (Stream fileStream = new FileStream(FileName, FileMode.Create))
                {
                    int count = responseStream.Read(bytes, 0, bytes.Length);
                    while (count > 0)
                    {
                        // Pumps pending UI messages between chunks so a calling window keeps
                        // responding during the download.
                        System.Windows.Forms.Application.DoEvents();
                        fileStream.Write(bytes, 0, count);
                        count = responseStream.Read(bytes, 0, bytes.Length);
                    }
                }
                return true;
            }
            catch
            {
                // Any exception, such as a timeout, HTTP error or file access failure, yields
                // false.
                return false;
            }
        }
    }
}
