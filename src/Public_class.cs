/*
 * Provides the cipher helpers and the static state shared between forms. ClsSecurity turns a
 * string into an eight-byte DES key, used as both key and IV, to convert text to Base64 and back.
 * funcEncrypt and funcDecrypt are a separate keyed XOR. ClsData carries the login id, the gallery
 * table, the mode flag and the deletion arrays that FrmList fills.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace 디씨헌터
{
    public class ClsSecurity
    {
        private byte[] key = new byte[8];

        public ClsSecurity(string data)
        {
            setKey(data);
        }

        /// <summary>
        /// Pads or truncates to eight characters, as DES needs: "abc" becomes "abc" plus five
        /// spaces, "abcdefghij" becomes "abcdefgh".
        /// </summary>
        public void setKey(string data)
        {
            string keyText = "";
            if (data.Length >= 8)
            {
                for (int i = 0; i < 8; i++)
                    keyText += data[i];
            }
            else if (data.Length < 8)
            {
                keyText += data;
                for (int i = 0; i < 8 - data.Length; i++)
                    keyText += ' ';
            }
            key = Encoding.ASCII.GetBytes(keyText);
        }

        // 암호화
        public string Encrypt(string p_data)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Key = key;
            DES.IV = key;
            MemoryStream MS = new MemoryStream();

            CryptoStream CSR = new CryptoStream(MS, DES.CreateEncryptor(), CryptoStreamMode.Write);

            byte[] buffer = Encoding.UTF8.GetBytes(p_data.ToCharArray());
            CSR.Write(buffer, 0, buffer.Length);
            CSR.FlushFinalBlock();

            return Convert.ToBase64String(MS.ToArray());
        }

        // 복호화
        public string Decrypt(string p_data)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Key = key;
            DES.IV = key;
            MemoryStream MS = new MemoryStream();

            CryptoStream CSR = new CryptoStream(MS, DES.CreateDecryptor(), CryptoStreamMode.Write);

            byte[] buffer = Convert.FromBase64String(p_data);
            CSR.Write(buffer, 0, buffer.Length);
            CSR.FlushFinalBlock();

            return Encoding.UTF8.GetString(MS.ToArray());
        }

        /// <summary>
        /// XORs each byte in the first half with its mirror byte from the end and the next key
        /// byte, cycling the key. For bytes [a,b,c,d], a becomes a^d^k0 and b becomes b^c^k1, while
        /// c and d are unchanged. Running the same step again restores a and b, which is what
        /// funcDecrypt does after Base64 decoding. With an odd length, the middle byte is left as
        /// is.
        /// </summary>
        public static String funcEncrypt(String str, String _key)
        {
            UTF8Encoding code = new UTF8Encoding();
            byte[] tmpStr = code.GetBytes(str);
            byte[] tmpKey = code.GetBytes(_key);

            int keyCount = 0;
            for (int i = 0; i < tmpStr.Length / 2; i++)
            {
                tmpStr[i] ^= XOR(tmpStr[tmpStr.Length - 1 - i], tmpKey[keyCount++]);
                if (keyCount == tmpKey.Length) keyCount = 0;
            }
            return Convert.ToBase64String(tmpStr);
        }

        public static String funcDecrypt(String str, String _key)
        {
            UTF8Encoding code = new UTF8Encoding();
            byte[] tmpByte;
            byte[] tmpKey = code.GetBytes(_key);

            int keyCount = 0;
            tmpByte = Convert.FromBase64String(str);
            for (int i = 0; i < tmpByte.Length / 2; i++)
            {
                tmpByte[i] ^= XOR(tmpByte[tmpByte.Length - 1 - i], tmpKey[keyCount++]);
                if (keyCount == tmpKey.Length) keyCount = 0;
            }
            return code.GetString(tmpByte);
        }

        public static byte XOR(byte a, byte b)
        {
            return (byte)(a ^ b);
        }
    }

    /// <summary>
    /// DI holds one page count and gallery code per checked gallery, with DeleteCnt its length and
    /// cnt the total entries. RDI is used in comment mode (reply true) and CDI in post mode.
    /// </summary>
    public static class ClsData
    {
        public static string id = null;
        public static Dictionary<int, string> GallID = new Dictionary<int, string>();
        public static bool Update = false;
        public static int NumThread = 4;
        public static DeleteInfo[] DI;
        public static int DeleteCnt;
        public static bool reply = false;
        public static int cnt;
        /// <summary>
        /// Milliseconds passed to OpenURL.OU as the timeout for each request.
        /// </summary>
        public static int AccessTime = 5000;

        public static ReplyDeleteInfo[] RDI;
        public static ContentDeleteInfo[] CDI;

        public struct ReplyDeleteInfo
        {
            public string No;
            public string CNo;
            public string Cid;
            public string LogNo;
        }
        
        public struct ContentDeleteInfo
        {
            public string No;
            public string Cid;
            public string LogNo;
        }

        public struct DeleteInfo
        {
            public int page;
            public int gallcode;
        }

        public struct ReadInfo
        {
            public string Nickname;
            public string Content;
            public string No;
            public string CNo;
            public string LogNo;
            public string Cid;
            public string gallid;
        }

        public struct ContentReadInfo
        {
            public string Title;
            public string PostNo;
            public string LogNo;
            public string Cid;
            public string gallid;
        }

    }
}
