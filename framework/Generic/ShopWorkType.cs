namespace Dorvitec.Generic
{
    /// <summary>
    /// The kind of work a lookup tool bar serves (every spelling the work areas use).
    /// </summary>
    public enum ShopWorkType
    {
        Pos,
        PromotionPaymentAllow,
        PromotionFind,
        InOut,
        AgentPromoReturnRuleVolume,
        SpromoExCommodity,
        Promotion,
        SpromoSelectByNo,
        SpromoExFind,
        POPromotion,
        ProcessView,
        SpromoEx,
        LeftOpenVipCardBeforeBuyFlag,
        WorkShopSpecialPromotion,
        Promotions,
        SPromoEx,
        BirthVipSuperposePromotions,
        FindForSPromoExType8,
        Promotion25,
        CentringWork,
        SpecialPromoExType,
        TokenCoilEXOverLap,
        VipIntegralPromotion,
        PromoRecord
    }
}
