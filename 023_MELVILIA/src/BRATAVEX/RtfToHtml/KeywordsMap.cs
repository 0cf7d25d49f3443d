/*
 * Pairs an RtfKeyword with the KeywordProc bound to it, and keys those pairs by string in a
 * Dictionary subclass that adds no members of its own.
 */
using System.Collections.Generic;

namespace BRATAVEX.RtfToHtml
{
    class KeywordsMapItem
    {
        public RtfKeyword Key;
        public KeywordProc Proc;

        public KeywordsMapItem() { }
        public KeywordsMapItem(RtfKeyword key, KeywordProc proc)
        {
            Key = key;
            Proc = proc;
        }
    }

    class KeywordsMap : Dictionary<string, KeywordsMapItem>
    {
        
    }
}
