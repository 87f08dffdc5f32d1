/*
 * Shorthand column definitions for migrations that create tables: integer key columns and nullable
 * timestamp columns. Each method adds columns to the table builder and returns it, so calls can be
 * chained.
 */
using FluentMigrator.Builders.Create.Table;

namespace BELTELIO.Migration
{
	internal static class MigrationExtensions
	{
		#region Methods (5) 

		/// <summary>
		/// Adds only a non-null Int32 column; no FOREIGN KEY constraint is declared here.
		/// </summary>
		public static ICreateTableColumnOptionOrWithColumnSyntax WithColumnFK(this
			ICreateTableWithColumnSyntax tableWithColumnSyntax, string columnName)
		{
			return tableWithColumnSyntax.WithColumn(columnName).AsInt32()
				.NotNullable();
		}

		/// <summary>
		/// Same as WithColumnFK, but the column accepts null.
		/// </summary>
		public static ICreateTableColumnOptionOrWithColumnSyntax WithColumnFKOptional(this
			ICreateTableWithColumnSyntax tableWithColumnSyntax, string columnName)
		{
			return tableWithColumnSyntax.WithColumn(columnName).AsInt32()
				.Nullable();
		}

		public static ICreateTableColumnOptionOrWithColumnSyntax WithColumnPK(this
			ICreateTableWithColumnSyntax tableWithColumnSyntax, string columnName)
		{
			// Identity makes the database assign the key on insert.
			return tableWithColumnSyntax.WithColumn(columnName).AsInt32()
				.NotNullable().PrimaryKey()
				.Identity();
		}

		public static ICreateTableColumnOptionOrWithColumnSyntax
			WithColumnsAddedUpdated(this ICreateTableWithColumnSyntax tableWithColumnSyntax)
		{
			// Both columns are nullable, so rows start with null timestamps; nothing here fills
			// them in.
			return tableWithColumnSyntax
				.WithColumn("AddedOn").AsDateTime().Nullable()
				.WithColumn("UpdatedOn").AsDateTime().Nullable();
		}

		public static ICreateTableColumnOptionOrWithColumnSyntax
			WithColumnsAddedUpdatedDeleted(this ICreateTableWithColumnSyntax tableWithColumnSyntax)
		{
			// The columns of WithColumnsAddedUpdated plus a nullable DeletedOn column.
			return tableWithColumnSyntax
				.WithColumn("AddedOn").AsDateTime().Nullable()
				.WithColumn("UpdatedOn").AsDateTime().Nullable()
				.WithColumn("DeletedOn").AsDateTime().Nullable();
		}

		#endregion Methods 
	}
}
