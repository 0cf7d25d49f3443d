/*
 * A serializable pair of a status code and a file name, and a serializable list of such pairs with
 * no added members.
 */
using System;
using System.Collections.Generic;

namespace ZvitServerData
{
    [Serializable]
    public class UprocDocItem
    {
        public int Stt;
        public string FileName;

        public UprocDocItem(int stt, string name)
        {
            Stt = stt;
            FileName = name;
        }
    }

    [Serializable]
    public class UprocDocList : List<UprocDocItem>
    {
    }
}
