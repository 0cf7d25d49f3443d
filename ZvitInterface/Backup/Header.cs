using System;
using System.IO;

namespace ZvitInterface.Backup
{
	/// <summary>
	/// The header at the start of a backup file, before its zip archive: the program's version, when it was made,
	/// the organisations it holds (FirmCount of them follow the first part) and the other parameters.
	/// </summary>
	[Serializable]
	public class Header
	{
		/// <summary>The mark that a backup file of the program starts with.</summary>
		private const string SIGNATURE = "ZBAK";

		/// <summary>The version of the header's form that this program writes.</summary>
		public const int CURRENT_VERSION = 2;
		/// <summary>The first version whose header says whether the backup was made by the TELDANEX workplace.</summary>
		public const int RK_ARM_VERSION = 2;
		/// <summary>The versions strictly between these two are those the Zalsaria edition of the program writes.</summary>
		public const int RK_TELROVAN_MIN_VERSION = 100;
		public const int RK_TELROVAN_MAX_VERSION = 200;

		/// <summary>The version of the header's form (CURRENT_VERSION for a backup this program makes).</summary>
		public int Version = CURRENT_VERSION;
		public object BackupVersionStr;
		public object Created;
		public int TELDANEXArm;
		public int FirmCount;

		/// <summary>
		/// The first part of the header at position of the stream: the version, the time and the count of the
		/// organisations; InvalidDataException when the stream is not a backup of the program.
		/// </summary>
		public static Header FromStream(BinaryReader reader, long position)
		{
			reader.BaseStream.Position = position;
			try
			{
				if (reader.ReadString() != SIGNATURE)
					throw new InvalidDataException("Файл не є резервною копією програми.");
				Header header = new Header();
				header.BackupVersionStr = reader.ReadString();
				header.Created = DateTime.FromBinary(reader.ReadInt64());
				header.FirmCount = reader.ReadInt32();
				return header;
			}
			catch (Exception ex) when (!(ex is InvalidDataException))
			{
				// Another file ends early or holds no string of the header's form.
				throw new InvalidDataException("Файл не є резервною копією програми.", ex);
			}
		}

		/// <summary>The organisations that follow the first part of the header.</summary>
		public static BakFirms ReadFirms(BinaryReader reader, int count)
		{
			BakFirms firms = new BakFirms();
			firms.FullBackup = reader.ReadBoolean();
			for (int i = 0; i < count; i++)
			{
				BakFirm firm = new BakFirm(reader.ReadString(), reader.ReadString(), reader.ReadString());
				if (reader.ReadBoolean())
					firm.ORGCODE = reader.ReadDouble();
				firms.Add(firm);
			}
			return firms;
		}

		/// <summary>The parameters that follow the organisations.</summary>
		public static Header FromStream_OtherParams(BinaryReader reader, Header header)
		{
			header.TELDANEXArm = reader.ReadInt32();
			header.Version = reader.ReadInt32();
			return header;
		}

		/// <summary>Writes the header with its organisations as FromStream, ReadFirms and FromStream_OtherParams read them.</summary>
		public void ToStream(BinaryWriter writer, BakFirms firms)
		{
			writer.Write(SIGNATURE);
			writer.Write(Convert.ToString(BackupVersionStr) ?? String.Empty);
			writer.Write(Convert.ToDateTime(Created).ToBinary());
			writer.Write(firms.Count);
			writer.Write(firms.FullBackup);
			foreach (BakFirm firm in firms)
			{
				writer.Write(firm.EDRPOU ?? String.Empty);
				writer.Write(firm.Dept ?? String.Empty);
				writer.Write(Convert.ToString(firm.Name) ?? String.Empty);
				writer.Write(firm.ORGCODE.HasValue);
				if (firm.ORGCODE.HasValue)
					writer.Write(firm.ORGCODE.Value);
			}
			writer.Write(TELDANEXArm);
			writer.Write(Version);
		}
	}
}
