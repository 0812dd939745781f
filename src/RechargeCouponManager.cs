using System.Collections.Generic;

/// <summary>
/// The player's recharge coupons: the coupon picked for a product is spent when that product is bought.
/// </summary>
public class RechargeCouponManager : Singleton<RechargeCouponManager>
{
    public readonly Dictionary<string, int> selectedCoupons = new Dictionary<string, int>();

    public void RemoveCoupon(string productId)
    {
        int coupon;
        if (selectedCoupons.TryGetValue(productId, out coupon))
        {
            selectedCoupons.Remove(productId);
            Log.PrintLog("coupon " + coupon + " used for " + productId, LogChannel.Purchase);
        }
    }
}
