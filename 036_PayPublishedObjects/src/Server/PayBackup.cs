/*
 * Exposes backup creation and two forms of restore as a remotable object, and lets callers poll
 * the progress and protocol text of the most recent operation. Each operation builds a fresh
 * Backup.Backup, stores it in the shared bk field and passes its arguments straight through,
 * disconnecting and disposing it whether it succeeds or throws. The getter methods read
 * bk.protocol and fall back to fixed defaults while bk is still null, that is, before any Create
 * or Restore has run on this instance.
 */
using System;
using System.IO;
using System.Drawing;
using ZipWrapper;

using ZvitInterface;
using ZvitInterface.Backup;

using PayInterface;

using PayPublishedObjects.Backup;

namespace PayPublishedObjects.Server
{
    class PayBackup : MarshalByRefObject, IPayBackup
    {
        #region Private
        /// <summary>
        /// Shared between the operation methods and the getters: the using statements assign it and
        /// never reset it to null, so after an operation ends the getters still read the protocol
        /// of that last instance.
        /// </summary>
        private Backup.Backup bk;
        #endregion Private

        /// <summary>
        /// Any exception from bk.Create is rethrown unchanged after the connection is closed; the
        /// progress object and zip writer are supplied and owned by the caller.
        /// </summary>
        public void Create(IProgressParam prmsProgress, ZvitInterface.Backup.BakFirms firms, ZipWrapper.ZipWriter zw)
        {
            using (bk = new Backup.Backup())
            {
                try
                {
                    bk.Create(prmsProgress, firms, zw);

                    bk.Disconnect();
                    bk.Dispose();
                }
                catch (Exception er)
                {
                    string rr = er.Message;

                    bk.Disconnect();
                    bk.Dispose();
                    throw;
                }
                finally
                {
                    bk.Disconnect();
                    bk.Dispose();
                }
            }
        }

        /// <summary>
        /// Restore from a stream and zip reader opened by the caller, which keeps ownership of
        /// both.
        /// </summary>
        public void Restore(string fileName, OnProgressHandler progress, ZvitInterface.Backup.BakFirms firms, FileStream inFS, ZipReader reader)
        {
            using (bk = new Backup.Backup())
            {
                try
                {
                    bk.Restore(fileName, progress, firms, inFS, reader);

                    bk.Disconnect();
                    bk.Dispose();

                }
                catch (Exception er)
                {
                    string rr = er.Message;

                    bk.Disconnect();
                    bk.Dispose();
                    throw;
                }
                finally
                {
                    bk.Disconnect();
                    bk.Dispose();
                }
            }
        }

        /// <summary>
        /// Restore given only a file name; opening the file is left to Backup.Restore.
        /// </summary>
        public void Restore(string fileName, OnProgressHandler progress, ZvitInterface.Backup.BakFirms firms)
        {
            using (bk = new Backup.Backup())
            {
                try
                {
                    bk.Restore(fileName, progress, firms);

                    bk.Disconnect();
                    bk.Dispose();

                }
                catch (Exception er)
                {
                    string rr = er.Message;

                    bk.Disconnect();
                    bk.Dispose();
                    throw;
                }
                finally
                {
                    bk.Disconnect();
                    bk.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns an empty string until an operation has assigned bk.
        /// </summary>
        public string getProtocol()
        {
            if (bk != null)
            {
                return bk.protocol.GetText();
            }

            return "";
        }

        public Color getTextColor()
        {
            if (bk != null)
            {
                return bk.protocol.GetTextColor();
            }

            return Color.Black;
        }

        public int getMin()
        {
            if (bk != null)
            {
                return bk.protocol.GetMin();
            }

            return 0;
        }

        public int getMax()
        {
            if (bk != null)
            {
                return bk.protocol.GetMax();
            }

            return 0;
        }

        public int getVal()
        {
            if (bk != null)
            {
                return bk.protocol.GetVal();
            }

            return 0;
        }

        /// <summary>
        /// The numProcess overloads query progress of one numbered sub-process; they return 0, like
        /// the plain overloads, when bk is null.
        /// </summary>
        public int getMin(int numProcess)
        {
            if (bk != null)
            {
                return bk.protocol.GetMin(numProcess);
            }

            return 0;
        }

        public int getMax(int numProcess)
        {
            if (bk != null)
            {
                return bk.protocol.GetMax(numProcess);
            }

            return 0;
        }

        public int getVal(int numProcess)
        {
            if (bk != null)
            {
                return bk.protocol.GetVal(numProcess);
            }

            return 0;
        }

        public void EndBackup()
        {
        }
    }
}
