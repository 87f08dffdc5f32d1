DELETE FROM BackupType WHERE ApiOperation = 'Sql2014';
