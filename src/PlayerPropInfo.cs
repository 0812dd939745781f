/*
 * Builds one held prop from a server dictionary, converting each entry from the keys expiretime,
 * senduid, sendusername, tid and time.
 */
using System.Collections;

public class PlayerPropInfo {

	public long expireTime{set;get;}
	public int sendUid{set;get;}
	public string sendUserName{set;get;}
	public int tId{set;get;}
	public double reciveTime{set;get;}

	public PropertyBool IsSelected = new PropertyBool();
	public PlayerPropInfo(IDictionary data){
		// Convert accepts numeric strings as well as boxed numbers. A value that is not numeric
		// throws FormatException and stops construction.
		expireTime = System.Convert.ToInt64(data["expiretime"]);
		sendUid = System.Convert.ToInt32(data["senduid"]);
		sendUserName = (string)data["sendusername"];
		tId = System.Convert.ToInt32(data["tid"]);
		reciveTime = System.Convert.ToDouble(data["time"]);
	}

}
