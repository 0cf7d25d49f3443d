/*
 * Wraps a dictionary implementation, obtained once from MELVILIAEnvironment and shared by all
 * instances, for opening, saving and clearing named dictionaries. Open must run before Save, since
 * Save uses the dataset and read-only flag that Open stores.
 */
using System;
using System.Linq;
using System.Reflection;
using MELVILIA.Config;
using MELVILIA.Document.Script.VB.Interfaces;
using MELVILIA.Report;

namespace MELVILIA.Document.Script.VB
{
    [Serializable]
    public class ZDictionary
    {
        internal static IZDictionaryVB _DicImpl = MELVILIAEnvironment.GetObject<IZDictionaryVB>();

        private ZDataset _DicDataset;
        private bool _IsReadOnly;
        private string _dicName;

        public ZDataset Open(string DictName, long IDOrg)
        {
            _dicName = DictName;
            // The implementation receives the upper-cased name and reports whether the dictionary
            // may be written; the name as given is kept for Save.
            _DicDataset = _DicImpl.Open(DictName.ToUpper(), IDOrg, out _IsReadOnly);
            return _DicDataset;
        }

        public bool IsReadOnly()
        {
            return _IsReadOnly;
        }

        public bool Save()
        {
            bool saved = false;

            // Read-only dictionaries and datasets without data are not saved and return false.
            if (this._IsReadOnly)
            {
                return false;
            }

            IZDataSet data = _DicDataset.GetDataSet();
            if (data == null)
            {
                return false;
            }

            saved = _DicImpl.Save(data);

            // After a successful save of any dictionary whose name contains HBPARTNER in any case,
            // a refresh method in an external assembly is invoked.
            if (saved && _dicName.ToUpper().Contains("HBPARTNER"))
            {
                ZApplication.InvokeMethod("EvreTix.dll", "EvreTix.Spr.UCPartnerRst", "RefreshRstDoc", BindingFlags.InvokeMethod, new object[0]);
            }

            return saved;
        }

        public void Clear(string DictName, long IDOrg)
        {
            // Unlike Open, Clear and GetGenID pass the name without upper-casing it.
            _DicImpl.Clear(DictName, IDOrg);
        }

        public long GetGenID(string DictName)
        {
            return ZDictionary._DicImpl.GetGenID(DictName);
        }
    }
}
