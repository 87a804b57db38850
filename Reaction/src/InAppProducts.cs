/*
 * Product identifiers for in-app purchases, a premium account, extra users and ad removal,
 * gathered in one list.
 */
using System.Collections.Generic;

static public class InAppProducts
{
    public const string SKU_PremiumAC = "premium_acc";
    public const string SKU_100Users = "ext_users";
    public const string SKU_Disable_Ad = "ad_disable";

    static public readonly List<string> AvailableProducts = new List<string>() { SKU_PremiumAC, SKU_100Users, SKU_Disable_Ad };
}
