// Stand-in for the maker's server (not available): the data objects and dictionary kinds its web-service proxies hand over, done in-process on SQLite.
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    /// <summary>A payment method.</summary>
    public class RetailPayment
    {
        public string PaymentId { get; set; }

        public string PaymentName { get; set; }
    }

    /// <summary>A goods record.</summary>
    public class Goods
    {
        public string GoodsName { get; set; }

        public decimal UnitPrice { get; set; }
    }

    /// <summary>A store record (callers only declare arrays of it).</summary>
    public class Customer
    {
    }

    /// <summary>The dictionaries GetDictList reads: table "Dict" + name.</summary>
    public enum DictType
    {
        Region,
        Group,
        City,
        FictitiousPerson,
        Sort,
        VipUseGroup,
        Range,
        Category,
        Pattern,
        Item,
        Authorisation,
        Material,
        Season,
        Year,
        Sex,
        Unit,
        TokenCoilCategory
    }
}

namespace Regent.Generic.WsRegentGeneric
{
    /// <summary>A payment method (second spelling).</summary>
    public class RetailPayment : Dorvitec.Generic.WsDorvitecGeneric.RetailPayment
    {
    }

    /// <summary>A goods record (second spelling).</summary>
    public class Goods : Dorvitec.Generic.WsDorvitecGeneric.Goods
    {
    }

    /// <summary>A store record (second spelling).</summary>
    public class Customer : Dorvitec.Generic.WsDorvitecGeneric.Customer
    {
    }

    /// <summary>The dictionary kinds under the second spelling, as values of the one DictType enum.</summary>
    public static class DictType
    {
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Region = Dorvitec.Generic.WsDorvitecGeneric.DictType.Region;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Group = Dorvitec.Generic.WsDorvitecGeneric.DictType.Group;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType City = Dorvitec.Generic.WsDorvitecGeneric.DictType.City;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType FictitiousPerson = Dorvitec.Generic.WsDorvitecGeneric.DictType.FictitiousPerson;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Sort = Dorvitec.Generic.WsDorvitecGeneric.DictType.Sort;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType VipUseGroup = Dorvitec.Generic.WsDorvitecGeneric.DictType.VipUseGroup;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Range = Dorvitec.Generic.WsDorvitecGeneric.DictType.Range;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Category = Dorvitec.Generic.WsDorvitecGeneric.DictType.Category;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Pattern = Dorvitec.Generic.WsDorvitecGeneric.DictType.Pattern;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Item = Dorvitec.Generic.WsDorvitecGeneric.DictType.Item;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Authorisation = Dorvitec.Generic.WsDorvitecGeneric.DictType.Authorisation;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Material = Dorvitec.Generic.WsDorvitecGeneric.DictType.Material;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Season = Dorvitec.Generic.WsDorvitecGeneric.DictType.Season;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Year = Dorvitec.Generic.WsDorvitecGeneric.DictType.Year;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Sex = Dorvitec.Generic.WsDorvitecGeneric.DictType.Sex;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType Unit = Dorvitec.Generic.WsDorvitecGeneric.DictType.Unit;
        public const Dorvitec.Generic.WsDorvitecGeneric.DictType TokenCoilCategory = Dorvitec.Generic.WsDorvitecGeneric.DictType.TokenCoilCategory;
    }
}

namespace Regent.Generic.WsRegentModule
{
    /// <summary>A supplier.</summary>
    public class Supply
    {
        public string Supply_No { get; set; }

        public string Supply_Na { get; set; }

        public string Supply_Abv { get; set; }
    }
}
