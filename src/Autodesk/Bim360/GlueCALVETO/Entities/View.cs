using System;

namespace Autodesk.Bim360.GlueCALVETO.Entities 
{
    /// <summary>
    ///  contains identifications of well known path in a model
    /// </summary>
    [Serializable]
    public class view_model_path_id{

		public void setupDoc() { 
			model_id = "The model ID" ;
            path_id = "The path identifier" ;
        }

		public string	model_id{get;set;} 
		public string	path_id{get;set;} 
	}// class view_model_path_id

	/// <summary>
    ///  Make results of view.SetFilterValue and .LineStyle uniform though requires client to bundle & unbundle result
    /// </summary>
    [Serializable]
    public class view_update_result{

        /// <summary>
        ///  default constructor is needed for serialization
        /// </summary>
        public view_update_result() { this.field = ""; this.result = ""; this.error_msg = ""; }
        /// <summary>
        ///  Record one filter value operation result
        /// </summary>
        public view_update_result(String aField,String aResult,String eMsg) { this.field = aField; this.result = aResult; this.error_msg = eMsg; }

        public string	field{get;set;} 
        public string	result{get;set;} 
        public string	error_msg{get;set;} 
    }// view_update_result
}// namespace
