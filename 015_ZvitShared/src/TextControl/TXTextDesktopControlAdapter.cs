using System;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// A primary document shown as its template's text with the fields filled in, on the desktop: the template's
	/// text goes into the view (a text control itself), each field (|NAME|) shows the document's value, a value typed in a field goes
	/// back to the document, and the current field is told to the host. The view is its own controller.
	/// </summary>
	public class TXTextDesktopControlAdapter : TXTextControl.TextControl, ITXController
	{
		private readonly ZDocumentImplData _DocImpl;
		private int _BuiltImages;
		private bool _Building;

		/// <summary>The view of the document for the client's context (the view asks nothing of it).</summary>
		public TXTextDesktopControlAdapter(Ctx ctx, ZDocumentImplData docImpl)
		{
			_DocImpl = docImpl;
			TextFieldEntered += TextControl_TextFieldEntered;
			Changed += TextControl_Changed;
		}

		public ITXController Controller { get { return this; } }

		public Control Adapter { get { return this; } }

		public RTFDocument DocImpl { get { return _DocImpl == null ? null : _DocImpl.GetDocumentInstance() as RTFDocument; } }

		/// <summary>The resolution of the screen the view is laid out for.</summary>
		public int PrDpi
		{
			get
			{
				using (Graphics g = CreateGraphics())
					return (int)g.DpiX;
			}
		}

		/// <summary>True when the pictures in the text changed since it was built.</summary>
		public bool ImagesUpdated { get { return Images.Count != _BuiltImages; } }

		public event SelectedTxtEdChangedEventHandler SelectedTxtEdChanged;

		/// <summary>The template's text into the control, each field showing the document's value.</summary>
		public void BuildReport()
		{
			ZRTFTemplateImplData tmpl = _DocImpl == null ? null : _DocImpl.FTmpl as ZRTFTemplateImplData;
			string rtf = tmpl == null || tmpl.RtfDocTmpl == null || tmpl.RtfDocTmpl.RTFReport == null ? null : tmpl.RtfDocTmpl.RTFReport.RTFShema;
			_Building = true;
			try
			{
				if (!string.IsNullOrEmpty(rtf))
					Load(rtf, TXTextControl.StringStreamType.RichTextFormat);
				VisualDocument doc = _DocImpl == null ? null : _DocImpl.GetDocumentInstance();
				if (doc != null)
				{
					foreach (TXTextControl.TextField field in TextFields)
					{
						string name = FieldName(field);
						if (doc.GetPropertyInfoByName(name) != null)
							field.Text = doc.GetTableField("MAIN", 0, name, false) ?? string.Empty;
					}
				}
				_BuiltImages = Images.Count;
			}
			finally
			{
				_Building = false;
			}
		}

		/// <summary>After the build a read-only document's fields are closed to typing.</summary>
		public void BuildedReportPostproc()
		{
			bool readOnly = _DocImpl == null || _DocImpl.ReadOnly || _DocImpl.IsArchivedDoc;
			foreach (TXTextControl.TextField field in TextFields)
				field.Editable = !readOnly;
		}

		public void SetInputFocus()
		{
			Focus();
		}

		/// <summary>A row added to the table of the current field, the text built again.</summary>
		public void InsertNewDocTableRow()
		{
			TXTextControl.TextField field = TextFields.GetItem();
			string table = field == null ? null : TableOf(FieldName(field));
			if (table == null)
				return;
			_DocImpl.GetDocumentInstance().GetTable(table).NewRow();
			BuildReport();
		}

		private static string FieldName(TXTextControl.TextField field)
		{
			return string.IsNullOrEmpty(field.Name) ? RtfFieldsHelper.RemoveLeftAndRightCharField(field.Text) : field.Name;
		}

		/// <summary>The table of the document that holds a field of this name; null for a field of the document itself.</summary>
		private string TableOf(string name)
		{
			VisualDocument doc = _DocImpl == null ? null : _DocImpl.GetDocumentInstance();
			if (doc == null || doc.Properties == null)
				return null;
			foreach (PropertyInfo prop in doc.Properties)
			{
				if (prop.PropertyTable == null)
					continue;
				foreach (PropertyInfo column in prop.PropertyTable)
				{
					if (string.Equals(column.Name, name, StringComparison.OrdinalIgnoreCase))
						return prop.Name;
				}
			}
			return null;
		}

		private void TextControl_TextFieldEntered(object sender, TXTextControl.TextFieldEventArgs e)
		{
			if (SelectedTxtEdChanged == null || e.TextField == null)
				return;
			bool inTable = TableOf(FieldName(e.TextField)) != null;
			SelectedTxtEdChanged(this, new SelectedTxtEdEventArgs(FieldName(e.TextField), inTable, inTable));
		}

		/// <summary>A value typed in a field of the document itself goes back to the document.</summary>
		private void TextControl_Changed(object sender, EventArgs e)
		{
			if (_Building || _DocImpl == null || _DocImpl.ReadOnly)
				return;
			TXTextControl.TextField field = TextFields.GetItem();
			VisualDocument doc = _DocImpl.GetDocumentInstance();
			if (field == null || doc == null)
				return;
			string name = FieldName(field);
			if (doc.GetPropertyInfoByName(name) != null)
				doc.SetTableField("MAIN", 0, name, field.Text);
		}
	}
}
