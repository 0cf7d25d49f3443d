using System;
using System.Collections.Generic;
using System.IO;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The writing of the certificate request's key to a CD/DVD through the Windows disc mastering service (IMAPI2,
    /// reached by its COM names): whether the service is installed, the recorders it knows, and the writing of items
    /// into a folder of a new session. Where the service is missing (any machine without it) CheckIMAPI2 is false and
    /// the callers stop before asking for a recorder.
    /// </summary>
    public static class IMAPI2Wrapper
    {
        private const string DiscMaster = "IMAPI2.MsftDiscMaster2";
        private const string DiscRecorder = "IMAPI2.MsftDiscRecorder2";
        private const string DiscFormatData = "IMAPI2.MsftDiscFormat2Data";
        private const string FileSystemImage = "IMAPI2FS.MsftFileSystemImage";

        public static bool CheckIMAPI2()
        {
            try
            {
                return Type.GetTypeFromProgID(DiscMaster) != null && Type.GetTypeFromProgID(FileSystemImage) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static dynamic Create(string progId)
        {
            return Activator.CreateInstance(Type.GetTypeFromProgID(progId, true));
        }

        /// <summary>The recorders: each one's unique id and its drives' paths with its product name.</summary>
        public static List<KeyValuePair<string, string>> GetRecorders()
        {
            List<KeyValuePair<string, string>> recorders = new List<KeyValuePair<string, string>>();
            if (!CheckIMAPI2())
                return recorders;
            dynamic master = Create(DiscMaster);
            foreach (string id in master)
            {
                dynamic recorder = Create(DiscRecorder);
                recorder.InitializeDiscRecorder(id);
                List<string> paths = new List<string>();
                foreach (object path in recorder.VolumePathNames)
                    paths.Add(Convert.ToString(path));
                recorders.Add(new KeyValuePair<string, string>(id, string.Join(", ", paths) + " " + Convert.ToString(recorder.ProductId)));
            }
            return recorders;
        }

        /// <summary>
        /// Writes the items into the folder of a new session on the recorder's disc; closeMedia closes the disc to
        /// further sessions, and the disc is ejected unless leaveRecorded. The progress callback is not joined to the
        /// service's events. False when the writing fails.
        /// </summary>
        public static bool WriteDisc(string recorderId, string folder, List<IMediaItem> items, Action<object, object> progress, bool leaveRecorded, bool closeMedia)
        {
            string dir = Path.Combine(Path.GetTempPath(), "MELVILIA_IMAPI2_" + Guid.NewGuid().ToString("N"));
            try
            {
                string target = Path.Combine(dir, folder);
                Directory.CreateDirectory(target);
                foreach (IMediaItem item in items)
                    File.WriteAllBytes(Path.Combine(target, item.Name), item.Content);
                dynamic recorder = Create(DiscRecorder);
                recorder.InitializeDiscRecorder(recorderId);
                dynamic format = Create(DiscFormatData);
                format.Recorder = recorder;
                format.ClientName = "MELVILIA";
                format.ForceMediaToBeClosed = closeMedia;
                dynamic image = Create(FileSystemImage);
                image.ChooseImageDefaults(recorder);
                image.Root.AddTree(target, true);
                dynamic result = image.CreateResultImage();
                format.Write(result.ImageStream);
                if (!leaveRecorded)
                    recorder.EjectMedia();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                try
                {
                    Directory.Delete(dir, true);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
