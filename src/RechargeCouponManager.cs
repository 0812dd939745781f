using System;

/// <summary>
/// The player's recharge coupons.
/// </summary>
public class RechargeCouponManager : Singleton<RechargeCouponManager>
{
    public void RemoveCoupon(string productId)
    {
        throw new NotImplementedException("Purchases, the phone plugin's callbacks, permissions and push tokens");
    }
}
