/*
 * Holds constants for feedback screens in three value groups: faq_, feedback_ and, from title
 * onward, account_feedback_. Field names do not show which group a value belongs to, so search by
 * value.
 */
namespace LocalizeKeys{
    public class FeedbackKeys{
	    public const string send="faq_send";
	    public const string feedbackContent="faq_content";
	    public const string feedbackTitleNotEmpty="faq_title_not_empty";
	    public const string feedContextNotEmpty="faq_content_not_empty";
        /// <summary>
        /// seeDetail reads feedback_click_open, although it sits among faq_ keys.
        /// </summary>
        public const string seeDetail="feedback_click_open";
	    /// <summary>
	    /// replied and repliedFail have different prefixes: faq_replied and feedback_reply_fail.
	    /// </summary>
	    public const string replied="faq_replied";
	    public const string pending="faq_pending";
	    public const string selectPicture="feedback_select_pic";
	    public const string deletePicture="feedback_delete_pic";
	    public const string sendFail="feedback_send_fail";
	    public const string repliedFail="feedback_reply_fail";
	    public const string sending="feedback_sending";
	    public const string noContext="feedback_nocontext";
	    public const string myReport="feedback_myreport";
	    public const string FAQ="feedback_FAQ";
	    public const string submitProblem="feedback_submit_problem";
	    /// <summary>
	    /// sendSuccess reads faq_send_success, while sendFail reads feedback_send_fail.
	    /// </summary>
	    public const string sendSuccess="faq_send_success";

        public const string title = "account_feedback_title";
        public const string desc = "account_feedback_desc";
        /// <summary>
        /// sendDocumentation reads account_feedback_submit.
        /// </summary>
        public const string sendDocumentation = "account_feedback_submit";
        public const string cannotUse = "account_feedback_cannot_use";
        public const string creditCard = "account_feedback_card";
        public const string identity = "account_feedback_identity";
        public const string receipt = "account_feedback_receipt";
        public const string input = "account_feedback_input";
        public const string uploadImage = "account_feedback_upload_image";
        public const string upload = "account_feedback_upload";
        public const string uploadSuccess = "account_feedback_success";
        /// <summary>
        /// email is outside the account_feedback_ group and reads login_error_btn_email.
        /// </summary>
        public const string email = "login_error_btn_email";
    }
}
