/*
 * Holds a fixed number of FileStream slots. All hands out the array itself, so callers fill it.
 * CloseDeleteFiles passes each filled slot to IProgress.DelTmpFileStream and empties that slot.
 */
using System;

using ZvitInterface;

using System.IO;

namespace EvreTix.Nakl.ImportFromDBF
{
    class ServerStreams
    {
        FileStream[] _Streams;

        public FileStream[] All { get { return _Streams; } }

        public ServerStreams(int n)
        {
            _Streams = new FileStream[n];
        }

        public void CloseDeleteFiles(IProgress prgs)
        {
            for (int i = 0; i < _Streams.Length; i++)
            {
                if (_Streams[i] != null)
                {
                    prgs.DelTmpFileStream(_Streams[i]);
                    // Clearing the slot makes a repeated call skip streams that were already
                    // handed over.
                    _Streams[i] = null;

                }
            }
        }
    }
}
