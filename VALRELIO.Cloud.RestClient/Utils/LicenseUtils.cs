/*
 * Reads a license file holding Base64 text of Triple-DES-encrypted XML, decrypts it with a fixed
 * key and IV, and maps the XML onto a LicenseInfo. Load is the entry point and Decode does the
 * decryption. A missing file or a file without the required elements yields null. Any read,
 * Base64, decryption or XML error is replaced by one generic 'illegal license file' exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using VALRELIO.Cloud.RestClient.Model;

namespace VALRELIO.Cloud.RestClient.Utils
{
    internal class LicenseUtils
    {
        /// <summary>
        /// The key text must encode to 16 or 24 bytes and the IV to 8 bytes, the Triple DES block
        /// size; other lengths make the setters in Decode throw.
        /// </summary>
        private const string DES_KEY = "PLACEHOLDER_DES_KEY_24CH";
        private const string DES_IV = "IV_8BYTE";

        public static LicenseInfo Load(string licensePath)
        {
            if (!File.Exists(licensePath))
            {
                return null;
            }

            try
            {
                LicenseInfo info = new LicenseInfo();
                using (FileStream fs = new FileStream(licensePath, FileMode.Open, FileAccess.Read))
                {
                    StreamReader reader = new StreamReader(fs);
                    string content = reader.ReadToEnd();
                    content = Decode(content);

                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(content);

                    // Expected layout: a lic root with required accessId and accessKey, an
                    // optional rootAddress, and an optional extra element whose child element
                    // names become property keys.
                    XmlNode node = doc.SelectSingleNode("/lic/accessId");
                    if (node == null)
                    {
                        return null;
                    }
                    info.AccessId = node.InnerText;

                    node = doc.SelectSingleNode("/lic/accessKey");
                    if (node == null)
                    {
                        return null;
                    }
                    info.Secret = node.InnerText;

                    node = doc.SelectSingleNode("/lic/rootAddress");
                    if (node != null)
                    {
                        if (!string.IsNullOrEmpty(node.InnerText))
                        {
                            info.RootAddress = node.InnerText.TrimEnd().TrimEnd('/');
                        }
                    }

                    node = doc.SelectSingleNode("/lic/extra");
                    if (node == null || node.ChildNodes.Count <= 0)
                    {
                        return info;
                    }
                    info.Properties = new Dictionary<string, string>();
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        // Duplicate child names overwrite each other, so the last one wins. Text
                        // and comment children are included too, under names such as #text.
                        info.Properties[item.Name] = item.InnerText;
                    }
                    return info;
                }
            }
            catch
            {
                throw new Exception("非法的授权文件");
            }
        }

        private static string Decode(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return string.Empty;
            }

            //1.创建DES对象
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            //2.创建UTF8编码对象
            UTF8Encoding uTF8Encoding = new UTF8Encoding();

            //3.设置密钥和向量
            des.Key = uTF8Encoding.GetBytes(DES_KEY);
            des.IV = uTF8Encoding.GetBytes(DES_IV);

            //只支持Base64格式
            byte[] bterr = Convert.FromBase64String(content);

            //4.定义写入流对象
            MemoryStream ms = new MemoryStream();

            //5.定义加密解密流
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);

            //6. 写入字符数据
            cs.Write(bterr, 0, bterr.Length);
            // FlushFinalBlock removes the padding and throws when the padding is invalid,
            // typically after a wrong key or corrupt data; Load turns that into its generic
            // exception.
            cs.FlushFinalBlock();

            //7. 返回信息
            return uTF8Encoding.GetString(ms.ToArray());
        }
    }
}
