/*
 * Forwards requests for EDI transform sets and per-document transforms to an IEDITransformFactory
 * created from EDITransform.dll, which is loaded on first use and then kept for the process.
 */
using System;

namespace MELVILIA.Document.EDI
{
    public static class EDITransformFactory
    {
        public static void GetTransformSetDesc(out IEDITransformSetDesc setDesc)
        {
            LoadLib();
            _EDITransformFactory.GetTransformSetDesc(out setDesc);
        }

        public static void GetTransformDoc(string provider, string doc, out IEDITransform transform)
        {
            LoadLib();
            _EDITransformFactory.GetTransformDoc(provider, doc, out transform);
        }

        private static System.Reflection.Assembly _EDITransform;
        private static IEDITransformFactory _EDITransformFactory;
        /// <summary>
        /// Double-checked locking on the type object lets only one thread load the library, which
        /// is looked for in the folder of this assembly; if the created object does not implement
        /// IEDITransformFactory, the field stays null and the next call tries again.
        /// </summary>
        private static void LoadLib()
        {
            if (_EDITransformFactory == null)
            {
                lock(typeof(EDITransformFactory))
                {
                    if (_EDITransformFactory == null)
                    {
                        _EDITransform = System.Reflection.Assembly.LoadFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(EDITransformFactory).Assembly.Location), "EDITransform.dll"));
                        _EDITransformFactory = Activator.CreateInstance(_EDITransform.
                            GetType("EDITransform.EDITransformFactory")) as IEDITransformFactory;
                    }
                }
            }
        }
    }
}
