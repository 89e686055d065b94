/*
 * Holds one issue record as a mutable set of properties, each returning its private field and
 * replacing it only when the new value differs. Most values are strings, including costs, counts,
 * dates and yes/no-style fields, so nothing is parsed, validated or defaulted. A few are
 * object-typed and compared by reference, the issue and issue-type ids are Guids, and attachments
 * and document references are typed lists. There is no behaviour beyond storage: no property reads
 * or updates another, and every reference field is null until set.
 */
using System;
using System.Collections.Generic;

namespace ProjectRecords
{
    public sealed class Issue
    {
        /// <summary>
        /// Like every field in the class it has no initialiser, so it starts null; the class never
        /// fills in defaults.
        /// </summary>
        private string _pushpin;
        
        private string _currency;
        
        /// <summary>
        /// Cost text is stored exactly as given. total_cost is not derived from the bare_* costs or
        /// cost_with_op, so callers must update related cost fields together to keep them
        /// consistent.
        /// </summary>
        private string _totalCost;
        
        private string _companyId;
        
        private string _fullDescription;
        
        private string _dueDate;
        
        private string _status;
        
        /// <summary>
        /// Timestamps such as closed_at and status_changed_at are plain strings that nothing here
        /// updates when status changes, so a caller that changes status must set them itself.
        /// </summary>
        private string _closedAt;
        
        private object _documentFolderReferences;
        
        private string _method;
        
        private string _postalPrefix;
        
        private string _creatorCompanyId;
        
        private string _tags;
        
        /// <summary>
        /// A string rather than a bool, so callers must compare text to test it, and null is a
        /// third possible state next to whatever the true and false texts are.
        /// </summary>
        private string _hasPushpin;
        
        /// <summary>
        /// A Guid cannot be null, so an issue whose type was never assigned still reports the Guid
        /// default, and callers cannot tell that apart from an explicit assignment of the same
        /// value.
        /// </summary>
        private System.Guid _issueTypeId;
        
        private string _groupId;
        
        private string _costWithOp;
        
        private string _quantity;
        
        private string _locationDetail;
        
        private string _specRef;
        
        /// <summary>
        /// Typed as object, so any value is accepted and the setter's != compares references; a new
        /// instance with identical contents still replaces the stored one.
        /// </summary>
        private object _customFieldValues;
        
        private string _masterFormatId;
        
        private string _createdFrom;
        
        private string _parentSourceType;
        
        private string _parentSourceId;
        
        private string _sourceType;
        
        private string _fbiPushpin;
        
        private string _bareEquipmentCost;

        private string _unit;

        private string _voided;

        private string _description;

        private string _rootCauseId;

        private object _signatures;

        private string _backchargeCost;

        private object _comments;

        private object _uriReferences;

        /// <summary>
        /// Labor and output figures are text, so summing or multiplying them needs parsing by the
        /// caller, which must also handle null and non-numeric input.
        /// </summary>
        private string _laborHours;

        private string _createdBy;

        private string _issueType;

        private System.Guid _issueId;

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so adding or removing items
        /// through it changes this issue's state directly.
        /// </summary>
        private List<DocumentReference> _documentReferences;

        private List<Attachment> _attachments;

        private string _release;

        private string _costType;

        private string _bareLaborCost;

        private string _clarificationNeeded;

        private string _sourceId;

        private string _bareMaterialCost;

        /// <summary>
        /// Text here, while Area.area_id is a Guid, so joining an issue to its area means parsing
        /// this string, and that parse can fail or meet null.
        /// </summary>
        private string _areaId;

        private string _statusChangedAt;

        private string _creatorRoleName;

        private string _dailyOutput;

        private string _crew;

        private string _updatedAt;

        private string _identifier;

        private string _commentedAt;

        private string _backcharge;

        private string _createdAt;

        private string _priority;

        public string pushpin {
            get { return _pushpin; }
            // The guard only skips a redundant store: with strings != compares content, so an
            // equal string leaves the existing instance in place, and no other effect follows
            // either way.
            set { if ((_pushpin != value)) { _pushpin = value; }
            }
        }

        public string currency {
            get { return _currency; }
            set {
                if ((_currency != value)) {
                    _currency = value;
                }
            }
        }

        public string total_cost {
            get { return _totalCost; }
            set {
                if ((_totalCost != value)) {
                    _totalCost = value;
                }
            }
        }

        public string company_id {
            get { return _companyId; }
            set {
                if ((_companyId != value)) {
                    _companyId = value;
                }
            }
        }

        public string full_description {
            get { return _fullDescription; }
            set {
                if ((_fullDescription != value)) {
                    _fullDescription = value;
                }
            }
        }

        public string due_date {
            get { return _dueDate; }
            set { if ((_dueDate != value)) { _dueDate = value; }
            }
        }

        public string status {
            get { return _status; }
            set { if ((_status != value)) { _status = value; }
            }
        }

        public string closed_at {
            get { return _closedAt; }
            set {
                if ((_closedAt != value)) {
                    _closedAt = value;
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

        public string method {
            get { return _method; }
            set {
                if ((_method != value)) {
                    _method = value;
                }
            }
        }

        public string postal_prefix {
            get { return _postalPrefix; }
            set {
                if ((_postalPrefix != value)) {
                    _postalPrefix = value;
                }
            }
        }

        public string creator_company_id {
            get { return _creatorCompanyId; }
            set {
                if ((_creatorCompanyId != value)) {
                    _creatorCompanyId = value;
                }
            }
        }

        /// <summary>
        /// Tags, Unit, Voided and Crew are Pascal-cased while most properties use lower snake case,
        /// so code that binds by name must match these spellings exactly.
        /// </summary>
        public string Tags {
            get { return _tags; }
            set { if ((_tags != value)) { _tags = value; }
            }
        }

        public string has_pushpin {
            get { return _hasPushpin; }
            set {
                if ((_hasPushpin != value)) {
                    _hasPushpin = value;
                }
            }
        }

        /// <summary>
        /// Guid != compares by value, so assigning an equal Guid leaves the field as it is.
        /// </summary>
        public System.Guid issue_type_id {
            get { return _issueTypeId; }
            set {
                if ((_issueTypeId != value)) {
                    _issueTypeId = value;
                }
            }
        }

        public string group_id {
            get { return _groupId; }
            set {
                if ((_groupId != value)) {
                    _groupId = value;
                }
            }
        }

        public string cost_with_op {
            get { return _costWithOp; }
            set {
                if ((_costWithOp != value)) {
                    _costWithOp = value;
                }
            }
        }

        public string quantity {
            get { return _quantity; }
            set {
                if ((_quantity != value)) {
                    _quantity = value;
                }
            }
        }

        public string location_detail {
            get { return _locationDetail; }
            set {
                if ((_locationDetail != value)) {
                    _locationDetail = value;
                }
            }
        }

        public string spec_ref {
            get { return _specRef; }
            set { if ((_specRef != value)) { _specRef = value; }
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

        public string master_format_id {
            get { return _masterFormatId; }
            set {
                if ((_masterFormatId != value)) {
                    _masterFormatId = value;
                }
            }
        }

        /// <summary>
        /// created_from and the source and parent-source type and id pairs are independent strings,
        /// so nothing stops a caller from setting a type without its id or an id without its type.
        /// </summary>
        public string created_from {
            get { return _createdFrom; }
            set {
                if ((_createdFrom != value)) {
                    _createdFrom = value;
                }
            }
        }

        public string parent_source_type {
            get { return _parentSourceType; }
            set {
                if ((_parentSourceType != value)) {
                    _parentSourceType = value;
                }
            }
        }

        public string parent_source_id {
            get { return _parentSourceId; }
            set {
                if ((_parentSourceId != value)) {
                    _parentSourceId = value;
                }
            }
        }

        public string source_type {
            get { return _sourceType; }
            set {
                if ((_sourceType != value)) {
                    _sourceType = value;
                }
            }
        }

        public string fbi_pushpin {
            get { return _fbiPushpin; }
            set {
                if ((_fbiPushpin != value)) {
                    _fbiPushpin = value;
                }
            }
        }

        public string bare_equipment_cost {
            get { return _bareEquipmentCost; }
            set {
                if ((_bareEquipmentCost != value)) {
                    _bareEquipmentCost = value;
                }
            }
        }

        public string Unit {
            get { return _unit; }
            set { if ((_unit != value)) { _unit = value; }
            }
        }

        /// <summary>
        /// Held as a string like the other yes/no-style fields; setting it changes nothing else, so
        /// the issue's status and other values stay as they were.
        /// </summary>
        public string Voided {
            get { return _voided; }
            set { if ((_voided != value)) { _voided = value; }
            }
        }

        public string description {
            get { return _description; }
            set {
                if ((_description != value)) {
                    _description = value;
                }
            }
        }

        public string root_cause_id {
            get { return _rootCauseId; }
            set {
                if ((_rootCauseId != value)) {
                    _rootCauseId = value;
                }
            }
        }

        public object signatures {
            get { return _signatures; }
            set {
                if ((_signatures != value)) {
                    _signatures = value;
                }
            }
        }

        public string backcharge_cost {
            get { return _backchargeCost; }
            set {
                if ((_backchargeCost != value)) {
                    _backchargeCost = value;
                }
            }
        }

        /// <summary>
        /// Object-typed, so the class imposes no shape on comment data; commented_at is a separate
        /// string that is not updated when this value changes.
        /// </summary>
        public object comments {
            get { return _comments; }
            set {
                if ((_comments != value)) {
                    _comments = value;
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

        public string labor_hours {
            get { return _laborHours; }
            set {
                if ((_laborHours != value)) {
                    _laborHours = value;
                }
            }
        }

        public string created_by {
            get { return _createdBy; }
            set {
                if ((_createdBy != value)) {
                    _createdBy = value;
                }
            }
        }

        public string issue_type {
            get { return _issueType; }
            set {
                if ((_issueType != value)) {
                    _issueType = value;
                }
            }
        }

        /// <summary>
        /// The issue id is a Guid, while company_id, group_id, source_id and area_id are strings,
        /// so the ids of this record and its related records are not all in one form.
        /// </summary>
        public System.Guid issue_id {
            get { return _issueId; }
            set {
                if ((_issueId != value)) {
                    _issueId = value;
                }
            }
        }

        public List<DocumentReference> document_references {
            get { return _documentReferences; }
            // Reference comparison: setting the same list instance does nothing, while a different
            // list replaces the current one even if its items are identical; null is accepted and
            // clears it.
            set { if ((_documentReferences != value)) { _documentReferences = value; }
            }
        }

        /// <summary>
        /// Like document_references, it exposes the stored list instance, and the Attachment
        /// objects inside are shared by reference, so edits made through any holder are seen by all
        /// of them.
        /// </summary>
        public List<Attachment> attachments {
            get { return _attachments; }
            set { if ((_attachments != value)) { _attachments = value; }
            }
        }

        public string release {
            get { return _release; }
            set {
                if ((_release != value)) {
                    _release = value;
                }
            }
        }

        public string cost_type {
            get { return _costType; }
            set {
                if ((_costType != value)) {
                    _costType = value;
                }
            }
        }

        public string bare_labor_cost {
            get { return _bareLaborCost; }
            set {
                if ((_bareLaborCost != value)) {
                    _bareLaborCost = value;
                }
            }
        }

        public string clarification_needed {
            get { return _clarificationNeeded; }
            set {
                if ((_clarificationNeeded != value)) {
                    _clarificationNeeded = value;
                }
            }
        }

        public string source_id {
            get { return _sourceId; }
            set {
                if ((_sourceId != value)) {
                    _sourceId = value;
                }
            }
        }

        public string bare_material_cost {
            get { return _bareMaterialCost; }
            set {
                if ((_bareMaterialCost != value)) {
                    _bareMaterialCost = value;
                }
            }
        }

        /// <summary>
        /// A value taken from Area.area_id has to be formatted as text first, and the setter does
        /// not check that the string is a valid Guid.
        /// </summary>
        public string area_id {
            get { return _areaId; }
            set { if ((_areaId != value)) { _areaId = value; }
            }
        }

        public string status_changed_at {
            get { return _statusChangedAt; }
            set {
                if ((_statusChangedAt != value)) {
                    _statusChangedAt = value;
                }
            }
        }

        public string creator_role_name {
            get { return _creatorRoleName; }
            set {
                if ((_creatorRoleName != value)) {
                    _creatorRoleName = value;
                }
            }
        }

        public string daily_output {
            get { return _dailyOutput; }
            set {
                if ((_dailyOutput != value)) {
                    _dailyOutput = value;
                }
            }
        }

        public string Crew {
            get { return _crew; }
            set { if ((_crew != value)) { _crew = value; }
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

        public string identifier {
            get { return _identifier; }
            set {
                if ((_identifier != value)) {
                    _identifier = value;
                }
            }
        }

        public string commented_at {
            get { return _commentedAt; }
            set {
                if ((_commentedAt != value)) {
                    _commentedAt = value;
                }
            }
        }

        public string backcharge {
            get { return _backcharge; }
            set {
                if ((_backcharge != value)) {
                    _backcharge = value;
                }
            }
        }

        public string created_at {
            get { return _createdAt; }
            set {
                if ((_createdAt != value)) {
                    _createdAt = value;
                }
            }
        }

        /// <summary>
        /// Like the rest, it stores any string, including null or empty, without checking it
        /// against a fixed set of values.
        /// </summary>
        public string priority {
            get { return _priority; }
            set {
                if ((_priority != value)) {
                    _priority = value;
                }
            }
        }
    }
}
