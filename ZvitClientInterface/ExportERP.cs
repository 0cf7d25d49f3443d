namespace ZvitClientInterface
{
	/// <summary>
	/// The export of documents to the accounting program (ERP) whose add-in started the client: the add-in's side hands
	/// in its target (Target); without one, or when the client was started on its own, no export is available.
	/// </summary>
	public static class ExportERP
	{
		/// <summary>The accounting program's receiver of the exported documents, handed in by its add-in.</summary>
		public static IERPExportTarget Target { get; set; }

		/// <summary>Whether documents can go to the accounting program now.</summary>
		public static bool Available
		{
			get { return Target != null && ERPHelper.StartupGuid != System.Guid.Empty; }
		}

		/// <summary>Opens an export session.</summary>
		public static void Start()
		{
			if (Target != null)
				Target.Start();
		}

		/// <summary>Exports one document of the type (its primary document type's code); 0 when it went, else the
		/// receiver's error code (-1 with no receiver).</summary>
		public static int ExportDoc(int docTypeCode, long cardCode)
		{
			return Target == null ? -1 : Target.ExportDoc(docTypeCode, cardCode);
		}

		/// <summary>Closes the export session.</summary>
		public static void End()
		{
			if (Target != null)
				Target.End();
		}
	}
}
