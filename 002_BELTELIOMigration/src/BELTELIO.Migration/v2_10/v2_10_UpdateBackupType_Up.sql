INSERT INTO BackupType (Description, ApiOperation, AddedOn) VALUES ('SQL Server 2014', 'Sql2014', datetime('now', 'localtime'));
