using System;
using System.Text.RegularExpressions;
using System.IO;

namespace ConnectionSetup
{
    /// <summary>
    /// Reads and rewrites whole text files line by line with regular expressions; the key is
    /// inserted into the pattern unescaped, so regex metacharacters in it act as pattern syntax.
    /// </summary>
    public static class ConfFile
    {
        public static string GetValue(string fileName, string Key)
        {
            string res = String.Empty;
            MatchCollection matches = Regex.Matches(File.ReadAllText(fileName), string.Format("{0}.*=.*$", Key), RegexOptions.Multiline);

            // With a single match, even a commented line counts; with several, lines starting with
            // # are skipped and the last remaining match wins.
            bool isComment = matches.Count > 1; //при нескольких совпадениях пропускаем закомментированные строки
            foreach (var match in matches)
            {
                // All spaces are removed; a trailing # comment and surrounding tabs are cut from the value below.
                string currentItem = match.ToString().Replace(" ", string.Empty).TrimEnd('\r', '\n');
                if (isComment && currentItem.StartsWith("#"))
                    continue;
                if (currentItem.IndexOf("=") > 0)
                {
                    res = currentItem.Substring(currentItem.IndexOf("=") + 1, (currentItem.Length - currentItem.IndexOf("=") - 1));
                    if (res.IndexOf('#') >= 0)
                        res = res.Substring(0, res.IndexOf('#'));
                    res = res.Trim();
                }
            }
            return res;
        }

        public static void SetValue(string fileName, string Key, object Value)
        {
            //наш файл конфигурации, который будем изменять
            string text = File.ReadAllText(fileName);
            //строка, которая представляет элемент конфигурации, который будем изменять
            string newElement = string.Format("{0} = {1}", Key, Value.ToString());
            //попытаемся сразу заменить не закоменнтированный элемент : константа_начала_строки + имя_параметра + произвольное_количество_символов
            string s = Regex.Replace(text, string.Format("^{0}.*$", Key), newElement, RegexOptions.Multiline);
            //если элемент не был найден, значит нужно искать закоментнированный, сразу же и заменяем
            if (s == text)
                s = Regex.Replace(text, string.Format("^#{0}.*$", Key), newElement, RegexOptions.Multiline);
            File.WriteAllText(fileName, s);
        }


        /// <summary>
        /// Tests writability by rewriting the file with its own contents; any exception, including
        /// a missing file, gives false.
        /// </summary>
        public static bool CheckWritePermission(string fileName)
        {
            bool res = false;
            try
            {
                File.WriteAllText(fileName, File.ReadAllText(fileName));
                res = true;
            }
            catch
            {
            }

            return res;
        }

    }
}
