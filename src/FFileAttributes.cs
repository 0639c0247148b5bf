/*
 * Holds the attributes of a stored file or folder: type id, folder flag, name, last, previous and
 * creation times with their users, and size. Every property is a DataMember, so all of them take
 * part in data-contract serialization. An instance can be built empty, from explicit values, or as
 * a property-by-property copy of any IFileAttributes.
 */
namespace Talnonex.AccuMark
{
    using System.Runtime.Serialization;
    using System;

    [DataContract(Name="FFileAttributes")]
    public class FFileAttributes : IFileAttributes
    {
        /// <summary>
        /// Marks an unknown size; the parameterless constructor starts Size at this negative value,
        /// which no real length takes.
        /// </summary>
        public const int NoSize = int.MinValue;

        public FFileAttributes()
        {
            this.Size = NoSize;
        }

        public FFileAttributes(int fileTypeId, bool isFolder, string name, DateTime lastWriteTime, string lastWriteUser, DateTime previousWriteTime, string previousWriteUser, DateTime creationTime, string creationUser, int size)
        {
            this.FileTypeId = fileTypeId;
            this.IsFolder = isFolder;
            this.Name = name;
            this.LastWriteTime = lastWriteTime;
            this.LastWriteUser = lastWriteUser;
            this.PreviousWriteTime = previousWriteTime;
            this.PreviousWriteUser = previousWriteUser;
            this.CreationTime = creationTime;
            this.CreationUser = creationUser;
            this.Size = size;
        }

        /// <summary>
        /// Copies each property from other, which must not be null because its first property read
        /// dereferences it.
        /// </summary>
        public FFileAttributes(IFileAttributes other)
        {
            this.FileTypeId = other.FileTypeId;
            this.IsFolder = other.IsFolder;
            this.Name = other.Name;
            this.LastWriteTime = other.LastWriteTime;
            this.LastWriteUser = other.LastWriteUser;
            this.PreviousWriteTime = other.PreviousWriteTime;
            this.PreviousWriteUser = other.PreviousWriteUser;
            this.CreationTime = other.CreationTime;
            this.CreationUser = other.CreationUser;
            this.Size = other.Size;
        }

        [DataMember]
        public int FileTypeId { get; set; }

        [DataMember]
        public bool IsFolder { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime LastWriteTime { get; set; }

        [DataMember]
        public string LastWriteUser { get; set; }

        [DataMember]
        public DateTime PreviousWriteTime { get; set; }

        [DataMember]
        public string PreviousWriteUser { get; set; }

        [DataMember]
        public DateTime CreationTime { get; set; }

        [DataMember]
        public string CreationUser { get; set; }

        [DataMember]
        public int Size { get; set; }
    }
}
