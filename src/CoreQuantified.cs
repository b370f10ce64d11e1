/*
 * Holds core file metadata (identifiers, checksums, file name and date, user, comment and
 * application details) as XML-serializable properties that notify listeners when they change. Most
 * setters return early only when a non-null or non-empty current value equals the new one;
 * otherwise they store the value and raise PropertyChanged through OnPropertyChanged. Each
 * property has a ShouldSerialize method that delegates to a shared helper. The TypeConverter
 * attribute points at CoreConverter, so the object is labelled "Core" when shown as text, and the
 * Category, Description and Editor attributes drive how it is edited in a property grid.
 */
#pragma warning disable 1591

namespace Rendario.Common.Metadata
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using Rendario.Common.Metadata.Interfaces.DataTypes;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    
    /// <remarks/>
    [Serializable()]
    [XmlType("Core")]
    [TypeConverter(typeof(CoreConverter))]
    [Description("Core file properties.")]
    public partial class CoreQuantified : INotifyPropertyChanged, Rendario.Common.Metadata.Interfaces.Quantified.ICoreQuantified
    {

        #region Constructors
        /// <remarks/>
        public CoreQuantified()
        {
        }

        /// <remarks/>
        public CoreQuantified(Guid guid, string applicationSoftware, string applicationSoftwareVersion)
            : this(guid, null, applicationSoftware, applicationSoftwareVersion)
        {
        }

        /// <summary>
        /// Sets all four values through the public setters, so each goes through its change guard
        /// and OnPropertyChanged. During construction PropertyChanged has no subscribers yet, so no
        /// handler runs. The three-argument overload passes null for the checksum.
        /// </summary>
        public CoreQuantified(Guid guid, byte[] md5Checksum, string applicationSoftware, string applicationSoftwareVersion)
        {
            this.Guid = guid;
            // The array is stored as given, not copied, so later changes to the caller's array
            // show through Md5Checksum.
            this.Md5Checksum = md5Checksum;
            this.ApplicationSoftware = applicationSoftware;
            this.ApplicationSoftwareVersion = applicationSoftwareVersion;
        }
        #endregion

        #region Fields
        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private Guid guidField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private Guid? parentGuidField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private byte[] md5ChecksumField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private byte[] privateChecksumField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private string fileNameField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private DateTime? fileDatetimeField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private string userIDField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private string commentField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private string applicationSoftwareField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private string applicationSoftwareVersionField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private string applicationComputerNameField;
        #endregion

        #region Properties
        /// <remarks/>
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
                // The early return needs a non-empty current value. Assigning Guid.Empty while the
                // field is still Guid.Empty stores it again and raises PropertyChanged each time,
                // while any other unchanged value is ignored.
                if ((this.guidField != Guid.Empty && this.guidField.Equals(value)))
                {
                    return;
                }
                this.guidField = value;

                this.OnPropertyChanged("Guid");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeGuid()
        {
            // XmlSerializer and the property grid look up ShouldSerialize{Name} methods by name to
            // decide whether to write the property or show it as changed from its default.
            // Renaming either the property or this method breaks that pairing.
            return ShouldSerializeHelpers.ShouldSerialize(this.Guid);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("RENDARIO system ID of the image from which this image was derived.")]
        public Guid? ParentGuid
        {
            get
            {
                return this.parentGuidField;
            }
            set
            {
                // A null field compares unequal to Guid.Empty, and Nullable.Equals treats two
                // nulls as equal, so assigning null over null returns early. Assigning Guid.Empty
                // over Guid.Empty skips the guard and raises the event.
                if (((this.parentGuidField != Guid.Empty)
                            && this.parentGuidField.Equals(value)))
                {
                    return;
                }
                this.parentGuidField = value;
                this.OnPropertyChanged("ParentGuid");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeParentGuid()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.ParentGuid);
        }

        /// <remarks/>
        [XmlElement(DataType = "hexBinary")]
        [Category("Optional")]
        [Description("MD5 hash of binary result data. Used to determine duplicate results (when importing), or modification (checksum).")]
        public byte[] Md5Checksum
        {
            get
            {
                return this.md5ChecksumField;
            }
            set
            {
                // Arrays compare by reference here, so a new array with identical bytes still
                // counts as a change and raises PropertyChanged; only the same array instance is
                // ignored. While the field is null, every assignment, null included, raises the
                // event.
                if (((this.md5ChecksumField != null)
                            && this.md5ChecksumField.Equals(value)))
                {
                    return;
                }
                this.md5ChecksumField = value;
                this.OnPropertyChanged("Md5Checksum");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeMd5Checksum()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.Md5Checksum);
        }

        /// <remarks/>
        [XmlElement(DataType = "hexBinary")]
        [Category("Optional")]
        [Description("Vendor-specific checksum used for proprietary purposes such as validating the image was from a particular instrument manufacturer.")]
        public byte[] PrivateChecksum
        {
            get
            {
                return this.privateChecksumField;
            }
            set
            {
                // Same reference-equality guard as Md5Checksum: the byte contents are not
                // compared.
                if (((this.privateChecksumField != null)
                            && this.privateChecksumField.Equals(value)))
                {
                    return;
                }
                this.privateChecksumField = value;
                this.OnPropertyChanged("PrivateChecksum");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializePrivateChecksum()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.PrivateChecksum);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("Filename and extension (but not path) that is the pixel content (binary data) described by this metadata.")]
        public string FileName
        {
            get
            {
                return this.fileNameField;
            }
            set
            {
                // string.Equals compares contents, so an equal string is ignored, but while the
                // field is null even assigning null raises PropertyChanged. UserID, Comment,
                // ApplicationSoftware, ApplicationSoftwareVersion and ApplicationComputerName use
                // the same guard.
                if (((this.fileNameField != null)
                            && this.fileNameField.Equals(value)))
                {
                    return;
                }
                this.fileNameField = value;
                this.OnPropertyChanged("FileName");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeFileName()
        {
            // String properties use Quantities.ShouldSerializeHelper, while the Guid, nullable,
            // byte-array and whole-object checks in this class go through ShouldSerializeHelpers.
            return Quantities.ShouldSerializeHelper.ShouldSerialize(this.FileName);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("Date-time when result file is created. (Usually soon after the acquisition datetime.)")]
        [Editor(typeof(DateTimePickerEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(DateTimePickerConverter))]
        public DateTime? FileDatetime
        {
            get
            {
                return this.fileDatetimeField;
            }
            set
            {
                // Unlike the other setters, this one has no check on the current value.
                // Nullable<DateTime>.Equals treats two nulls as equal and otherwise compares the
                // dates, so any unchanged value, including null, returns early.
                if (this.fileDatetimeField.Equals(value))
                {
                    return;
                }
                this.fileDatetimeField = value;
                this.OnPropertyChanged("FileDatetime");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeFileDatetime()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.FileDatetime);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("The User ID or User Name of the user running the process that acquired the image.")]
        public string UserID
        {
            get
            {
                return this.userIDField;
            }
            set
            {
                if (((this.userIDField != null)
                            && this.userIDField.Equals(value)))
                {
                    return;
                }
                this.userIDField = value;
                this.OnPropertyChanged("UserID");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeUserID()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(this.UserID);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("User provided description or comment.")]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                if (((this.commentField != null)
                            && this.commentField.Equals(value)))
                {
                    return;
                }
                this.commentField = value;
                this.OnPropertyChanged("Comment");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeComment()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(this.Comment);
        }

        /// <remarks/>
        [Category("Required")]
        [Description("The application the user interacts with to setup the acquisition; application that saves the Image.")]
        public string ApplicationSoftware
        {
            get
            {
                return this.applicationSoftwareField;
            }
            set
            {
                if (((this.applicationSoftwareField != null)
                            && this.applicationSoftwareField.Equals(value)))
                {
                    return;
                }
                this.applicationSoftwareField = value;
                this.OnPropertyChanged("ApplicationSoftware");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeApplicationSoftware()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(this.ApplicationSoftware);
        }

        /// <remarks/>
        [Category("Required")]
        [Description("4-part version number: #.#.#.#.")]
        public string ApplicationSoftwareVersion
        {
            get
            {
                return this.applicationSoftwareVersionField;
            }
            set
            {
                if (((this.applicationSoftwareVersionField != null)
                            && this.applicationSoftwareVersionField.Equals(value)))
                {
                    return;
                }
                this.applicationSoftwareVersionField = value;
                this.OnPropertyChanged("ApplicationSoftwareVersion");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeApplicationSoftwareVersion()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(this.ApplicationSoftwareVersion);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("Represents the computer that the Application Software is running on which could be the same or different from the Acquisition and Control software.")]
        public string ApplicationComputerName
        {
            get
            {
                return this.applicationComputerNameField;
            }
            set
            {
                if (((this.applicationComputerNameField != null)
                            && this.applicationComputerNameField.Equals(value)))
                {
                    return;
                }
                this.applicationComputerNameField = value;
                this.OnPropertyChanged("ApplicationComputerName");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeApplicationComputerName()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(this.ApplicationComputerName);
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised by every property setter after the new value is stored, carrying the property's
        /// name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public and virtual, so callers and derived classes can raise or intercept notifications.
        /// The setters pass literal names, which must stay identical to the property names or
        /// bindings will not update.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Passes the whole object to ShouldSerializeHelpers so a containing object can ask whether
        /// this instance should be serialized at all.
        /// </summary>
        internal bool ShouldSerializeClass()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this);
        }
    }
}
#pragma warning restore 1591
