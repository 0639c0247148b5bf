using System.Collections.Generic;

namespace Talnonex.AccuMark
{
    /// <summary>
    /// Represents the file definition for a Storage Area instance.
    /// </summary>
    public interface IStorageFile : IFileAttributes
    {
        /// <summary>
        /// The SDS2 supported format for describing this files's fully qualified path.
        /// </summary>
        string FullPath { get; }

        /// <summary>
        /// When this file is not a folder, this is the path to the parent folder.
        /// This value is null when this file is independent.
        /// </summary>
        string ParentFolderPath { get; }

        /// <summary>
        /// This is the path to the independent file or folder of which this file is a part.
        /// This path is null when this file is independent.
        /// </summary>
        string ComposingOwnerPath { get; }

        /// <summary>
        /// When true the file is part of a collection of related files.
        /// For example, the components of all Data object file types are 
        /// ***.COD, ***.DAT, ***.DF0, ***.HLP and ***.OBJ, where *** is the name of the object.
        /// </summary>
        bool IsComponent { get; }

        /// <summary>
        /// When true this file has been deleted but is held in the recycle directory.
        /// </summary>
        bool IsRecycled { get; }

        /// <summary>
        /// Returns the full name (DFO extension removed, if applicable) of the
        /// file represented by this structure.
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// Retrieves all files from this folder.
        /// </summary>
        /// <param name="fileTypeId">
        ///	When specified returns only those files of this type.  By default, all
        ///	files are returned.
        /// </param>
        /// <returns>All files of this folder.</returns>
        IList<IStorageFile> GetFiles(int fileTypeId = 0);

        /// <summary>
        /// Returns four lists through out parameters, so every implementation must assign all four
        /// before returning.
        /// </summary>
        void GetFiles(out IList<IStorageFile> digitizerFiles, out IList<IStorageFile> productionFiles, out IList<IStorageFile> optionFiles, out IList<IStorageFile> developmentFiles);

        /// <summary>
        /// The pattern narrows the result by name. As in the first overload, a fileTypeId of 0
        /// returns files of every type.
        /// </summary>
        IList<IStorageFile> GetFiles(
            string pattern, 
            int fileTypeId = 0
            );

        /// <summary>
        /// The defaults fileTypeId 0 and mustExist true are compiled into each call site. Changing
        /// them here only affects callers once those callers are rebuilt.
        /// </summary>
        IStorageFile GetFile(
            string name, 
            int fileTypeId = 0, 
            bool mustExist = true
            );
    }
}
