using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Core file properties of a result. Every setter raises PropertyChanged through
    /// OnPropertyChanged, and XmlSerializer writes the class as the XML type "Core". Each property
    /// has a ShouldSerialize{Name} method that XmlSerializer and the property grid find by name, so
    /// renaming a property means renaming its method too.
    /// </summary>
    [Serializable]
    [XmlType("Core")]
    [TypeConverter(typeof (CoreConverter))]
    [Description("Core file properties.")]
    public class CoreQuantified : INotifyPropertyChanged, ICoreQuantified,ICore
    {
        /// <summary>
        /// RENDARIO global unique ID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Guid guidField;

        /// <summary>
        /// RENDARIO global unique ID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Guid? parentGuidField;

        /// <summary>
        /// MD5 checksum used for determining duplicates and modifications.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private byte[] md5ChecksumField;

        /// <summary>
        /// Vendor-specific checksum to validate the file was produced by a specific vendor-instrument that knows the proprietary hash.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private byte[] privateChecksumField;

        /// <summary>
        /// Filename of the Image binary data pixels. The directory is assumed to be either the same as the metadata.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string fileNameField;

        /// <summary>
        /// Nullable so an unset creation time stays distinct from DateTime.MinValue.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DateTime? fileDatetimeField;

        /// <summary>
        /// The logged-in User Name or perhaps Controller User ID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string userIDField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private string commentField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private string applicationSoftwareField;

        /// <summary>
        /// Kept as free text; nothing here checks the four-part #.#.#.# form that the property
        /// description asks for.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string applicationSoftwareVersionField;

        /// <summary>
        /// Describes the computer that the file was produced on. This may or may not be the same as the computer that the image was acquired on.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string applicationComputerNameField;

        /// <summary>
        /// Needed by XmlSerializer; every field starts as null or Guid.Empty.
        /// </summary>
        public CoreQuantified()
        {
            
        }

        /// <summary>
        /// Same as the four-argument constructor, with no MD5 checksum.
        /// </summary>
        public CoreQuantified(Guid guid, string applicationSoftware, string applicationSoftwareVersion)
            : this(guid, null, applicationSoftware, applicationSoftwareVersion)
        {
            
        }

        public CoreQuantified(Guid guid, byte[] md5Checksum, string applicationSoftware, string applicationSoftwareVersion)
        {
            // Assigns through the setters so the same equality checks apply. No handler can be
            // attached yet, so these notifications reach no one unless a derived class overrides
            // OnPropertyChanged.
            this.Guid = guid;
            this.Md5Checksum = md5Checksum;
            this.ApplicationSoftware = applicationSoftware;
            this.ApplicationSoftwareVersion = applicationSoftwareVersion;
        }

        [Category("Required")]
        [Description("Used internal to RENDARIO systems as unique-id of the Image instance.")]
        public Guid Guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                // Guid.Empty never counts as unchanged. Assigning Guid.Empty to a new instance
                // still raises PropertyChanged, while reassigning the same non-empty Guid does
                // not.
                if (guidField != Guid.Empty && this.guidField.Equals(value)) return;
                this.guidField = value;
                this.OnPropertyChanged("Guid");
            }
        }

        /// <summary>
        /// Hidden from IntelliSense; XmlSerializer calls it to decide whether to write the Guid
        /// element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeGuid()
        {
            return Guid.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("RENDARIO system ID of the image from which this image was derived.")]
        public Guid? ParentGuid
        {
            get { return this.parentGuidField; }
            set
            {
                // Same rule as Guid: null over null is skipped, but Guid.Empty assigned over
                // Guid.Empty still raises PropertyChanged.
                if (parentGuidField != Guid.Empty && parentGuidField.Equals(value)) return;
                parentGuidField = value;
                OnPropertyChanged("ParentGuid");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeParentGuid()
        {
            return ParentGuid.ShouldSerialize();
        }

        /// <summary>
        /// Written as hex digits instead of base64, e.g. the bytes 0x0A 0xFF become "0AFF".
        /// </summary>
        [XmlElement(DataType = "hexBinary")]
        [Category("Optional")]
        [Description("MD5 hash of binary result data. Used to determine duplicate results (when importing), or modification (checksum).")]
        public byte[] Md5Checksum
        {
            get
            {
                return md5ChecksumField;
            }
            set
            {
                // Array Equals compares references, so a new array holding the same bytes still
                // counts as a change and raises PropertyChanged. Only the very same array instance
                // is skipped. While the field is null, any assignment, null included, raises it.
                if (md5ChecksumField != null && this.md5ChecksumField.Equals(value)) return;
                this.md5ChecksumField = value;
                OnPropertyChanged("Md5Checksum");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeMd5Checksum()
        {
            return Md5Checksum.ShouldSerialize();
        }

        [XmlElement(DataType = "hexBinary")]
        [Category("Optional")]
        [Description("Vendor-specific checksum used for proprietary purposes such as validating the image was from a particular instrument manufacturer.")]
        public byte[] PrivateChecksum
        {
            get { return this.privateChecksumField; }
            set
            {
                if (privateChecksumField != null && this.privateChecksumField.Equals(value)) return;
                privateChecksumField = value;
                OnPropertyChanged("PrivateChecksum");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePrivateChecksum()
        {
            return PrivateChecksum.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("Filename and extension (but not path) that is the pixel content (binary data) described by this metadata.")]
        public string FileName
        {
            get
            {
                return fileNameField;
            }
            set
            {
                // Strings compare by value, so an equal string is skipped. While the field is
                // null, every assignment, null included, raises PropertyChanged. The same rule
                // holds for the other string setters.
                if (fileNameField != null && this.fileNameField.Equals(value)) return;
                this.fileNameField = value;
                this.OnPropertyChanged("FileName");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeFileName()
        {
            return FileName.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("Date-time when result file is created. (Usually soon after the acquisition datetime.)")]
        [Editor(typeof(DateTimePickerEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(DateTimePickerConverter))]
        public DateTime? FileDatetime
        {
            get { return this.fileDatetimeField; }
            set
            {
                // Nullable Equals handles null on both sides, so no null guard is needed, and null
                // over null raises nothing.
                if (fileDatetimeField.Equals(value)) return;
                this.fileDatetimeField = value;
                OnPropertyChanged("FileDatetime");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeFileDatetime()
        {
            return FileDatetime.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("The User ID or User Name of the user running the process that acquired the image.")]
        public string UserID
        {
            get { return this.userIDField; }
            set
            {
                if (userIDField != null && this.userIDField.Equals(value)) return;
                this.userIDField = value;
                OnPropertyChanged("UserID");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeUserID()
        {
            return UserID.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("User provided description or comment.")]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Comment
        {
            get
            {
                return commentField;
            }
            set
            {
                if (commentField != null && this.commentField.Equals(value)) return;
                this.commentField = value;
                this.OnPropertyChanged("Comment");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeComment()
        {
            return Comment.ShouldSerialize();
        }

        [Category("Required")]
        [Description("The application the user interacts with to setup the acquisition; application that saves the Image.")]
        public string ApplicationSoftware
        {
            get { return this.applicationSoftwareField; }
            set
            {
                if (applicationSoftwareField != null && this.applicationSoftwareField.Equals(value)) return;
                this.applicationSoftwareField = value;
                OnPropertyChanged("ApplicationSoftware");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeApplicationSoftware()
        {
            return ApplicationSoftware.ShouldSerialize();
        }

        [Category("Required")]
        [Description("4-part version number: #.#.#.#.")]
        public String ApplicationSoftwareVersion
        {
            get { return this.applicationSoftwareVersionField; }
            set
            {
                if (applicationSoftwareVersionField != null && this.applicationSoftwareVersionField.Equals(value)) return;
                this.applicationSoftwareVersionField = value;
                OnPropertyChanged("ApplicationSoftwareVersion");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeApplicationSoftwareVersion()
        {
            return ApplicationSoftwareVersion.ShouldSerialize();
        }
        
        [Category("Optional")]
        [Description("Represents the computer that the Application Software is running on which could be " +
                     "the same or different from the Acquisition and Control software.")]
        public string ApplicationComputerName
        {
            get { return this.applicationComputerNameField; }
            set
            {
                if (applicationComputerNameField != null && this.applicationComputerNameField.Equals(value)) return;
                this.applicationComputerNameField = value;
                OnPropertyChanged("ApplicationComputerName");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeApplicationComputerName()
        {
            return ApplicationComputerName.ShouldSerialize();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised only when a handler is attached. Virtual, so a derived class can act on every
        /// property change.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        internal bool ShouldSerializeClass()
        {
            return this.ShouldSerialize();
        }
    }
}
