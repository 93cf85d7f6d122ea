using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Data;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using Gardano.ComponentModel.ModelBinder;
using Framework.ComponentModel.Mapper;

namespace Gardano.Data
{
	/// <summary>
	/// Odwzorowanie obiektu Reflection z obiektem IDbBase
	/// </summary>
	public class Mapping
	{
		private IDbConnection _connection;
		private IDbCommand command;

		#region Public Methods
		/// <summary>
		/// Wywołuje metodę wskazaną jako parametr
		/// </summary>
		/// <param name="method">Metoda wywołania</param>
		/// <param name="instance">Obiekt zawierający właściwości jako parametry dla metody</param>
		/// <param name="transaction">Ujednolicony dostęp do transakcji z bazą danych</param>
		/// <returns>Obiekt obrazu bazy danych</returns>
		public static object Call(MethodInfo method, object instance, IDbConnection connection, IDbTransaction transaction = null)
		{
			var mapper = new Mapping(method, instance, connection, transaction);
			using (mapper.command)
				return mapper.Execute(method);
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Inicjuje wywołanie metody
		/// </summary>
		Mapping(MethodInfo method, object instance, IDbConnection connection, IDbTransaction transaction)
		{
			#region Parameter validations

			// Stores the connection before the command is built from it.
			if (connection == null)
				throw new ArgumentNullException("connection");

			_connection = connection;

			if (method == null)
				throw new ArgumentNullException("method");

			#endregion

			#region Create IDbCommand

			command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;

			// funkcja bazy danych
			Type type = typeof(FunctionAttribute);
			// The method must carry exactly one FunctionAttribute; SingleOrDefault throws if there
			// are several.
			object[] attributes = method.GetCustomAttributes(type, true);
			FunctionAttribute attribute = attributes.SingleOrDefault() as FunctionAttribute;

			if (attribute == null)
				throw new Exception("Brak definicji funkcji dla metody.");

			command.Connection = connection;

			if (transaction != null)
				command.Transaction = transaction;

			command.CommandText = attribute.Name;
			// Attribute.Type is limited to these two values by the FunctionAttribute constructor.
			switch (attribute.Type)
			{
				case "StoredProcedure":
					command.CommandType = CommandType.StoredProcedure;
					break;
				case "Text":
					command.CommandType = CommandType.Text;
					break;
				default:
					break;
			}

			// parametry funkcji bazy danych
			foreach (PropertyInfo propinfo in instance.GetType().GetProperties())
			{
				object value = propinfo.GetValue(instance, null);
				var parameter = command.CreateParameter();
				parameter.ParameterName = propinfo.Name;
				parameter.Value = value;
				command.Parameters.Add(parameter);
			}

			#endregion
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Wykonuje poprzednio zdefiniowane polecenie
		/// </summary>
		/// <param name="method">Metoda wywołania</param>
		/// <returns>Obiekt bazy danych</returns>
		object Execute(MethodInfo method)
		{
			// typ nieokreślony
			if (method.ReturnType == typeof(void))
			{
				// Void methods run the command and discard its result.
				command.ExecuteNonQuery();
				return null;
			}

			// typy więcej niż 1 obiektu
			Type type = typeof(ModelAttribute);
			object[] attributes = method.ReturnType.GetCustomAttributes(type, true);
			ModelAttribute model = attributes.SingleOrDefault() as ModelAttribute;

			// Return types without ModelAttribute get the procedure's return value, read through a
			// ReturnValue parameter.
			if (model == null)
				return CommandIntExecute();

			object result = null;
			if (model.IsSerializable)
				result = CommandSerializerExecute(method);
			else
				result = CommandMappingExecute(method);

			return result;
		}

		/// <summary>
		/// Wykonuje proste wywołanie
		/// </summary>
		/// <returns>Obiekt typu Int32</returns>
		object CommandIntExecute()
		{
			var parameter = command.CreateParameter();
			// The ReturnValue parameter is added last, after the property parameters.
			parameter.Direction = ParameterDirection.ReturnValue;
			command.Parameters.Add(parameter);
			command.ExecuteNonQuery();

			return parameter.Value;
		}

		/// <summary>
		/// Wykonuje serializację dla wywołania
		/// </summary>
		/// <param name="method">Metoda wywołania</param>
		/// <returns>Obiekt odpowiedzi po wywołaniu</returns>
		object CommandSerializerExecute(MethodInfo method)
		{
			// The first column of the first row is taken as an XML document; an empty or null
			// result gives null.
			var xml = System.Convert.ToString(command.ExecuteScalar());
			if (string.IsNullOrEmpty(xml))
				return null;

			using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
			{
				var mapper = new XmlMapper(method.ReturnType);
				return mapper.Mapper(reader);
			}
		}

		/// <summary>
		/// Wykonuje mapowanie dla wywołania
		/// </summary>
		/// <param name="method">Metoda wywołania</param>
		/// <returns>Obiekt odpowiedzi po wywołaniu</returns>
		object CommandMappingExecute(MethodInfo method)
		{
			Type genericType = method.ReturnType;
			// Walks up the base types to the first generic type; its first type argument is the
			// element type of each row.
			while (genericType != null && !genericType.IsGenericType)
				genericType = genericType.BaseType;

			if (genericType == null)
				throw new Exception();

			Type elementType = genericType.GetGenericArguments().FirstOrDefault();
			// The return type must implement non-generic IEnumerable and be constructible as an
			// IList.
			var enumerables = (from type in method.ReturnType.GetInterfaces() where type == typeof(IEnumerable) select type);
			if (elementType == null || enumerables.Count() == 0)
				throw new Exception();

			command.Connection = _connection;

			object[] results;
			IList list;
			// Rows are bound by column name through DatareaderColumnBinderAttribute on the element
			// type.
			using (IDataReader reader = command.ExecuteReader())
			{
				var binder = new DatareaderModelBinder(elementType);
				results = binder.Deserialize(reader);
				list = Activator.CreateInstance(method.ReturnType) as IList;

				if (list == null)
					throw new Exception();

				foreach (object result in results)
					list.Add(result);
			}
			return list;
		}
		#endregion

		#region Attributes
		/// <summary>
		/// Definiuje funkcję bazy danych wywoływaną przez metodę
		/// </summary>
		[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
		public class FunctionAttribute : Attribute
		{
			private string name = string.Empty;
			private string type = string.Empty;

			public FunctionAttribute(string name, string type = "StoredProcedure")
			{
				if (string.IsNullOrEmpty(name))
					throw new ArgumentNullException("name");

				this.name = name;

				if (string.IsNullOrEmpty(type))
					throw new ArgumentNullException("type");

				// Only the literal values StoredProcedure and Text are accepted, matching the
				// switch in the constructor.
				if (type != "StoredProcedure" && type != "Text")
					throw new ArgumentException("", "type");

				this.type = type;
			}

			/// <summary>
			/// Pobiera nazwę funkcji
			/// </summary>
			public string Name
			{
				get { return name; }
			}

			/// <summary>
			/// Pobiera rodzaj polecenia
			/// </summary>
			public string Type
			{
				get { return type; }
			}

			public override string ToString()
			{
				return string.Format("Function: {0}", Name);
			}
		}

		/// <summary>
		/// Definiuje sposób odwzorowania modelu zwracanego przez metodę
		/// </summary>
		[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
		public class ModelAttribute : Attribute
		{
			public ModelAttribute()
			{
				// ModelAttribute defaults to XML mode; set IsSerializable to false to map rows
				// from a data reader.
				IsSerializable = true;
			}

			/// <summary>
			/// Pobiera lub ustawia, czy model jest odczytywany z XML
			/// </summary>
			public bool IsSerializable { get; set; }
		}
		#endregion
	}
}
