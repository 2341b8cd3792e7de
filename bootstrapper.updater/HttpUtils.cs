/*
 * HTTP helpers built on HttpWebRequest: GET and POST returning bytes or decoded text, multipart
 * uploads and file downloads. Every request is created by GetHttpRequest and uses the shared
 * Timeout. Response bodies are read fully into memory in 32 KB chunks. Downloads stream into a
 * temporary file beside the target and replace the target only after the whole body has arrived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace bootstrapper.updater
{
    public class HttpUtils
    {
        /// <summary>
        /// In milliseconds and static, so 120 * 1000 is two minutes for every request in the
        /// process, and setting Timeout changes all later calls.
        /// </summary>
        private static int timeout = 120 * 1000; // 默认超时时间
        public static int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public static byte[] Get(string url)
        {
            // The encoding name passed back is discarded. Starting from empty makes RequestByte
            // encode any post body as UTF-8.
            string encode = "";
            return RequestByte(url, "get", null, ref encode);
        }

        public static string Get(string url, string encode)
        {
            return RequestString(url, "get", null, encode);
        }

        public static byte[] Post(string url, string postData)
        {
            string encode = "";
            return RequestByte(url, "post", postData, ref encode);
        }

        public static string Post(string url, string postData, string encode)
        {
            return RequestString(url, "post", postData, encode);
        }

        public static string Post(string url, Dictionary<string, string> headerData, string postData, string encode)
        {
            return RequestString(url, "post", headerData, postData, encode);
        }

        public static byte[] PostMultiPart(string url, List<HttpMultiPostPart> parts)
        {
            return RequestMultiPart(url, parts);
        }

        /// <summary>
        /// Returns false instead of throwing for any failure, whether a bad URL, an HTTP error
        /// status or a file error.
        /// </summary>
        public static bool DownloadFile(string url, string localFullPath)
        {
            try
            {
                HttpWebRequest request = GetHttpRequest(url);
                // A null Proxy sends the request directly, without any system proxy.
                request.Proxy = null;
                request.Method = "get";
                request.Timeout = Timeout;
                request.Headers.Set("Cache-Control", "no-cache");

                //获取响应流 
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream hs = response.GetResponseStream();

                FileUtils.CreateFileDirectory(localFullPath);
                // The body goes to a uniquely named sibling, the target name plus ".download_" and
                // 32 hex digits. An interrupted transfer therefore never leaves a partial file at
                // localFullPath.
                string tempLocalFullName = localFullPath + ".download_" + Guid.NewGuid().ToString().Replace("-", "");

                FileStream fs = new FileStream(tempLocalFullName, FileMode.Create);
                try
                {
                    const int bufferSize = 102400;
                    byte[] bytes = new Byte[bufferSize];
                    int position = 0;
                    // The offset stays 0, so each read refills the 100 KB buffer from its start,
                    // and only readBytes bytes are written.
                    int readBytes = hs.Read(bytes, position, bufferSize);
                    while (readBytes > 0)
                    {
                        fs.Write(bytes, position, readBytes);
                        readBytes = hs.Read(bytes, position, bufferSize);
                    }
                    hs.Close();

                    request.Abort();
                }
                catch (Exception)
                {
                    // The handle is closed before the delete so the temporary file can be removed.
                    // The exception is rethrown and turns into false in the outer catch.
                    fs.Close();
                    File.Delete(tempLocalFullName);
                    throw;
                }
                finally
                {
                    fs.Close();
                    response.Close();
                }

                // The old file is deleted before the move because File.Move fails when the
                // destination exists. Between the two steps the target is briefly absent.
                if (File.Exists(localFullPath))
                {
                    File.Delete(localFullPath);
                }
                File.Move(tempLocalFullName, localFullPath);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string RequestString(string url, string method, Dictionary<string, string> headerData, string postData,
            string encode)
        {
            // RequestByte overwrites contentEncoding with the response's Content-Encoding header,
            // but decoding below still uses the caller's encode, or UTF-8 when that is empty.
            string contentEncoding = encode;
            byte[] returnByte = RequestByte(url, method, headerData, postData, ref contentEncoding);
            Encoding myEncoding;
            if (!string.IsNullOrEmpty(encode))
            {
                myEncoding = Encoding.GetEncoding(encode);
            }
            else
            {
                myEncoding = Encoding.GetEncoding("utf-8");
            }
            return myEncoding.GetString(returnByte);
        }

        private static byte[] RequestByte(string url, string method, Dictionary<string, string> headerData, string postData,
            ref string contentEncoding)
        {
            Encoding myEncoding;
            // This encoding applies only to the outgoing post body; the response bytes are
            // returned without decoding.
            if (!string.IsNullOrEmpty(contentEncoding))
            {
                myEncoding = Encoding.GetEncoding(contentEncoding);
            }
            else
            {
                myEncoding = Encoding.GetEncoding("utf-8");
            }
            HttpWebRequest request = GetHttpRequest(url);
            request.Method = method;
            request.Timeout = Timeout;
            request.Headers.Set("Pragma", "no-cache");
            if (headerData != null)
            {
                foreach (KeyValuePair<string, string> kv in headerData)
                {
                    request.Headers.Set(kv.Key, kv.Value);
                }
            }
            request.ContentType = "Application/x-www-form-urlencoded;charset=UTF-8";
            // A null or empty postData writes no body, which is how the GET wrappers use this
            // method.
            if (!string.IsNullOrEmpty(postData))
            {
                Stream stream = request.GetRequestStream();
                byte[] postDatas = myEncoding.GetBytes(postData);
                stream.Write(postDatas, 0, postDatas.Length);
                stream.Flush();
                stream.Close();
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream myResponseStream = response.GetResponseStream();
            // The response's Content-Encoding header is passed back through the ref parameter; the
            // wrappers here do not use it for decoding.
            contentEncoding = response.ContentEncoding;

            using (MemoryStream ms = new MemoryStream())
            {
                byte[] buff = new byte[32768]; //32K
                int read = myResponseStream.Read(buff, 0, buff.Length);
                while (read > 0)
                {
                    ms.Write(buff, 0, read);
                    read = myResponseStream.Read(buff, 0, buff.Length);
                }
                myResponseStream.Close();
                return ms.ToArray();
            }
        }

        private static string RequestString(string url, string method, string postData, string encode)
        {
            string contentEncoding = encode;
            byte[] returnByte = RequestByte(url, method, postData, ref contentEncoding);
            Encoding myEncoding;
            if (!string.IsNullOrEmpty(encode))
            {
                myEncoding = Encoding.GetEncoding(encode);
            }
            else
            {
                myEncoding = Encoding.GetEncoding("utf-8");
            }
            return myEncoding.GetString(returnByte);
        }

        /// <summary>
        /// Behaves like the overload above, except that it takes no extra headers.
        /// </summary>
        private static byte[] RequestByte(string url, string method, string postData, ref string contentEncoding)
        {
            Encoding myEncoding;
            if (!string.IsNullOrEmpty(contentEncoding))
            {
                myEncoding = Encoding.GetEncoding(contentEncoding);
            }
            else
            {
                myEncoding = Encoding.GetEncoding("utf-8");
            }
            HttpWebRequest request = GetHttpRequest(url);
            request.Method = method;
            request.Timeout = Timeout;
            request.Headers.Set("Pragma", "no-cache");
            request.ContentType = "Application/x-www-form-urlencoded;charset=UTF-8";
            if (!string.IsNullOrEmpty(postData))
            {
                Stream stream = request.GetRequestStream();
                byte[] postDatas = myEncoding.GetBytes(postData);
                stream.Write(postDatas, 0, postDatas.Length);
                stream.Flush();
                stream.Close();
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream myResponseStream = response.GetResponseStream();
            contentEncoding = response.ContentEncoding;

            using (MemoryStream ms = new MemoryStream())
            {
                byte[] buff = new byte[32768]; //32K
                int read = myResponseStream.Read(buff, 0, buff.Length);
                while (read > 0)
                {
                    ms.Write(buff, 0, read);
                    read = myResponseStream.Read(buff, 0, buff.Length);
                }
                myResponseStream.Close();
                return ms.ToArray();
            }
        }

        private static byte[] RequestMultiPart(string url, List<HttpMultiPostPart> parts)
        {
            HttpWebRequest request = GetHttpRequest(url);
            request.Proxy = null;
            request.Method = "post";
            request.Timeout = Timeout;
            request.Headers.Set("Cache-Control", "no-cache");
            // With null or no parts, neither a body nor a Content-Type is written, and an empty
            // POST is sent.
            if (parts != null && parts.Count > 0)
            {
                Encoding encoding = Encoding.GetEncoding("utf-8");
                // Hex ticks make the boundary differ between requests, and beginBoundary adds the
                // leading "--" the format requires. For example, ticks hex "abc" gives boundary
                // "--Boundaryabc" and the part delimiter "----Boundaryabc\r\n".
                string boundary = "--Boundary" + System.DateTime.Now.Ticks.ToString("x");
                string beginBoundary = "--" + boundary + "\r\n";
                string endBoundary = "--" + boundary + "--\r\n";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                //构造请求发送流
                byte[] bytes;
                Stream stream = request.GetRequestStream();
                foreach (HttpMultiPostPart p in parts)
                {
                    bytes = encoding.GetBytes(beginBoundary);
                    stream.Write(bytes, 0, bytes.Length);
                    bytes = encoding.GetBytes(p.ToHead());
                    stream.Write(bytes, 0, bytes.Length);
                    // A Stream takes precedence. Otherwise IsBinaryData picks ToDataBytes, and
                    // text parts are UTF-8 encoded from ToData.
                    if (p.Stream != null)
                    {
                        WriteStreamToStream(p.Stream, stream);
                    }
                    else
                    {
                        if (p.IsBinaryData)
                        {
                            bytes = p.ToDataBytes();
                        }
                        else
                        {
                            bytes = encoding.GetBytes(p.ToData());
                        }
                        stream.Write(bytes, 0, bytes.Length);
                    }
                    // The CRLF ends each part's data before the next delimiter or the closing
                    // "--boundary--" line.
                    bytes = encoding.GetBytes("\r\n");
                    stream.Write(bytes, 0, bytes.Length);
                }
                bytes = encoding.GetBytes(endBoundary);
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
            }

            //获取响应流 
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream hs = response.GetResponseStream();
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] buff = new byte[32768]; //32K
                int read = hs.Read(buff, 0, buff.Length);
                while (read > 0)
                {
                    ms.Write(buff, 0, read);
                    read = hs.Read(buff, 0, buff.Length);
                }
                hs.Close();

                request.Abort();

                return ms.ToArray();
            }
        }

        private static void WriteStreamToStream(Stream fromStream, Stream toStream)
        {
            // Copies in 512 KB chunks until Read returns 0, then flushes the destination. It
            // closes the source but leaves the destination open for the parts that follow.
            byte[] bytes = new byte[512 * 1024];//512K
            int readBytes = 0;
            do
            {
                readBytes = fromStream.Read(bytes, 0, bytes.Length);
                if (readBytes > 0)
                {
                    toStream.Write(bytes, 0, readBytes);
                }
            }
            while (readBytes > 0);
            toStream.Flush();
            fromStream.Close();
        }

        private static HttpWebRequest GetHttpRequest(string url)
        {
            HttpWebRequest request = null;
            //如果是发送HTTPS请求  
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                // ServerCertificateValidationCallback is a process-wide static, so setting it here
                // affects every later HTTPS connection. CheckValidationResult accepts a
                // certificate only when no policy errors were reported.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                // The "as" cast gives null when the scheme creates some other WebRequest type, and
                // callers then fail on their first property assignment.
                request = WebRequest.Create(url) as HttpWebRequest;
                // HTTPS requests are sent as HTTP/1.0.
                request.ProtocolVersion = HttpVersion.Version10;
            }
            else
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }
            return request;
        }

        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }
    }
}
