using System;

namespace Talnonex.AccuMark
{
    /// <summary>
    /// This interface will provide the minimun information to describe files read 
    /// in a storage area.
    /// </summary>
    public interface IFileAttributes
    {
        /// <summary>
        /// The database identification number for this type
        /// of file.
        /// </summary>
        int FileTypeId { get; }

        /// <summary>
        /// When true this instance is a directory and
        /// cannot be opened as a data item.
        /// </summary>
        bool IsFolder { get; }

        /// <summary>
        /// The filename.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// The date and time stamp of the last time the
        /// file was modified.
        /// </summary>
        DateTime LastWriteTime { get; }

        /// <summary>
        /// The user name of the last person who modified the
        /// file.
        /// </summary>
        string LastWriteUser { get; }

        /// <summary>
        /// The date and time stamp of the second last time the
        /// file was modified.
        /// </summary>
        DateTime PreviousWriteTime { get; }

        /// <summary>
        /// The user name of the person who modified the
        /// file next to the last in time.
        /// </summary>
        string PreviousWriteUser { get; }

        /// <summary>
        /// The date and time stamp of the file when it
        /// was created.
        /// </summary>
        DateTime CreationTime { get; }

        /// <summary>
        /// The user name of the person who created the
        /// file.
        /// </summary>
        string CreationUser { get; }

        /// <summary>
        /// The size of the file in bytes.
        /// </summary>
        int Size { get; set; }
    }
}
