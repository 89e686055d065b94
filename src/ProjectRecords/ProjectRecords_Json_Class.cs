/*
 * Plain data classes hold a document reference, a project's settings with their nested permission,
 * filter and folder entries, and the fields of the image grid form. Every property only reads or
 * writes its private backing field, with no checks or conversion, so a missing value stays null
 * for strings, lists and objects, false for bools, zero for ints and Guid.Empty for Guids. The
 * property names are mostly snake_case. The form part adds the state lists and the cache, builds
 * its controls through InitializeComponent in the constructor, and releases its component
 * container in Dispose.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProjectRecords
{
    /// <summary>
    /// One document or image entry. Timestamps, ids and the page count are all kept as strings, so
    /// any code that needs them as dates or numbers must parse them itself and handle null or badly
    /// formed text.
    /// </summary>
    public sealed class DocumentReference
    {
        private string userEmail;
        private string compositeImageNames;
        private string containerType;
        private string userId;
        private string _caption;
        private string containerId;
        private string tags;
        private string updatedAt;
        private string createdAt;
        private string velaViewerImageNames;
        private string reportingImgTimestamp;
        private string documentId;
        private Attachment _document;
        private string vvImgTimestamp;
        private string thumbImageName;
        private string path;
        private object _markup;
        private string id;

        /// <summary>
        /// The page count is a string, not a number: for example "3" must be parsed before use, and
        /// an unset value is null rather than 0.
        /// </summary>
        private string numPages;

        public string user_email { get { return userEmail; } set { userEmail = value; } }
        public string composite_image_names { get { return compositeImageNames; } set { compositeImageNames = value; } }
        public string container_type { get { return containerType; } set { containerType = value; } }
        public string user_id { get { return userId; } set { userId = value; } }
        public string caption { get { return _caption; } set { _caption = value; } }
        public string container_id { get { return containerId; } set { containerId = value; } }
        public string Tags { get { return tags; } set { tags = value; } }
        public string updated_at { get { return updatedAt; } set { updatedAt = value; } }
        public string created_at { get { return createdAt; } set { createdAt = value; } }
        public string vela_viewer_image_names { get { return velaViewerImageNames; } set { velaViewerImageNames = value; } }
        public string reporting_img_timestamp { get { return reportingImgTimestamp; } set { reportingImgTimestamp = value; } }
        public string document_id { get { return documentId; } set { documentId = value; } }
        /// <summary>
        /// The getter hands back the same Attachment object that was set, so changes made through
        /// it show up in this record as well.
        /// </summary>
        public Attachment document { get { return _document; } set { _document = value; } }
        public string vv_img_timestamp { get { return vvImgTimestamp; } set { vvImgTimestamp = value; } }
        public string thumb_image_name { get { return thumbImageName; } set { thumbImageName = value; } }
        public string Path { get { return path; } set { path = value; } }
        /// <summary>
        /// Typed as object, so it holds whatever value was assigned, and readers must check its
        /// runtime type before casting.
        /// </summary>
        public object markup { get { return _markup; } set { _markup = value; } }
        public string Id { get { return id; } set { id = value; } }
        public string num_pages { get { return numPages; } set { numPages = value; } }
    }
}

namespace ProjectRecords
{
    /// <summary>
    /// Settings for one project. The nested classes are the element types of its lists, and each
    /// list stays null until a caller assigns it.
    /// </summary>
    public sealed class ProjectSettings
    {
        private string userRoles;
        private List<PermissionGrant> _permissions;
        private bool needsDuns;
        private bool lockClosedChecklists;
        /// <summary>
        /// Guid is a value type, so an unset company id reads as Guid.Empty, not null, and callers
        /// cannot tell "missing" from an all-zero id by this field alone.
        /// </summary>
        private System.Guid userCompanyId;
        private string defaultIssueDueDate;
        private bool isTrial;
        private bool isActive;
        private bool lockClosedTasks;
        private List<IssueFilter> issueFilters;
        private string issueWorkflowRule;
        private System.Guid projectId;
        private string brandColor;
        /// <summary>
        /// Per-folder usage entries, each pairing a path with a count and a size text.
        /// </summary>
        private List<FolderUsage> documentPaths;
        private bool isSub;
        private List<FilterDefinition> _filters;
        private string name;
        private string _brand;
        private bool taskEditByAssigneeOnly;
        private bool alwaysAllowAttachments;

        public string user_roles { get { return userRoles; } set { userRoles = value; } }
        public List<PermissionGrant> permissions { get { return _permissions; } set { _permissions = value; } }
        public bool needs_duns { get { return needsDuns; } set { needsDuns = value; } }
        public bool lock_closed_checklists { get { return lockClosedChecklists; } set { lockClosedChecklists = value; } }
        public System.Guid user_company_id { get { return userCompanyId; } set { userCompanyId = value; } }
        public string default_issue_due_date { get { return defaultIssueDueDate; } set { defaultIssueDueDate = value; } }
        public bool is_trial { get { return isTrial; } set { isTrial = value; } }
        public bool is_active { get { return isActive; } set { isActive = value; } }
        public bool lock_closed_tasks { get { return lockClosedTasks; } set { lockClosedTasks = value; } }
        public List<IssueFilter> issue_filters { get { return issueFilters; } set { issueFilters = value; } }
        public string issue_workflow_rule { get { return issueWorkflowRule; } set { issueWorkflowRule = value; } }
        public System.Guid project_id { get { return projectId; } set { projectId = value; } }
        public string brand_color { get { return brandColor; } set { brandColor = value; } }
        public List<FolderUsage> document_paths { get { return documentPaths; } set { documentPaths = value; } }
        public bool is_sub { get { return isSub; } set { isSub = value; } }
        public List<FilterDefinition> filters { get { return _filters; } set { _filters = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string brand { get { return _brand; } set { _brand = value; } }
        public bool task_edit_by_assignee_only { get { return taskEditByAssigneeOnly; } set { taskEditByAssigneeOnly = value; } }
        public bool always_allow_attachments { get { return alwaysAllowAttachments; } set { alwaysAllowAttachments = value; } }

        /// <summary>
        /// One permission entry: a permission string paired with the realm string it applies to.
        /// </summary>
        public sealed class PermissionGrant
        {
            private string _permission;
            private string _realm;

            public string permission { get { return _permission; } set { _permission = value; } }
            public string realm { get { return _realm; } set { _realm = value; } }
        }

        /// <summary>
        /// A saved issue filter named by id, with its last-update time kept as text.
        /// </summary>
        public sealed class IssueFilter
        {
            private string name;
            private string updatedAt;
            private string issueFilterId;

            public string Name { get { return name; } set { name = value; } }
            public string updated_at { get { return updatedAt; } set { updatedAt = value; } }
            public string issue_filter_id { get { return issueFilterId; } set { issueFilterId = value; } }
        }

        /// <summary>
        /// count is an int and defaults to 0 when unset, while dir_size is kept as text and is not
        /// parsed here.
        /// </summary>
        public sealed class FolderUsage
        {
            private int _count;
            private string dirSize;
            private string path;

            public int count { get { return _count; } set { _count = value; } }
            public string dir_size { get { return dirSize; } set { dirSize = value; } }
            public string Path { get { return path; } set { path = value; } }
        }

        /// <summary>
        /// A named filter with its list of conditions. position is an int that defaults to 0, so
        /// entries that never receive a value all share position 0.
        /// </summary>
        public sealed class FilterDefinition
        {
            private List<FilterCondition> _conditions;
            private string _roles;
            private int _position;
            private string name;
            private string updatedAt;
            private string createdBy;
            private string createdAt;
            private string updatedBy;
            private string _container;
            private System.Guid filterId;

            public List<FilterCondition> conditions { get { return _conditions; } set { _conditions = value; } }
            public string roles { get { return _roles; } set { _roles = value; } }
            public int position { get { return _position; } set { _position = value; } }
            public string Name { get { return name; } set { name = value; } }
            public string updated_at { get { return updatedAt; } set { updatedAt = value; } }
            public string created_by { get { return createdBy; } set { createdBy = value; } }
            public string created_at { get { return createdAt; } set { createdAt = value; } }
            public string updated_by { get { return updatedBy; } set { updatedBy = value; } }
            public string container { get { return _container; } set { _container = value; } }
            public System.Guid filter_id { get { return filterId; } set { filterId = value; } }
        }

        /// <summary>
        /// One condition inside a filter. values is typed object, so a single value or a collection
        /// may be stored and readers must check what they get.
        /// </summary>
        public sealed class FilterCondition
        {
            private bool sortField;
            private object _values;
            private string _identifier;
            private string _operation;
            private string sortDirection;

            public bool sort_field { get { return sortField; } set { sortField = value; } }
            public object values { get { return _values; } set { _values = value; } }
            public string identifier { get { return _identifier; } set { _identifier = value; } }
            public string operation { get { return _operation; } set { _operation = value; } }
            public string sort_direction { get { return sortDirection; } set { sortDirection = value; } }
        }
    }
}

namespace ProjectRecords
{
    public sealed partial class DocumentGridForm : Form
    {
        /// <summary>
        /// The new keyword hides Form.Owner instead of overriding it. Setting this field does not
        /// change the owner Windows Forms uses, and code that holds the form as a plain Form reads
        /// the base Owner, not this field.
        /// </summary>
        public new IWin32Window Owner;
        /// <summary>
        /// Container released in Dispose. The InitializeComponent shown never assigns it, so it
        /// stays null and the dispose step skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Page list, created empty when the form is built so it is never null before first use.
        /// </summary>
        private List<DocumentPage> pages = new List<DocumentPage>();
        private List<string> values1 = new List<string>();
        private List<string> values2 = new List<string>();
        private List<string> values3 = new List<string>();
        private List<string> values4 = new List<string>();
        private List<string> values5 = new List<string>();
        private List<string> values6 = new List<string>();
        private List<string> values7 = new List<string>();
        private List<string> values8 = new List<string>();
        /// <summary>
        /// Public field, unlike the private values1 to values8 lists, so outside code can read it
        /// and also replace the whole list.
        /// </summary>
        public List<string> Values9 = new List<string>();
        /// <summary>
        /// Exposed through ObjectCache. The property has no setter, so the registry instance cannot
        /// be swapped, but callers can still change what it holds.
        /// </summary>
        private Registry<object> objectCache = new Registry<object>();
        private DataGridView gridview;
        private Button downloadButton;
        private Label captionsLabel;
        private Button submitButton;
        private Button alignImageButton;
        private Button zoomImageButton;
        private Button setActiveImageButton;
        private Button rotateRightButton;
        private Button rotateLeftButton;
        private Button zoomOutButton;
        private Button zoomInButton;
        private Button setMarkupViewButton;
        private Button alignRightButton;
        private Button alignLeftButton;
        private Label rotateInstructionsLabel;
        private Button trainingButton;
        private Button deleteImageButton;
        private Button viewDocButton;
        private SearchQuery query = new SearchQuery("");

        /// <summary>
        /// InitializeComponent must run first, since it creates every button, label and the grid
        /// these fields refer to. Only the delete button gets a Click handler there.
        /// </summary>
        public DocumentGridForm()
        {
            InitializeComponent();
        }
        public Registry<object> ObjectCache { get { return objectCache; } }
        /// <summary>
        /// disposing is true when called through Dispose() and false when called from a finalizer.
        /// The container is released only in the first case, and base.Dispose always runs last so
        /// the form's own handle and controls are freed after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
