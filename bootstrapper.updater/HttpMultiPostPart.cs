/*
 * Parts of a multipart/form-data body, which HttpUtils.RequestMultiPart writes in list order. Each
 * part gives its header text through ToHead. Its payload comes one of three ways: a Stream copied
 * as-is, raw bytes from ToDataBytes when IsBinaryData is set, or text from ToData encoded as
 * UTF-8.
 */
using System;
using System.IO;

namespace bootstrapper.updater
{
    public abstract class HttpMultiPostPart
    {
        /// <summary>
        /// RequestMultiPart checks Stream first, so IsBinaryData matters only when Stream is null.
        /// </summary>
        public bool IsBinaryData { get; protected set; }

        public Stream Stream { get; protected set; }

        public abstract string ToHead();

        public abstract string ToData();

        public abstract byte[] ToDataBytes();

    }

    public class ValuePart : HttpMultiPostPart
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public ValuePart(string name, string value)
        {
            Name = name;
            Value = value;
            IsBinaryData = false;
        }

        public override string ToHead()
        {
            // The blank line that ends the part header is included here, so the value bytes follow
            // directly. For example, name "ver" gives the disposition line, an empty line, then
            // the value.
            return "Content-Disposition: form-data; name=\"" + Name + "\"\r\n\r\n";
        }

        public override string ToData()
        {
            return Value;
        }

        public override byte[] ToDataBytes()
        {
            return null;
        }
    }

    /// <summary>
    /// FilePart 采用流传送, 用途 涉及到 大文件上传 时采用
    /// FileDataPart 采用一次性传送所有字节, 用途 无需打开本地文件的 小文件上传 时采用
    /// </summary>
    public class FilePart : HttpMultiPostPart
    {
        public string Name { get; set; }

        private string fileName;

        public FilePart(string name, string fileName)
        {
            Name = name;
            this.fileName = fileName;
            IsBinaryData = true;
            // The file is opened when the part is built and stays open until RequestMultiPart
            // copies it through WriteStreamToStream, which closes it.
            Stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        }

        public override string ToHead()
        {
            return string.Format(
                "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n",
                Name, fileName);
        }

        public override string ToData()
        {
            return null;
        }

        public override byte[] ToDataBytes()
        {
            return null;
        }
    }

    /// <summary>
    /// FilePart 采用流传送, 用途 涉及到 大文件上传 时采用
    /// FileDataPart 采用一次性传送所有字节, 用途 无需打开本地文件的 小文件上传 时采用
    /// </summary>
    public class FileDataPart : HttpMultiPostPart
    {
        public string Name { get; set; }
        public byte[] Data { get; set; }

        private bool base64;
        private string fileName;

        public FileDataPart(string name, string fileName, byte[] data, bool base64)
        {
            Name = name;
            Data = data;
            this.base64 = base64;
            this.fileName = fileName;
            // With base64 set, IsBinaryData is false, so ToData sends Data as Base64 text.
            // Otherwise ToDataBytes sends Data unchanged.
            IsBinaryData = !base64;
        }

        public override string ToHead()
        {
            return string.Format(
                "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n",
                Name, fileName);
        }

        public override string ToData()
        {
            return IsBinaryData ? "" : Convert.ToBase64String(Data);
        }

        public override byte[] ToDataBytes()
        {
            return IsBinaryData ? Data : null;
        }
    }


}
