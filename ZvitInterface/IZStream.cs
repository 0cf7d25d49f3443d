using System;

namespace ZvitInterface
{
	public interface IZStream
	{
		System.IO.Stream GetFileStream(string dir, string dataFileName);
	}
}
