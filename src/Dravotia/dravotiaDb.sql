-- dravotiaDb.sqlite as shipped in the bundle's Resources (the build makes it with sqlite3).
-- The start-up upgrade (MainWindowController.updateDbToLatestVersion, DravotiaMainUi.updateDbToLatestVersion)
-- adds the rest: lMigrate, pbmHttpUrlDeduped, pbmHttpUrlRecord and the later columns of lUpload,
-- lUploadFailed, pbmHttpUrl and pbmIndividualSetting. pbmHttpUrl keeps the column order of
-- pbmHttpUrlDeduped, which is filled by "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl"; its ids are
-- never reused (AUTOINCREMENT: each dedupe run deletes and reloads the rows), so the copies keep ids of their own.
-- BOOL columns are read back as booleans.

CREATE TABLE 'pbmSetting' ('pbmSettingId' INTEGER PRIMARY KEY NOT NULL, 'loginId' VARCHAR DEFAULT '', 'loginPwd' VARCHAR DEFAULT '', 'handleWin32' VARCHAR DEFAULT '');
INSERT INTO pbmSetting (pbmSettingId) VALUES (1);

CREATE TABLE 'pbmIndividualSetting' ('individualUserSettingId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'pbmLoginId' INTEGER, 'pbmPwd' VARCHAR, 'pbmLoginEmail' VARCHAR, 'uploadOnIdle' BOOL DEFAULT 0, 'defaultLanguage' VARCHAR DEFAULT 'ENGLISH', 'allowDuplicate' BOOL DEFAULT 0, 'pauseUpload' BOOL DEFAULT 0, 'myComputerSavePath' VARCHAR, 'retryFailedUpload' BOOL DEFAULT 0, 'loadOnStartup' BOOL DEFAULT 1, 'throttleSpeed' BOOL DEFAULT 0, 'uploadSpeedKbMb' VARCHAR DEFAULT 'Kbps', 'uploadSpeed' INTEGER DEFAULT 50, 'backupAgain' BOOL DEFAULT 0, 'showHelpOnStart' BOOL DEFAULT 1);

CREATE TABLE 'lPathPhoto' ('lPathPhotoId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'pbmUserId' INTEGER, 'fullPath' VARCHAR, 'uploadInFolder' VARCHAR, 'FileFolderAccount' VARCHAR, 'pbmUserId_fullPath' VARCHAR DEFAULT '', 'uploadSubfolders' BOOL DEFAULT 0, 'autoAddSubfolder' BOOL DEFAULT 0, 'uploadInFlickr' BOOL DEFAULT 0, 'uploadInPicasa' BOOL DEFAULT 0, 'uploadInSmugmug' BOOL DEFAULT 0, 'uploadInSkydrive' BOOL DEFAULT 0, 'uploadInDropbox' BOOL DEFAULT 0, 'uploadInBox' BOOL DEFAULT 0, 'uploadInFacebook' BOOL DEFAULT 0, 'uploadInGoogleDrive' BOOL DEFAULT 0, 'uploadInMyComputer' BOOL DEFAULT 0, 'defaultFolder' VARCHAR, 'photoOrVideo' BOOL, 'uploadInPhotobucket' BOOL DEFAULT 0);

CREATE TABLE 'lPathSubfolderPhoto' ('lPathSubfolderPhotoId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'lPathPhotoId' INTEGER, 'fullPathSubfolder' VARCHAR);

CREATE TABLE 'lUpload' ('lUploadId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'uploadedTo' VARCHAR, 'fullPath' VARCHAR, 'photoOrVideo' BOOL, 'fileOrUrl' BOOL, 'uploadedInFolder' VARCHAR, 'pbmUserId' INTEGER, 'sizeOfFile' INTEGER, 'responseString' VARCHAR, 'uploadStatusPassOrFail' BOOL, 'checksum' VARCHAR, 'uniqueString' VARCHAR, 'fileExtension' VARCHAR, 'smallChecksum' VARCHAR, 'uploadStartTime' VARCHAR, 'uploadEndTime' VARCHAR, 'uploadDuration' VARCHAR);

CREATE TABLE 'lUploadFailed' ('lUploadFailedId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'uploadedTo' VARCHAR, 'fullPath' VARCHAR, 'photoOrVideo' BOOL, 'fileOrUrl' BOOL, 'uploadedInFolder' VARCHAR, 'pbmUserId' INTEGER, 'sizeOfFile' INTEGER, 'responseString' VARCHAR, 'uploadStatusPassOrFail' BOOL, 'checksum' VARCHAR, 'uniqueString' VARCHAR, 'fileExtension' VARCHAR, 'smallChecksum' VARCHAR, 'uploadStartTime' VARCHAR, 'uploadEndTime' VARCHAR, 'uploadDuration' VARCHAR);

CREATE TABLE 'pbmHttpUrl' ('pbmHttpUrlId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'pbmUserEmail' VARCHAR, 'sourceActUserId' VARCHAR, 'url' VARCHAR, 'accountType' VARCHAR, 'checksum' VARCHAR, 'photoId' VARCHAR);

CREATE TABLE 'lPhotoExclude' ('lPhotoExcludeId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'pbmUserId' INTEGER, 'excludedCsv' VARCHAR DEFAULT '');

CREATE TABLE 'lVideoExclude' ('lVideoExcludeId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'pbmUserId' INTEGER, 'excludedCsv' VARCHAR DEFAULT '');

CREATE TABLE 'pbmTestRecord' ('pbmTestRecordId' INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 'accountType' VARCHAR, 'timeTaken' REAL);
