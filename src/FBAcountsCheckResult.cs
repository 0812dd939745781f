using System.Collections.Generic;

/// <summary>
/// The reply that lists the other apps a social account has played.
/// </summary>
public class FBAcountsCheckResult
{
    public FBAcountsCheckData data = new FBAcountsCheckData();
}

public class FBAcountsCheckData
{
    public List<FBOtherAppAccountData> apps = new List<FBOtherAppAccountData>();
}
