/*
 * Holds constants for elimination texts. The values use two spellings, elimination and
 * eliminiation, so a search for either spelling alone misses part of this class.
 */
namespace LocalizeKeys{
	public class EliminationKeys{
		public const string title="elimination";
		public const string name1="elimination1";
		public const string name2="elimination2";
		public const string name3="elimination3";
		public const string name4="elimination4";
		public const string name5="elimination5";
		public const string name6="elimination6";
		/// <summary>
		/// prize reads elimination_prise, spelled with an s.
		/// </summary>
		public const string prize="elimination_prise";
		public const string buyIn="elimination_buy_in";
		public const string totleFee="elimination_entry_fee";
		public const string serverFee="elimination_service_fee";
		public const string rule="elimination_rule";
		public const string quickEliminate="quickElimination_rule";
		/// <summary>
		/// From here to the end, the values use the eliminiation_ spelling.
		/// </summary>
		public const string fullBegin="eliminiation_start_tip";
		public const string registerTitle="eliminiation_sign_title";
		public const string signup="eliminiation_sign_btn";
        public const string refund = "eliminiation_restitution";
		public const string thirdAward="eliminiation_third_award";
		public const string third="eliminiation_third";
	}
}
