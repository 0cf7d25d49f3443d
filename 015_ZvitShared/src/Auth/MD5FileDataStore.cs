using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Google.Apis.Json;
using Google.Apis.Util.Store;

namespace ZvitShared.Auth
{
    /// <summary>
    /// The OAuth tokens of the mailboxes, one file a key in the given folder, the file named by the
    /// MD5 of the key (first, or after the type's name), so that a login never shows in a file name.
    /// </summary>
    public class MD5FileDataStore : IDataStore
    {
        private readonly string _Folder;
        private readonly bool _MD5NameIsFirst;

        public MD5FileDataStore(string folder, bool MD5NameIsFirst = false)
        {
            _Folder = folder;
            _MD5NameIsFirst = MD5NameIsFirst;
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// The file name under which the value of that type for that key is kept.
        /// </summary>
        public static string GenerateStoredKey(object key, Type t)
        {
            return Md5(key.ToString()) + "-" + t.FullName;
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        private string PathOf<T>(string key)
        {
            return Path.Combine(_Folder, _MD5NameIsFirst ? GenerateStoredKey(key, typeof(T)) : typeof(T).FullName + "-" + Md5(key));
        }

        public Task StoreAsync<T>(string key, T value)
        {
            File.WriteAllText(PathOf<T>(key), NewtonsoftJsonSerializer.Instance.Serialize(value));
            return Task.FromResult(0);
        }

        public Task DeleteAsync<T>(string key)
        {
            File.Delete(PathOf<T>(key));
            return Task.FromResult(0);
        }

        public Task<T> GetAsync<T>(string key)
        {
            string path = PathOf<T>(key);
            return Task.FromResult(File.Exists(path) ? NewtonsoftJsonSerializer.Instance.Deserialize<T>(File.ReadAllText(path)) : default(T));
        }

        public Task ClearAsync()
        {
            foreach (string file in Directory.GetFiles(_Folder))
                File.Delete(file);
            return Task.FromResult(0);
        }

        /// <summary>
        /// Every stored file: its name and its content.
        /// </summary>
        public Dictionary<string, string> GetData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            foreach (string file in Directory.GetFiles(_Folder))
                data[Path.GetFileName(file)] = File.ReadAllText(file);
            return data;
        }
    }
}
