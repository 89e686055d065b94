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

    [Serializable]
    public class analytics_metric_response_v1 {
        public string metric { get; set; }
        public int value { get; set; }
    }

    [Serializable]
    public class analytics_project_v1 {
        public string project_id { get; set; }
        public Dictionary<string, int> metrics { get; set; }
    }

    [Serializable]
    public class analytics_project_response_v1 {
        public List<analytics_project_v1> projects { get; set; }
    }

    [Serializable]
    public class analytics_tenant_response_v1 {
        public int project_count { get; set; }
        public int model_count { get; set; }
        public int action_count { get; set; }
    }

    [Serializable]
    public class model_aggregate_response_v1 {
        public string model_id { get; set; }
    }

    [Serializable]
    public class model_animation_v1 {
        public string animation_id { get; set; }
        public string animation_name { get; set; }
    }

    [Serializable]
    public class model_animation_response_v1 {
        public List<model_animation_v1> animations { get; set; }
    }

    [Serializable]
    public class model_attachment_v1 {
        public string attachment_id { get; set; }
        public string attachment_name { get; set; }
    }

    [Serializable]
    public class model_attachments_response_v1 {
        public List<model_attachment_v1> attachments { get; set; }
    }

    [Serializable]
    public class model_attachment_delete_response_v1 {
        public string attachment_id { get; set; }
    }

    [Serializable]
    public class model_dependencies_response_v1 {
        public List<model_info_response_v2> dependencies { get; set; }
    }

    [Serializable]
    public class model_equipment_set {
        public string set_id { get; set; }
        public string set_name { get; set; }
    }

    [Serializable]
    public class model_equipment_set_response {
        public List<model_equipment_set> sets { get; set; }
    }

    [Serializable]
    public class model_markup_v2 {
        public string markup_id { get; set; }
        public string markup_name { get; set; }
    }

    [Serializable]
    public class model_markups_response_v2 {
        public List<model_markup_v2> markups { get; set; }
    }

    [Serializable]
    public class model_move_response_v1 {
        public string model_id { get; set; }
    }

    [Serializable]
    public class model_parse_response_v1 {
        public string model_id { get; set; }
    }
}
