/*
 * Holds error keys with unrelated prefixes. netConnectFail reads network_setting, unknowError
 * reads devolve_error, which uses the TransferKeys prefix, and the same-IP fields share
 * system_error_same_ip.
 */
namespace LocalizeKeys{
	public class NetErrorKeys{
		public const string netConnectFail="network_setting";
		public const string seatHavePeason="sitdown_seat_has_person";
        public const string buyInError = "buy_chip_error";
		public const string unknowError = "devolve_error";
		public const string accountOpenOnOtherDev = "cut_connect_msg";
	    public const string sameIPSitdownError="system_error_same_ip";
        public const string quickStartError = "quick_start_error";
        public const string sameIPEnterSitAndGoRoomError = "system_error_same_ip_enter_sitandgo_room";
    }
}
