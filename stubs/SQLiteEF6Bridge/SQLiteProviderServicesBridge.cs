// Stand-in: a bridge between the Entity Framework 6 provider System.Data.SQLite.EF6 1.0.115.5 and the
// ADO.NET provider System.Data.SQLite 2.0.4, the only pair served here. The EF6 provider was built for
// System.Data.SQLite 1.0.115.5 and differs from 2.0.4 in two places: its provider manifest parses its
// token with SQLiteConnection.ParseConnectionString(string, bool, bool), which 2.0.4 lacks, and its
// INSERT/UPDATE text calls last_rows_affected(), which stock SQLite lacks (changes() is the same).
// Everything else is handed to the provider's own services.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace SQLiteEF6Bridge
{
    public sealed class SQLiteProviderServicesBridge : DbProviderServices
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        private static readonly Assembly ProviderAssembly = typeof(System.Data.SQLite.EF6.SQLiteProviderFactory).Assembly;

        public static readonly SQLiteProviderServicesBridge Instance = new SQLiteProviderServicesBridge();

        private readonly DbProviderServices _inner = (DbProviderServices)ProviderAssembly
            .GetType("System.Data.SQLite.EF6.SQLiteProviderServices").GetField("Instance", Hidden).GetValue(null);

        private DbProviderManifest _manifest;

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand command = _inner.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return connection.ConnectionString;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            if (_manifest == null)
            {
                // The provider's manifest with its default options (ISO-8601 dates), built without its token parser.
                Type manifestType = ProviderAssembly.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest");
                object manifest = FormatterServices.GetUninitializedObject(manifestType);
                var reader = (XmlReader)manifestType.GetMethod("GetProviderManifest", Hidden).Invoke(null, null);
                typeof(DbXmlEnabledProviderManifest).GetConstructor(Hidden, null, new[] { typeof(XmlReader) }, null).Invoke(manifest, new object[] { reader });
                manifestType.GetMethod("SetFromOptions", Hidden).Invoke(manifest, new object[] { null });
                _manifest = (DbProviderManifest)manifest;
            }
            return _manifest;
        }
    }
}
