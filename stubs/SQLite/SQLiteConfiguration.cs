// Stand-in for SQL Server, which can't be had here: SQLite's EF6 provider serves DBEntitys,
// whose tables come from the project's automatic migrations (Configuration).
using Entity.Migrations;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Linq;

namespace Entity
    {
    /// <summary>
    /// SQLite 代替 SQL Server
    /// </summary>
    public class SQLiteConfiguration : DbConfiguration, IDbConnectionFactory
        {
        internal static readonly DbProviderServices Services = (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));

        public SQLiteConfiguration()
            {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", Services);
            SetDefaultConnectionFactory(this);
            SetMigrationSqlGenerator("System.Data.SQLite", () => new SQLiteMigrationSqlGenerator());
            SetDatabaseInitializer(new MigrateDatabaseToLatestVersion<DBEntitys, Configuration>(true));
            }

        public DbConnection CreateConnection(string nameOrConnectionString)
            {
            return new SQLiteConnection(nameOrConnectionString.Contains("=") ? nameOrConnectionString : "Data Source=" + nameOrConnectionString + ".db");
            }
        }

    /// <summary>
    /// 自动迁移的 SQL：建表与迁移历史
    /// </summary>
    public class SQLiteMigrationSqlGenerator : MigrationSqlGenerator
        {
        /// <summary>
        /// Emits SQL only for CreateTableOperation and HistoryOperation and skips every other
        /// operation, such as added or dropped columns, unlike EF's SQL Server generator, which
        /// turns each operation into SQL, so model changes after the tables exist leave them as
        /// they were.
        /// </summary>
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
            {
            var manifest = SQLiteConfiguration.Services.GetProviderManifest(providerManifestToken);
            foreach (var table in migrationOperations.OfType<CreateTableOperation>())
                {
                var lines = table.Columns.Select(c => Name(c.Name) + (c.IsIdentity ? " INTEGER PRIMARY KEY" : " " + (c.StoreType ?? manifest.GetStoreType(c.TypeUsage).EdmType.Name))).ToList();
                if (!table.Columns.Any(c => c.IsIdentity))
                    lines.Add("PRIMARY KEY " + Names(table.PrimaryKey.Columns));
                lines.AddRange(migrationOperations.OfType<AddForeignKeyOperation>().Where(k => k.DependentTable == table.Name)
                    .Select(k => "FOREIGN KEY " + Names(k.DependentColumns) + " REFERENCES " + Name(k.PrincipalTable) + Names(k.PrincipalColumns)));
                yield return new MigrationStatement { Sql = "CREATE TABLE " + Name(table.Name) + " (" + string.Join(", ", lines) + ")" };
                }
            foreach (var tree in migrationOperations.OfType<HistoryOperation>().SelectMany(h => h.CommandTrees))
                {
                var command = SQLiteConfiguration.Services.CreateCommandDefinition(tree).CreateCommand();
                var sql = command.CommandText;
                foreach (var p in command.Parameters.Cast<DbParameter>().Reverse())
                    sql = sql.Replace(p.ParameterName, p.Value is byte[] bytes ? "X'" + System.Convert.ToHexString(bytes) + "'" : "'" + p.Value.ToString().Replace("'", "''") + "'");
                yield return new MigrationStatement { Sql = sql };
                }
            }

        private static string Name(string name) => "[" + name.Substring(name.LastIndexOf('.') + 1) + "]";

        private static string Names(IEnumerable<string> names) => "(" + string.Join(", ", names.Select(Name)) + ")";
        }
    }
