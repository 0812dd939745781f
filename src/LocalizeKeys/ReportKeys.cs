/*
 * Holds report keys. title reads report_titile, sendChips reads a table_ key, and report_send
 * reads send_report, so search by value.
 */
namespace LocalizeKeys{
    public class ReportKeys{
	    public const string title= "report_titile";
	    public const string content= "report_content";
	    public const string success="report_success";
	    public const string fail="report_fail";
		public const string block_chat = "block_chat";
	    public const string report_already="report_already";
	    public const string report_send="send_report";
	    public const string sendChips="table_otherplayerinfo_givechips";
		public const string reason = "report_reason";
		/// <summary>
		/// The five report types read reportType1 to 5, values equal to their field names.
		/// </summary>
		public const string reportType1 = "reportType1";
		public const string reportType2 = "reportType2";
		public const string reportType3 = "reportType3";
		public const string reportType4 = "reportType4";
		public const string reportType5 = "reportType5";
	   
    }
}
