namespace ZvitInterface
{
	/// <summary>
	/// IZTPDocument's lookup in the form of the blank's help view, which passes the decimal position and the field's
	/// type by ref and takes the three back as a tuple; it hands on to the out form.
	/// </summary>
	public static class ZTPDocumentExtensions
	{
		public static (System.Collections.Generic.List<string> list, int decimalPos, System.Type valueType) FindByDocRekName(this IZTPDocument document, string value, ref int decimalPos, ref System.Type valueType)
		{
			System.Collections.Generic.List<string> list = document.FindByDocRekName(value, out decimalPos, out valueType);
			return (list, decimalPos, valueType);
		}
	}
}
