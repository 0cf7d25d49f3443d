/*
 * Pairs a file name with the file's raw bytes.
 */
namespace EvreTix.Doc
{
	public class SignFileInfo
	{
		public string fileName { get; set; }

		public byte[] fileBody { get; set; }

	}
}
