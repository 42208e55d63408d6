/*
 * Derives license keys as the lowercase hex MD5 of name, a fixed salt, date and email joined
 * together; CheckLicense compares these CryptoCode values with stored keys.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using MimeNo;

namespace MimeNo
{
    public class Protector
    {
        private readonly string _name;

        private readonly string _code;

        private const string _guid = "{LICENSE_SALT_PLACEHOLDER}";

        private string _cryptoCode;

        private string _date;

        private string _email;
        /// <summary>
        /// The hashed text is name, then the salt, then date and email; null parts become empty
        /// strings.
        /// </summary>
        public Protector(string name, string date, string email)
        {
            _name = name + "-{LICENSE_SALT_PLACEHOLDER}-" + date + email;
            _date = date;
            _email = email;
        }

        public string Name => _name;

        public string Code => _code;

        public string Date => _date;

        public string CryptoCode => _cryptoCode;

        /// <summary>
        /// Must be called before CryptoCode is read, because CryptoCode stays null until this runs;
        /// the callers use it for that side effect.
        /// </summary>
        public bool IsValid()
        {
            _cryptoCode = Create(_name);
            if (_code == _cryptoCode)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes into 16 bytes and writes them as 32 lowercase hex characters.
        /// ReadRegistry also calls this directly for a key built from the date alone.
        /// </summary>
        public static string Create(string value)
        {
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] cache = Encoding.UTF8.GetBytes(value);
            cache = x.ComputeHash(cache);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in cache)
            {
                sb.Append(b.ToString("x2").ToLower());
            }

            return sb.ToString();
        }
    }
}
