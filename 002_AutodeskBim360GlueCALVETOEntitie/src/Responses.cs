using System;
using System.Collections.Generic;

namespace Autodesk.Bim360.GlueCALVETO.Entities
{
    /// <summary>
    ///  the service's answers, bound by JavaScriptSerializer; each holds the members that are read
    /// </summary>
    [Serializable]
    public class model_info_response_v2 {
        public string model_id { get; set; }
        public string model_name { get; set; }
        public string version_id { get; set; }
    }

    [Serializable]
    public class model_list_response_v1 {
        public List<model_info_response_v2> models { get; set; }
    }

    [Serializable]
    public class action_add_response_v1 {
        public string action_id { get; set; }
    }

    [Serializable]
    public class action_info_response_v1 {
        public string action_id { get; set; }
        public string subject { get; set; }
    }

    [Serializable]
    public class action_search_response_v1 {
        public List<action_info_response_v1> actions { get; set; }
    }

    [Serializable] public class analytics_metric_response_v1 { }
    [Serializable] public class analytics_project_response_v1 { }
    [Serializable] public class analytics_tenant_response_v1 { }
    [Serializable] public class model_aggregate_response_v1 { }
    [Serializable] public class model_animation_response_v1 { }
    [Serializable] public class model_attachments_response_v1 { }
    [Serializable] public class model_attachment_delete_response_v1 { }
    [Serializable] public class model_dependencies_response_v1 { }
    [Serializable] public class model_equipment_set_response { }
    [Serializable] public class model_markups_response_v2 { }
    [Serializable] public class model_move_response_v1 { }
    [Serializable] public class model_parse_response_v1 { }
}
