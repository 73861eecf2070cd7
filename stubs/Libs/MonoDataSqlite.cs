// Replacement for Mono.Data.Sqlite (Unity's bundled SQLite provider) over the served Microsoft.Data.Sqlite: only what the game's scripts use.
using System;
using System.Text.RegularExpressions;

namespace Mono.Data.Sqlite
{
	public class SqliteConnection : Microsoft.Data.Sqlite.SqliteConnection
	{
		public SqliteConnection(string connectionString)
			: base(Translate(connectionString))
		{
		}

		// Mono's form is "URI=file:<path>" with optional ",version=3" (or ";Version=3") after it.
		// Microsoft.Data.Sqlite wants "Data Source=<path>".
		static string Translate(string connectionString)
		{
			if (connectionString == null)
			{
				return null;
			}
			string source = null;
			foreach (string rawPart in connectionString.Split(';'))
			{
				string part = rawPart.Trim();
				int eq = part.IndexOf('=');
				if (eq <= 0)
				{
					continue;
				}
				string key = part.Substring(0, eq).Trim().ToLowerInvariant();
				string value = part.Substring(eq + 1).Trim();
				if (key == "uri")
				{
					value = Regex.Replace(value, @",\s*version\s*=\s*\d+\s*$", "", RegexOptions.IgnoreCase);
					if (value.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
					{
						value = value.Substring(7);
					}
					else if (value.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
					{
						value = value.Substring(5);
					}
					source = value;
				}
				else if (key == "data source" || key == "datasource" || key == "filename")
				{
					source = value;
				}
			}
			if (source == null)
			{
				return connectionString;
			}
			var builder = new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder();
			builder.DataSource = source;
			return builder.ToString();
		}
	}

	public class SqliteCommand : Microsoft.Data.Sqlite.SqliteCommand
	{
		public SqliteCommand(SqliteConnection connection)
			: base(null, connection)
		{
		}

		public new SqliteDataReader ExecuteReader()
		{
			return new SqliteDataReader(base.ExecuteReader());
		}
	}

	public class SqliteParameter : Microsoft.Data.Sqlite.SqliteParameter
	{
		// Mono binds a null value as SQL NULL; Microsoft.Data.Sqlite refuses an unset (null) value.
		public SqliteParameter(string parameterName, object value)
			: base(parameterName, value ?? DBNull.Value)
		{
		}
	}

	public class SqliteDataReader : IDisposable
	{
		readonly Microsoft.Data.Sqlite.SqliteDataReader inner;

		internal SqliteDataReader(Microsoft.Data.Sqlite.SqliteDataReader inner)
		{
			this.inner = inner;
		}

		public int FieldCount
		{
			get { return inner.FieldCount; }
		}

		public string GetName(int i)
		{
			return inner.GetName(i);
		}

		public bool Read()
		{
			return inner.Read();
		}

		// A NULL column gives DBNull.Value, as in Mono.
		public object GetValue(int i)
		{
			return inner.GetValue(i);
		}

		public void Close()
		{
			inner.Close();
		}

		public void Dispose()
		{
			inner.Dispose();
		}
	}
}
