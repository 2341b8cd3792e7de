/*
 * Reads and writes objects as JSON files through one shared DataStorage instance that holds no
 * state of its own. Saving serializes with Json.NET, creates the parent directory and writes UTF-8
 * bytes. Loading reads the whole file, blanks a leading byte order mark and deserializes,
 * returning null when the file is missing or empty.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.IO;

namespace bootstrapper.updater
{
    public class DataStorage
    {
        private static object syncRoot = new Object();
        private static DataStorage instance = null;

        /// <summary>
        /// Double-checked lock: the unlocked read returns quickly once the instance exists, and the
        /// second check inside the lock stops two threads that both saw null from each creating
        /// one.
        /// </summary>
        public static DataStorage GetInstance()
        {
            if (instance != null)
            {
                return instance;
            }

            lock(syncRoot)
            {
                if (instance != null)
                {
                    return instance;
                }

                instance = new DataStorage();
                return instance;
            }
        }

        private DataStorage()
        {
        }

        public T LoadObjectFromJsonFile<T>(string fileName) where T : class
        {
            // LoadJsonFile returns an empty string for a missing file as well as a zero-length
            // one, so both cases give null rather than an exception.
            string jsonStr = LoadJsonFile(fileName);

            //判断jsonStr是否为空
            if (jsonStr.Equals(""))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<T>(jsonStr);
        }

        public void SaveToJsonFile(object obj, string fileName)
        {
            string jsonStr = JsonConvert.SerializeObject(obj);

            FileUtils.CreateFileDirectory(fileName);
            // FileMode.Create truncates an existing file, and Encoding.UTF8.GetBytes emits no byte
            // order mark, so the file holds exactly the serialized text.
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write); //可以写入

            try
            {
                byte[] writeBytes = Encoding.UTF8.GetBytes(jsonStr);
                fs.Write(writeBytes, 0, writeBytes.Length);
            }
            finally
            {
                fs.Close();
            }
        }

        private string LoadJsonFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return "";
            }

            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);

                // When the first byte is 0xEF, as in a UTF-8 byte order mark, the first three
                // bytes become spaces, so the decoded text starts with whitespace the JSON parser
                // skips instead of a mark character.
                if (bytes.Length > 3 && bytes[0] == 0xEF)
                {
                    bytes[0] = 0x20;
                    bytes[1] = 0x20;
                    bytes[2] = 0x20;
                }

                return Encoding.UTF8.GetString(bytes);
            }
            finally
            {
                fs.Close();
            }
        }
    }
}
