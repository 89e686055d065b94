/*
 * Holds one attachment's metadata, with every value as a nullable string. Each property returns
 * its private field and stores a new value only when it differs by string content. There is no
 * constructor, parsing or validation, so dimensions, counts, sizes and timestamps stay as whatever
 * text was assigned, and null is accepted everywhere. Issue keeps a typed list of these objects,
 * which is the only link between the types shown.
 */
namespace ProjectRecords
{
    public sealed class Attachment
    {
        /// <summary>
        /// Held as text, not as a number, and the class never parses it; a caller that needs the
        /// value must convert it and handle text that is null, empty or not numeric.
        /// </summary>
        private string _height;
        private string _tags;
        private string _width;
        private string _contentType;
        private string _revisionCount;
        private string _parentId;
        private string _documentId;
        private string _thumbImageName;
        private string _numPages;
        private string _fcreateDate;
        private string _size;
        private string _filename;
        private string _compositeImageNames;
        private string _baseRevisionId;
        private string _revisionPosition;
        private string _velaViewerImageNames;
        private string _updatedAt;
        private string _fmodDate;
        private string _path;
        private string _caption;
        private string _createdAt;

        public string height {
            get { return _height; }
            // The guard only skips a redundant store: string != compares content, so setting an
            // equal string leaves the existing instance in place, and a null-to-null set does
            // nothing.
            set { if ((_height != value)) { _height = value; }
            }
        }

        /// <summary>
        /// Tags, Size and Path are Pascal-cased while the rest use lower snake case, so code that
        /// binds by property name must use these exact spellings.
        /// </summary>
        public string Tags {
            get { return _tags; }
            set { if ((_tags != value)) { _tags = value; }
            }
        }

        public string width {
            get { return _width; }
            set { if ((_width != value)) { _width = value; }
            }
        }

        public string content_type {
            get { return _contentType; }
            set { if ((_contentType != value)) { _contentType = value; }
            }
        }

        /// <summary>
        /// The revision fields are independent strings, and nothing here keeps revision_count,
        /// revision_position and base_revision_id consistent with one another.
        /// </summary>
        public string revision_count {
            get { return _revisionCount; }
            set { if ((_revisionCount != value)) { _revisionCount = value; }
            }
        }

        public string parent_id {
            get { return _parentId; }
            set {
                if ((_parentId != value)) {
                    _parentId = value;
                }
            }
        }

        public string document_id {
            get { return _documentId; }
            set {
                if ((_documentId != value)) {
                    _documentId = value;
                }
            }
        }

        public string thumb_image_name {
            get { return _thumbImageName; }
            set {
                if ((_thumbImageName != value)) {
                    _thumbImageName = value;
                }
            }
        }

        public string num_pages {
            get { return _numPages; }
            set {
                if ((_numPages != value)) {
                    _numPages = value;
                }
            }
        }

        /// <summary>
        /// Date-like fields are plain strings with no format enforced, so sorting or comparing them
        /// depends entirely on the text the producer wrote.
        /// </summary>
        public string fcreate_date {
            get { return _fcreateDate; }
            set {
                if ((_fcreateDate != value)) {
                    _fcreateDate = value;
                }
            }
        }

        public string Size {
            get { return _size; }
            set { if ((_size != value)) { _size = value; }
            }
        }

        public string filename {
            get { return _filename; }
            set {
                if ((_filename != value)) {
                    _filename = value;
                }
            }
        }

        /// <summary>
        /// Stored as one string and never split by this class; if several names are packed into it,
        /// the caller must separate them.
        /// </summary>
        public string composite_image_names {
            get { return _compositeImageNames; }
            set {
                if ((_compositeImageNames != value)) {
                    _compositeImageNames = value;
                }
            }
        }

        public string base_revision_id {
            get { return _baseRevisionId; }
            set {
                if ((_baseRevisionId != value)) {
                    _baseRevisionId = value;
                }
            }
        }

        public string revision_position {
            get { return _revisionPosition; }
            set {
                if ((_revisionPosition != value)) {
                    _revisionPosition = value;
                }
            }
        }

        public string vela_viewer_image_names {
            get { return _velaViewerImageNames; }
            set {
                if ((_velaViewerImageNames != value)) {
                    _velaViewerImageNames = value;
                }
            }
        }

        public string updated_at {
            get { return _updatedAt; }
            set {
                if ((_updatedAt != value)) {
                    _updatedAt = value;
                }
            }
        }

        public string fmod_date {
            get { return _fmodDate; }
            set {
                if ((_fmodDate != value)) {
                    _fmodDate = value;
                }
            }
        }

        public string Path {
            get { return _path; }
            set { if ((_path != value)) { _path = value; }
            }
        }

        public string caption {
            get { return _caption; }
            set { if ((_caption != value)) { _caption = value; }
            }
        }

        /// <summary>
        /// Like every field here it accepts any string, including null, and nothing sets it
        /// automatically when the object is created.
        /// </summary>
        public string created_at {
            get { return _createdAt; }
            set {
                if ((_createdAt != value)) {
                    _createdAt = value;
                }
            }
        }
    }
}
