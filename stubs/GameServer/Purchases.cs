// Stand-in for the game server's purchase receipt verification. No store is here, so every
// receipt is unpaid (returnNo 1) unless a test's own call marks it paid in paidReceipts.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;

namespace GameServer
{
    public partial class StandInServer
    {
        public class PaidOrder
        {
            public int chips;
            public int gold;
            public string orderid;
        }

        /// <summary>The receipts (their posted purchaseData) a test has marked paid.</summary>
        public readonly Dictionary<string, PaidOrder> paidReceipts = new Dictionary<string, PaidOrder>();
        /// <summary>The fields of every verification, as posted.</summary>
        public readonly List<Dictionary<string, string>> receipts = new List<Dictionary<string, string>>();
        int nextOrder = 1;

        void AddPurchaseRoutes()
        {
            routes["/android/purchase_verification.php"] = VerifyReceipt;
            amfMethods["TexasUser.updateMobilePushToken"] = (a, args) => { a.pushToken = (string)args[1]; return null; };
        }

        /// <summary>A paid receipt answers returnNo 0 with the chips and gold it gives, the server's
        /// order id, and duplicate 1 when it was verified before (credited once).</summary>
        Reply VerifyReceipt(HttpListenerRequest request)
        {
            var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
            var fields = new Dictionary<string, string>();
            foreach (string key in form.AllKeys) fields[key] = form[key];
            lock (paidReceipts)
            {
                receipts.Add(fields);
                PaidOrder order;
                if (!paidReceipts.TryGetValue(form["purchaseData"] ?? "", out order)) return Xml("1");
                string duplicate = order.orderid == null ? "0" : "1";
                if (order.orderid == null)
                {
                    order.orderid = "SO" + nextOrder++;
                    uint uid;
                    Account account = uint.TryParse(form["uid"], out uid) ? ByUid(uid) : null;
                    if (account != null)
                    {
                        account.chips += (ulong)order.chips;
                        account.coins += (ulong)order.gold;
                    }
                }
                return Xml("0", "<gamemoney>" + order.chips + "</gamemoney><gamegold>" + order.gold + "</gamegold>" +
                    "<orderid>" + order.orderid + "</orderid><duplicate>" + duplicate + "</duplicate>");
            }
        }
    }
}
