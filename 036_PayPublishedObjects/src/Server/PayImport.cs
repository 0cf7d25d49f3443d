using System;
using System.Data;
using System.Windows.Forms;

using PayPublishedObjects.Import;

namespace PayPublishedObjects.Server
{
	/// <summary>
	/// Импорт данных на сервере.
	/// </summary>
	class PayImport : MarshalByRefObject, PayInterface.IPayImport
	{
		#region Вспомогательные приватные методы и переменные на системе.
	
		ImportBzUtils impGlob;

		private string xmlPath = Application.StartupPath + @"\config\ImportBZ.xml";

		#endregion
		
		#region Методы для работы с приложением ImportBz

		/// <summary>
		/// Импорт *.bz в БД.
		/// </summary>
		/// <param name="pathFile">Полный путь *.bz файла</param>
		/// <param name="table">Таблица полей онлайн выбора, выбранных пользователем из файла с таким именем.</param>
		/// <param name="fGraphicRewrite">Загружать ли графики в БД?</param>
		/// <param name="fVOPostigRewrite">Загружать ли дату поступления в ВУЗ?</param>
		public void ImportBZ(string pathFile, DataTable table, bool fGraphicRewrite, bool fVOPostigRewrite)
		{
			using (impGlob = new ImportBzUtils(pathFile, xmlPath, table, fGraphicRewrite, fVOPostigRewrite))
			{
				try
				{
					int init = impGlob.Init();
					if (init == 1)
					{
						impGlob.ImportTabOrg();
						impGlob.Disconnect();
						impGlob.Dispose();
					}
				}
				catch (Exception exp)
				{
					string s = exp.Message;
					impGlob.Disconnect();
					impGlob.Dispose();
					throw;
				}
				finally 
				{
					impGlob.Disconnect();
					impGlob.Dispose();
				}
			}
		}

		/// <summary>
		/// Возможность прервать процесс.
		/// </summary>
		public void EndImportBZ()
		{
			impGlob.ImportProcess = false;
		}

		/// <summary>
		/// Получить данные для прогресbara.
		/// </summary>
		public string getProtocol()
		{
			return impGlob != null ? impGlob.protocol.GetText() : "";
		}	

		/// <summary>
		/// Минимум.
		/// </summary>
		public int getMin()
		{
			return impGlob != null ? impGlob.protocol.GetMin() : 0;
		}	
		
		/// <summary>
		/// Максимум.
		/// </summary>
		public int getMax()
		{
			return impGlob != null ? impGlob.protocol.GetMax() : 0;
		}	
		
		/// <summary>
		/// Положение.
		/// </summary>
		public int getVal()
		{
			return impGlob != null ? impGlob.protocol.GetVal() : 0;
		}
		
		/// <summary>
		/// Флаг процесса.
		/// </summary>
		public bool getProcessFlag()
		{
			return impGlob !=null ? impGlob.ImportProcess : true;
		}
		
		/// <summary>
		/// Проверка и подключение.
		/// </summary>
		public int CheckImportBZ(string pathFile)
		{
			int ret = 0;

			using (ImportBzUtils imp = new ImportBzUtils(pathFile, xmlPath))
			{
				try
				{
					ret = imp.Init();
					imp.Disconnect();
					imp.Dispose();
				}
				catch (Exception)
				{
					imp.Disconnect();
					imp.Dispose();
				}
				finally 
				{
					imp.Disconnect();
					imp.Dispose();
				}
			}

			return ret;
		}

		/// <summary>
		/// Получить версию БД.
		/// </summary>
		public int GetDbVersion(string pathFile)
		{
			int ret = 0;

			using (ImportBzUtils imp = new ImportBzUtils(pathFile, xmlPath))
			{
				try
				{
					int init = imp.Init();
					if (init == 1)
					{
						ret = imp.GetDbVersion();
					}
					imp.Disconnect();
					imp.Dispose();
				}
				catch (Exception)
				{
					imp.Disconnect();
					imp.Dispose();
				}
				finally 
				{
					imp.Disconnect();
					imp.Dispose();
				}
			}

			return ret;
		}

		/// <summary>
		/// Построить таблицу организаций.
		/// </summary>
		public DataTable BuildOrgTable(string pathFile)
		{
			DataTable ret = null;

			using (ImportBzUtils imp = new ImportBzUtils(pathFile, xmlPath))
			{
				
				try
				{
					int init = imp.Init();
					if (init == 1)
					{
						ret = imp.BuildOrgTable();
						imp.Disconnect();
						imp.Dispose();
					}
				}
				catch (Exception)
				{
					imp.Disconnect();
					imp.Dispose();
				}
				finally 
				{
					imp.Disconnect();
					imp.Dispose();
				}

				return ret;
			}
		}
		#endregion
	}
}
