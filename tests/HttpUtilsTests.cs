/*
 * Tests HttpUtils against SiteServer, which echoes POST bodies. It covers GET as bytes or as
 * decoded text, and POST with form encoding, a chosen encoding and extra headers. It also checks
 * the exact wire layout of a multipart upload, and that DownloadFile writes into a new folder or
 * returns false once the server is gone.
 */
using bootstrapper.updater;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace Bootstrapper.Tests
{
    public class HttpUtilsTests
    {
        [Fact]
        public void GetAndPostReachTheServer()
        {
            using (SiteServer site = new SiteServer())
            {
                File.WriteAllText(Path.Combine(site.Root, "a.txt"), "héllo");
                Assert.Equal("héllo", Encoding.UTF8.GetString(HttpUtils.Get(site.Url + "a.txt")));
                // The encoding name picks how the body is decoded; utf-16 reads the little-endian
                // bytes that Encoding.Unicode wrote.
                Assert.Equal("héllo", HttpUtils.Get(site.Url + "a.txt", "utf-8"));
                File.WriteAllBytes(Path.Combine(site.Root, "u.txt"), Encoding.Unicode.GetBytes("héllo"));
                Assert.Equal("héllo", HttpUtils.Get(site.Url + "u.txt", "utf-16"));

                Assert.Equal("k=v", Encoding.UTF8.GetString(HttpUtils.Post(site.Url + "echo", "k=v")));
                // A plain POST goes out as a form-urlencoded body.
                Assert.StartsWith("application/x-www-form-urlencoded", site.LastHeaders["Content-Type"], StringComparison.OrdinalIgnoreCase);
                // The encoding name also sets the bytes sent, so LastBody must be the UTF-16 form
                // of k=é.
                HttpUtils.Post(site.Url + "echo", "k=é", "utf-16");
                Assert.Equal(Encoding.Unicode.GetBytes("k=é"), site.LastBody);

                // The overload with a header dictionary sends each header as given and returns the
                // echoed body as text in the same encoding.
                Assert.Equal("k=v", HttpUtils.Post(site.Url + "echo", new Dictionary<string, string>() { { "X-Token", "abc" } }, "k=v", "utf-8"));
                Assert.Equal("abc", site.LastHeaders["X-Token"]);
                Assert.Equal("k=é", HttpUtils.Post(site.Url + "echo", new Dictionary<string, string>(), "k=é", "utf-16"));
            }
        }

        [Fact]
        public void PostMultiPartSendsEveryPart()
        {
            using (SiteServer site = new SiteServer())
            {
                string file = Path.Combine(SiteServer.NewDirWith("up.txt", "file body"), "up.txt");
                byte[] echoed = HttpUtils.PostMultiPart(site.Url + "upload", new List<HttpMultiPostPart>()
                {
                    new ValuePart("name", "value"),
                    new FilePart("file", file),
                    new FileDataPart("raw", "raw.bin", new byte[] { 1, 2, 3 }, false),
                    new FileDataPart("b64", "b64.bin", new byte[] { 1, 2, 3 }, true),
                });

                string body = Encoding.UTF8.GetString(echoed);
                // The boundary is whatever follows the fixed multipart prefix in the Content-Type
                // header.
                string boundary = site.LastHeaders["Content-Type"].Substring("multipart/form-data; boundary=".Length);
                string head = "\"\r\nContent-Type: application/octet-stream\r\n\r\n";
                Assert.StartsWith("--" + boundary + "\r\nContent-Disposition: form-data; name=\"name\"\r\n\r\nvalue\r\n", body);
                // A FilePart uses the full local path as its filename.
                Assert.Contains("name=\"file\"; filename=\"" + file + head + "file body\r\n", body);
                Assert.Contains("name=\"raw\"; filename=\"raw.bin" + head + "\u0001\u0002\u0003\r\n", body);
                // With its last argument true, the bytes 1, 2, 3 are sent as Base64, AQID; with
                // false they go raw.
                Assert.Contains("name=\"b64\"; filename=\"b64.bin" + head + "AQID\r\n", body);
                // The body closes with the boundary followed by two dashes.
                Assert.EndsWith("\r\n--" + boundary + "--\r\n", body);
            }
        }

        [Fact]
        public void DownloadFileWritesTheFileOrAnswersFalse()
        {
            string target = Path.Combine(SiteServer.NewTempDir(), "new", "a.txt");
            string url;
            using (SiteServer site = new SiteServer())
            {
                url = site.Url + "a.txt";
                File.WriteAllText(Path.Combine(site.Root, "a.txt"), "hello");
                Assert.True(HttpUtils.DownloadFile(url, target));
                Assert.Equal("hello", File.ReadAllText(target));
                // Only the target file remains in the newly created folder.
                Assert.Single(Directory.GetFiles(Path.GetDirectoryName(target)));
            }

            // After the server is disposed, the download answers false and leaves no file behind.
            Assert.False(HttpUtils.DownloadFile(url, target + ".again"));
            Assert.False(File.Exists(target + ".again"));
        }
    }
}
