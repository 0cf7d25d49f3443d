using System.IO;
using ZvitInterface.MessageParsingData;
using ZvitShared.MessageParsing;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// The export of a receipt of the National Bank (a journal operation of the bank's exchange) to a file: the
    /// receipt's document taken out of its operation block and written under its name into a folder.
    /// </summary>
    public class NBUKvtExport
    {
        private readonly Ctx _Ctx;

        private NBUKvtExport(Ctx ctx)
        {
            _Ctx = ctx;
        }

        public static NBUKvtExport Create(Ctx ctx)
        {
            return new NBUKvtExport(ctx);
        }

        /// <summary>
        /// Writes the receipt of the operation block <paramref name="opBlock"/> of the kind <paramref name="kind"/> (1-4,
        /// the bank's receipts as the journal numbers them; 0 for an operation that is none) into
        /// <paramref name="folder"/>, or into the folder the user picks when none is given. False when the operation is
        /// no bank receipt, so that the caller exports it its own way; true once it is handled (a cancelled choice of
        /// the folder included). The file takes the name the block's header gives, else <paramref name="fileName"/>.
        /// </summary>
        public bool Export(byte[] opBlock, int kind, string folder, string fileName)
        {
            if (kind == 0 || opBlock == null || opBlock.Length == 0)
                return false;
            if (string.IsNullOrEmpty(folder))
                folder = _Ctx == null || _Ctx.QueryFolderFromUserHandler == null ? null : _Ctx.QueryFolderFromUserHandler();
            if (string.IsNullOrEmpty(folder))
                return true;
            string name = fileName;
            OpInfo opInfo = default(OpInfo);
            byte[] data = DocOpParser.ParseOpBlock(opBlock, false, ref name, ref opInfo);
            if (string.IsNullOrEmpty(name))
                name = fileName;
            File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(name)), data ?? opBlock);
            return true;
        }
    }
}
