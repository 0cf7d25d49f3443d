using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using MELVILIA.Common;
using MELVILIA.Report;


namespace MELVILIA.Document
{
	/// <summary>Использовать в случае когда нужно взять свойство "очередь резолюций ЭЦП" из двоичного представления данных документа </summary>
	[Serializable]
	internal class SignSettDeserializationProvider : ISignQueueProp, ISerializable
	{
		/// <summary>
		/// Очередь резолюций ЭЦП
		/// </summary>
		public Queue<int> SignQueueList { get; protected set; }

		/// <summary>
		/// Очередь резолюций ЭЦП приемной стороны
		/// </summary>
		public Queue<int> SignQueueListReciever { get; protected set; }

		/// <summary>
		/// Загружает значение свойств "очередь резолюций ЭЦП"
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public SignSettDeserializationProvider(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name == "sign-queue" || entry.Name == "sign-queue-receiver")
				{
					object _val = info.GetValue(entry.Name, typeof(Queue<int>));
					if (_val != null)
					{
						if (entry.Name == "sign-queue")
						{
							SignQueueList = (Queue<int>)_val;
						}
						else
						{
							SignQueueListReciever = (Queue<int>)_val;
						}
					}
				}
			}
		}

		/// <summary>
		/// Сохраняет значения свойств "очередь резолюций ЭЦП" в информацию
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("sign-queue", this.SignQueueList, typeof(Queue<int>));
			info.AddValue("sign-queue-receiver", this.SignQueueListReciever, typeof(Queue<int>));
		}

	}

	/// <summary>
	/// Преобразует имена сборок и классов 
	/// </summary>
	internal sealed class SignSettDeserializationBinder : SerializationBinder
	{
		/// <summary>
		/// Имя класса «Документ RTF» => RTFDocument
		/// </summary>
		protected string _RtfDocTypeName;

		/// <summary>
		///  Имя текущей сборки
		/// </summary>
		protected string _RtfDocAssemName;

		/// <summary>Использовать в случае когда нужно взять свойство "очередь резолюций ЭЦП" из двоичного представления данных документа  </summary>
		public SignSettDeserializationBinder()
		{
			_RtfDocTypeName = typeof(RTFDocument).FullName;
			_RtfDocAssemName = Assembly.GetExecutingAssembly().FullName;
		}

		/// <summary>
		/// Определяет и забирает информацию о типе надежно связанного объекта, находящегося в указанной сборке, с указанным именем
		/// </summary>
		/// <param name="assemblyName">Имя сборки</param>
		/// <param name="typeName">Имя типа</param>
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (assemblyName == _RtfDocAssemName && typeName == _RtfDocTypeName)
			{
				typeName = typeof(SignSettDeserializationProvider).FullName;
			}

			return new KnownTypesBinder(typeof(RTFDocument).Assembly, typeof(ReportShema).Assembly).BindToType(assemblyName, typeName);
		}
	}
}
