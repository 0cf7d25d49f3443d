/*
 * Pairs an array copy of the upload file names with a ServerStreams that has one stream slot per
 * name, at matching indexes.
 */
using System.Collections.Generic;
using System.Linq;

namespace EvreTix.Nakl.ImportFromDBF
{
    class UploadThParam
    {
        public ServerStreams UploadStreams;

        public string[] FileNames; 

        public UploadThParam(List<string> filenames)
        {
            FileNames = filenames.ToArray();
            UploadStreams = new ServerStreams(FileNames.Length);
        }
    }
}
