using System;
using System.Data;
using System.Text;
using System.Xml;

namespace ZvitInterface
{
	[Serializable]
	public class CertAdmHelper
	{
		/// <summary>
		/// The decrypted answer of the certificate administration server as a document: UTF-8 XML whose root
		/// <c>result</c> holds the answer's <c>status</c> and its <c>data</c>. An answer that is no such document, or
		/// whose status is not "ok", gives null and the message to show.
		/// </summary>
		public static XmlDocument DocFromResp(byte[] resp, out string msg)
		{
			msg = null;
			if (resp == null || resp.Length == 0)
			{
				msg = "Сервер повернув порожню відповідь";
				return null;
			}
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(Encoding.UTF8.GetString(resp).TrimStart('\uFEFF'));
			}
			catch (XmlException ex)
			{
				msg = "Помилка розбору відповіді сервера: " + ex.Message;
				return null;
			}
			if (doc.DocumentElement == null || doc.DocumentElement.Name != "result")
			{
				msg = "Невідомий формат відповіді сервера";
				return null;
			}
			XmlNode status = doc.SelectSingleNode("result/status");
			if (status == null || !status.InnerText.Contains("ok"))
			{
				msg = "Сервер повернув помилку: " + (status == null ? String.Empty : status.InnerText);
				return null;
			}
			return doc;
		}

		/// <summary>
		/// The register of requests that an answer carries: each element under <c>result/data</c> is a row, each of its
		/// elements a column named after it; a column a row lacks stays DBNull.
		/// </summary>
		public static DataTable TableFromRstResponse(XmlDocument res)
		{
			DataTable table = new DataTable("data");
			XmlNode data = res?.SelectSingleNode("result/data");
			if (data == null)
				return table;
			foreach (XmlNode item in data.ChildNodes)
			{
				if (item.NodeType != XmlNodeType.Element)
					continue;
				DataRow row = table.NewRow();
				foreach (XmlNode field in item.ChildNodes)
				{
					if (field.NodeType != XmlNodeType.Element)
						continue;
					if (!table.Columns.Contains(field.Name))
						table.Columns.Add(field.Name, typeof(string));
					row[field.Name] = field.InnerText;
				}
				table.Rows.Add(row);
			}
			table.AcceptChanges();
			return table;
		}
	}
}
