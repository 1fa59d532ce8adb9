/*
 * Holds one source folder to upload and its settings: the target folder name, the account, the
 * subfolder options and one flag per destination service. The first constructor takes every
 * setting explicitly and makes the path its own parent. The other constructors derive a child
 * entry from an existing pbmPath and differ only in where fullPath and uploadInFolder come from.
 * Each child copies the account, default folder, photoOrVideo and every destination flag. It
 * resets lPathPhotoId to 0, pbmUserId_fullPath to empty and both subfolder options to false, and
 * stores the parent's fullPath in fullPathParent. Every constructor reads pbmUserId from the
 * logged-in user object.
 */
using System.IO;

namespace DravoTia
{
    public class pbmPath
    {
        /// <summary>
        /// Builds an entry from explicit settings. pbmUserId is taken from the current login, not
        /// from any argument.
        /// </summary>
        public pbmPath(int lPathPhotoIdL, string fullPathL, string uploadInFolderL, string FileFolderAccountL, string pbmUserId_fullPathL, bool uploadSubfoldersL, bool autoAddSubfolderL, bool UploadInFlickrL, bool uploadInPicasaL, bool uploadInSmugmugL, bool uploadInSkydriveL, bool uploadInDropboxL, bool uploadInBoxL, bool uploadInFacebookL, bool uploadInGoogleDriveL, bool uploadInMyComputerL, string defaultFolderL, bool photoOrVideoL, bool uploadInPhotobucketL)
        {
            pbmUserId = staticGlobalConst.pbmUserObj.pbmLoginId;
            lPathPhotoId = lPathPhotoIdL;
            fullPath = fullPathL;
            uploadInFolder = uploadInFolderL;
            FileFolderAccount = FileFolderAccountL;
            pbmUserId_fullPath = pbmUserId_fullPathL;
            uploadSubfolders = uploadSubfoldersL;
            autoAddSubfolder = autoAddSubfolderL;
            uploadInFlickr = UploadInFlickrL;
            uploadInPicasa = uploadInPicasaL;
            uploadInSmugmug = uploadInSmugmugL;
            uploadInSkydrive = uploadInSkydriveL;
            uploadInDropbox = uploadInDropboxL;
            uploadInBox = uploadInBoxL;
            uploadInFacebook = uploadInFacebookL;
            uploadInGoogleDrive = uploadInGoogleDriveL;
            uploadInMyComputer = uploadInMyComputerL;
            defaultFolder = defaultFolderL;
            photoOrVideo = photoOrVideoL;
            uploadInPhotobucket = uploadInPhotobucketL;

            // For an entry built this way, fullPathParent equals fullPath.
            fullPathParent = fullPath;
        }

        /// <summary>
        /// Builds a child entry for directory di. It inherits the parent's uploadInFolder
        /// unchanged, so files from the subfolder go to the same target folder as the parent.
        /// </summary>
        public pbmPath(pbmPath pp, DirectoryInfo di)
        {
            pbmUserId = staticGlobalConst.pbmUserObj.pbmLoginId;
            lPathPhotoId = 0;
            fullPath = di.FullName;
            uploadInFolder = pp.uploadInFolder;
            FileFolderAccount = pp.FileFolderAccount;
            pbmUserId_fullPath = string.Empty;
            // The child carries no subfolder options of its own, whatever the parent had.
            uploadSubfolders = false;
            autoAddSubfolder = false;
            uploadInFlickr = pp.uploadInFlickr;
            uploadInPicasa = pp.uploadInPicasa;
            uploadInSmugmug = pp.uploadInSmugmug;
            uploadInSkydrive = pp.uploadInSkydrive;
            uploadInDropbox = pp.uploadInDropbox;
            uploadInBox = pp.uploadInBox;
            uploadInFacebook = pp.uploadInFacebook;
            uploadInGoogleDrive = pp.uploadInGoogleDrive;
            uploadInMyComputer = pp.uploadInMyComputer;
            defaultFolder = pp.defaultFolder;
            photoOrVideo = pp.photoOrVideo;
            uploadInPhotobucket = pp.uploadInPhotobucket;

            // This is the parent's fullPath, not the parent's fullPathParent, so an entry two
            // levels down records only its direct parent.
            fullPathParent = pp.fullPath;
        }

        /// <summary>
        /// Same as the two-argument constructor, except that the target folder name comes from
        /// uploadInFolderL instead of the parent.
        /// </summary>
        public pbmPath(pbmPath pp, DirectoryInfo di, string uploadInFolderL)
        {
            pbmUserId = staticGlobalConst.pbmUserObj.pbmLoginId;
            lPathPhotoId = 0;
            fullPath = di.FullName;
            uploadInFolder = uploadInFolderL;
            FileFolderAccount = pp.FileFolderAccount;
            pbmUserId_fullPath = string.Empty;
            uploadSubfolders = false;
            autoAddSubfolder = false;
            uploadInFlickr = pp.uploadInFlickr;
            uploadInPicasa = pp.uploadInPicasa;
            uploadInSmugmug = pp.uploadInSmugmug;
            uploadInSkydrive = pp.uploadInSkydrive;
            uploadInDropbox = pp.uploadInDropbox;
            uploadInBox = pp.uploadInBox;
            uploadInFacebook = pp.uploadInFacebook;
            uploadInGoogleDrive = pp.uploadInGoogleDrive;
            uploadInMyComputer = pp.uploadInMyComputer;
            defaultFolder = pp.defaultFolder;
            photoOrVideo = pp.photoOrVideo;
            uploadInPhotobucket = pp.uploadInPhotobucket;

            fullPathParent = pp.fullPath;
        }

        /// <summary>
        /// Stores the same values as the three-argument constructor: fullPath from di and the
        /// folder name from uploadInFolderL.
        /// </summary>
        public pbmPath(pbmPath pp, DirectoryInfo di, string uploadInFolderL, bool Issubfolder)
        {
            pbmUserId = staticGlobalConst.pbmUserObj.pbmLoginId;
            lPathPhotoId = 0;
            fullPath = di.FullName;
            uploadInFolder = uploadInFolderL;
            Issubfolder = false;                 
            FileFolderAccount = pp.FileFolderAccount;
            pbmUserId_fullPath = string.Empty;
            uploadSubfolders = false;
            autoAddSubfolder = false;
            uploadInFlickr = pp.uploadInFlickr;
            uploadInPicasa = pp.uploadInPicasa;
            uploadInSmugmug = pp.uploadInSmugmug;
            uploadInSkydrive = pp.uploadInSkydrive;
            uploadInDropbox = pp.uploadInDropbox;
            uploadInBox = pp.uploadInBox;
            uploadInFacebook = pp.uploadInFacebook;
            uploadInGoogleDrive = pp.uploadInGoogleDrive;
            uploadInMyComputer = pp.uploadInMyComputer;
            defaultFolder = pp.defaultFolder;
            photoOrVideo = pp.photoOrVideo;
            uploadInPhotobucket = pp.uploadInPhotobucket;
            
            fullPathParent = pp.fullPath;
        }

        /// <summary>
        /// Builds a child entry with a new target folder name and no directory. fullPath is not
        /// assigned and stays null, while fullPathParent takes the parent's fullPath.
        /// </summary>
        public pbmPath(pbmPath pp, string uploadInFolderL)
        {
            pbmUserId = staticGlobalConst.pbmUserObj.pbmLoginId;
            lPathPhotoId = 0;
            uploadInFolder = uploadInFolderL;
            FileFolderAccount = pp.FileFolderAccount;
            pbmUserId_fullPath = string.Empty;
            uploadSubfolders = false;
            autoAddSubfolder = false;
            uploadInFlickr = pp.uploadInFlickr;
            uploadInPicasa = pp.uploadInPicasa;
            uploadInSmugmug = pp.uploadInSmugmug;
            uploadInSkydrive = pp.uploadInSkydrive;
            uploadInDropbox = pp.uploadInDropbox;
            uploadInBox = pp.uploadInBox;
            uploadInFacebook = pp.uploadInFacebook;
            uploadInGoogleDrive = pp.uploadInGoogleDrive;
            uploadInMyComputer = pp.uploadInMyComputer;
            defaultFolder = pp.defaultFolder;
            photoOrVideo = pp.photoOrVideo;
            uploadInPhotobucket = pp.uploadInPhotobucket;

            fullPathParent = pp.fullPath;
        }

        /// <summary>
        /// The login id of the user who was signed in when the entry was built.
        /// </summary>
        public int pbmUserId { get; set; }
        public int lPathPhotoId { get; set; }
        /// <summary>
        /// Equals fullPath for entries built from explicit settings and holds the parent's fullPath
        /// for derived entries.
        /// </summary>
        public string fullPathParent { get; set; }
        public string fullPath { get; set; } 
        public string uploadInFolder { get; set; }
        public string defaultFolder { get; set; }
        public string FileFolderAccount { get; set; }       
        /// <summary>
        /// Empty on every derived entry.
        /// </summary>
        public string pbmUserId_fullPath { get; set; }
        public bool uploadSubfolders { get; set; }
        public bool autoAddSubfolder { get; set; }   
        public bool uploadInFlickr { get; set; }
        public bool uploadInPicasa { get; set; }
        public bool uploadInSmugmug { get; set; }
        public bool uploadInSkydrive { get; set; }
        public bool uploadInDropbox { get; set; }
        public bool uploadInBox { get; set; }
        public bool uploadInFacebook { get; set; }
        public bool uploadInGoogleDrive { get; set; }
        public bool uploadInMyComputer { get; set; }
        public bool photoOrVideo { get; set; }
        public bool uploadInPhotobucket { get; set; }                                                                                 
    }
}
