using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace Tests.ZvitClient1C
{
	/// <summary>
	/// The schema of the organisation reference book the add-in hands to 1C: the book's code, no period, then its
	/// tables ORG and ORGADR with each column's 1C type (numbers 2, strings 1, dates 3).
	/// </summary>
	public class OrgSchemeTests
	{
		[Fact]
		public void OrgBookSchemeNamesItsTablesAndColumnTypes()
		{
			Encoding enc = Encoding.GetEncoding(1251);
			BinaryReader rdr = new BinaryReader(new MemoryStream(new global::ZvitClient1C.Spr.Org().Scheme));
			Func<string> readZ = () =>
			{
				List<byte> bytes = new List<byte>();
				for (byte b = rdr.ReadByte(); b != 0; b = rdr.ReadByte())
					bytes.Add(b);
				return enc.GetString(bytes.ToArray());
			};

			Assert.Equal("ORG", readZ());
			Assert.Equal("", readZ());
			Assert.Equal("", readZ());
			Assert.Equal(0, rdr.ReadInt32());
			Assert.Equal(new[] { 1, 1, 1 }, new[] { rdr.ReadInt32(), rdr.ReadInt32(), rdr.ReadInt32() });
			Assert.Equal(2, rdr.ReadInt32());

			var tables = new Dictionary<string, Dictionary<string, byte>>();
			for (int t = 0; t < 2; t++)
			{
				string name = readZ();
				int count = rdr.ReadInt32();
				var fields = new Dictionary<string, byte>();
				for (int f = 0; f < count; f++)
					fields.Add(readZ(), rdr.ReadByte());
				tables.Add(name, fields);
			}
			Assert.Equal(rdr.BaseStream.Length, rdr.BaseStream.Position);

			Assert.Equal(2, tables["ORG"]["CODE"]);
			Assert.Equal(1, tables["ORG"]["EDRPOU"]);
			Assert.Equal(2, tables["ORG"]["JUR"]);
			Assert.Equal(3, tables["ORG"]["GOVREGDATE"]);
			Assert.Equal(2, tables["ORGADR"]["ORGCODE"]);
			Assert.Equal(1, tables["ORGADR"]["ZIP"]);
		}
	}
}
