/*
 * Loads an INI file into an ordered in-memory list of sections, each holding ordered key/value
 * pairs, and writes it back out only when Save is called. Section and key lookups ignore case.
 * Encrypted entries are AES-transformed, stored as Base64 text, and kept like any other value.
 * Save overwrites the path given to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IniFile
{
    /// <summary>
    /// Lectura y escritura de archivos INI; los valores "Crypt" se guardan cifrados
    /// </summary>
    public class IniFile
    {
        private string fileName;
        /// <summary>
        /// Lists instead of dictionaries keep file order on Save. Duplicate keys read from the file
        /// are kept, but lookups return the first one.
        /// </summary>
        private List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sections = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

        private static readonly byte[] cryptSalt = Encoding.ASCII.GetBytes("avlplus.ini");

        public IniFile(string path, bool load)
        {
            fileName = path;
            // If load is false or the file is missing, the instance starts empty, and a later Save
            // creates the file.
            if (load && File.Exists(fileName))
            {
                List<KeyValuePair<string, string>> section = null;
                foreach (string fileLine in File.ReadAllLines(fileName, Encoding.UTF8))
                {
                    string line = fileLine.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        // A repeated header such as "[General]" reuses the existing section
                        // through getSection, so its keys merge into one section.
                        section = getSection(line.Substring(1, line.Length - 2), true);
                    }
                    else if (section != null && line.IndexOf('=') > 0)
                    {
                        // Lines before the first header are dropped. Index > 0 skips lines without
                        // '=' and lines with an empty key. The value keeps any later '=', so
                        // "a=b=c" gives key "a" and value "b=c".
                        section.Add(new KeyValuePair<string, string>(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1).Trim()));
                    }
                }
            }
        }

        private List<KeyValuePair<string, string>> getSection(string name, bool create)
        {
            foreach (var section in sections)
            {
                if (string.Equals(section.Key, name, StringComparison.OrdinalIgnoreCase))
                    return section.Value;
            }
            // New sections are appended, so they are saved after the loaded ones.
            if (!create)
                return null;

            var newSection = new List<KeyValuePair<string, string>>();
            sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, newSection));
            return newSection;
        }

        public string GetKeyValue(string section, string key, string defValue)
        {
            var keys = getSection(section, false);
            if (keys != null)
            {
                foreach (var pair in keys)
                {
                    if (string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase))
                        return pair.Value;
                }
            }
            return defValue;
        }

        public void AddKey(string section, string key, string value)
        {
            var keys = getSection(section, true);
            for (int i = 0; i < keys.Count; i++)
            {
                if (string.Equals(keys[i].Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    // The existing key's casing is kept and only the value is replaced.
                    keys[i] = new KeyValuePair<string, string>(keys[i].Key, value);
                    return;
                }
            }
            keys.Add(new KeyValuePair<string, string>(key, value));
        }

        public string GetKeyCryptValue(string section, string key, string defValue)
        {
            // A null default lets a missing key be told apart from a stored value.
            string value = GetKeyValue(section, key, null);
            if (value == null)
                return defValue;

            try
            {
                using (ICryptoTransform decryptor = newCrypt().CreateDecryptor())
                {
                    byte[] data = Convert.FromBase64String(value);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch
            {
                // Bad Base64 or a failed decryption also returns defValue, so a corrupt value
                // looks the same as a missing one.
                return defValue;
            }
        }

        public void AddKeyCrypt(string section, string key, string value)
        {
            using (ICryptoTransform encryptor = newCrypt().CreateEncryptor())
            {
                // A null value is stored as the encrypted empty string, so it reads back as "".
                byte[] data = Encoding.UTF8.GetBytes(value ?? "");
                AddKey(section, key, Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length)));
            }
        }

        /// <summary>
        /// Returns key names in stored order, or an empty list (not null) for an unknown section.
        /// </summary>
        public ArrayList GetKeys(string section)
        {
            ArrayList keyNames = new ArrayList();
            var keys = getSection(section, false);
            if (keys != null)
            {
                foreach (var pair in keys)
                    keyNames.Add(pair.Key);
            }
            return keyNames;
        }

        public void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (var section in sections)
            {
                text.AppendLine("[" + section.Key + "]");
                foreach (var pair in section.Value)
                    text.AppendLine(pair.Key + "=" + pair.Value);
                // A blank line separates sections. Keys and values are written as held in memory.
                text.AppendLine();
            }
            File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
        }

        private static SymmetricAlgorithm newCrypt()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes("AVL Plus", cryptSalt, 1000))
            {
                // The key (32 bytes) and IV (16 bytes) are taken one after the other from the same
                // derived stream. They come out identical on every call, which lets later runs
                // decrypt earlier values.
                aes.Key = keyBytes.GetBytes(32);
                aes.IV = keyBytes.GetBytes(16);
            }
            return aes;
        }
    }
}
