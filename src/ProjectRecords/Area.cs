/*
 * Holds one area record as a plain mutable set of values. Each public property reads its private
 * field and writes it only when the new value differs, with no validation, events or other side
 * effects. String fields compare by content, object fields compare by reference, and the area id
 * is a Guid compared by value. There is no constructor, so every string and object property reads
 * null until it is assigned.
 */
using System;

namespace ProjectRecords
{
    public sealed class Area
    {
        private string _areaType;
        private string _label;
        /// <summary>
        /// Typed as object, so any value is accepted and the class never inspects it; a reader must
        /// check the runtime type before using it.
        /// </summary>
        private object _signatures;
        private object _attachments;
        private object _documentFolderReferences;
        private string _parentId;
        private string _deleted;
        /// <summary>
        /// A Guid is a value type, so unlike the other fields it is never null; an area whose id
        /// was never assigned reads the Guid default.
        /// </summary>
        private System.Guid _areaId;
        private object _customFieldValues;
        private string _updatedAt;
        private object _uriReferences;
        private string _path;
        private string _identifier;
        private object _documentReferences;

        public string area_type {
            get { return _areaType; }
            // The guard only skips a redundant store: string != compares content, so setting an
            // equal string that is a different instance keeps the old instance.
            set { if ((_areaType != value)) { _areaType = value; }
            }
        }

        public string label {
            get { return _label; }
            set {
                if ((_label != value)) {
                    _label = value;
                }
            }
        }

        public object signatures {
            get { return _signatures; }
            set {
                // For object fields != compares references, so a distinct value with equal
                // contents still replaces the stored one.
                if ((_signatures != value)) {
                    _signatures = value;
                }
            }
        }

        public object attachments {
            get { return _attachments; }
            set {
                if ((_attachments != value)) {
                    _attachments = value;
                }
            }
        }

        public object document_folder_references {
            get { return _documentFolderReferences; }
            set {
                if ((_documentFolderReferences != value)) {
                    _documentFolderReferences = value;
                }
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

        public string deleted {
            get { return _deleted; }
            set {
                if ((_deleted != value)) {
                    _deleted = value;
                }
            }
        }

        /// <summary>
        /// Issue keeps its own area_id as a string, so matching an issue to this area means
        /// converting between the two forms.
        /// </summary>
        public System.Guid area_id {
            get { return _areaId; }
            set {
                if ((_areaId != value)) {
                    _areaId = value;
                }
            }
        }

        public object custom_field_values {
            get { return _customFieldValues; }
            set {
                if ((_customFieldValues != value)) {
                    _customFieldValues = value;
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

        public object uri_references {
            get { return _uriReferences; }
            set {
                if ((_uriReferences != value)) {
                    _uriReferences = value;
                }
            }
        }

        public string Path {
            get { return _path; }
            set {
                if ((_path != value)) {
                    _path = value;
                }
            }
        }

        public string identifier {
            get { return _identifier; }
            set {
                if ((_identifier != value)) {
                    _identifier = value;
                }
            }
        }

        public object document_references {
            get { return _documentReferences; }
            set {
                if ((_documentReferences != value)) {
                    _documentReferences = value;
                }
            }
        }
    }
}
