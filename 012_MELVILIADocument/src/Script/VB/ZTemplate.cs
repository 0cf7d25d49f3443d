/*
 * Gives scripts a template object whose parent, template handle, close-on-release accessors and
 * Close method all throw an Exception naming the file and member, so any call on it stops the
 * script.
 */
using System;

namespace MELVILIA.Document.Script.VB
{
	/// <summary>
	/// Holds no fields, so serializing an instance carries no state.
	/// </summary>
	[Serializable]
	public class ZTemplate
	{
		public ZApplication get_Parent()
		{
			throw new Exception("ZTemplate.cs, get_Parent()");
		}
		public void put_Parent(ZApplication a)
		{
			throw new Exception("ZTemplate.cs, put_Parent()");
		}
		public long get_lpTemplate()
		{
			throw new Exception("ZTemplate.cs, get_lpTemplate()");
		}
		public void put_lpTemplate(long p)
		{
			throw new Exception("ZTemplate.cs, put_lpTemplate()");
		}
		public bool get_CloseOnRelease()
		{
			throw new Exception("ZTemplate.cs, get_CloseOnRelease()");
		}
		public void put_CloseOnRelease(bool p)
		{
			throw new Exception("ZTemplate.cs, put_CloseOnRelease()");
		}
		public void Close()
		{
			throw new Exception("ZTemplate.cs, Close()");
		}
	}
}
