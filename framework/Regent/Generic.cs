using System.Data;
using Dorvitec.Generic;
using D = Dorvitec.Generic;

namespace Regent.Generic
{
    /// <summary>
    /// Regent spelling of ObjectEventArgs: the object carried is ObjectRegent.
    /// </summary>
    public class ObjectEventArgs : D.ObjectEventArgs
    {
        /// <summary>
        /// The object carried.
        /// </summary>
        public object ObjectRegent
        {
            get { return ObjectDorvitec; }
            set { ObjectDorvitec = value; }
        }
    }

    /// <summary>
    /// Regent spelling of the session.
    /// </summary>
    public class GlobalRegent : GlobalDorvitec
    {
        private static GlobalRegent _current;

        private GlobalRegent(GlobalDorvitec source)
            : base(source)
        {
        }

        /// <summary>
        /// The signed-in session (null before GlobalDorvitec.SignIn).
        /// </summary>
        public static GlobalRegent GlobalRegentObject
        {
            get
            {
                GlobalDorvitec session = GlobalDorvitecObject;
                if (session == null)
                {
                    return null;
                }
                if (_current == null || _current.UserID != session.UserID || _current.RightListObject != session.RightListObject)
                {
                    _current = new GlobalRegent(session);
                }
                return _current;
            }
        }
    }

    /// <summary>
    /// Regent spelling of GenericObject (forwards to it).
    /// </summary>
    public static class GenericObject
    {
        /// <summary>The value as text; null and DBNull give "".</summary>
        public static string ConvertToString(this object value)
        {
            return D.GenericObject.ConvertToString(value);
        }

        /// <summary>The value as a whole number; empty values give 0.</summary>
        public static int ConvertToInt(this object value)
        {
            return D.GenericObject.ConvertToInt(value);
        }

        /// <summary>The value as a decimal; empty values give 0.</summary>
        public static decimal ConvertToDecimal(this object value)
        {
            return D.GenericObject.ConvertToDecimal(value);
        }

        /// <summary>The value as a boolean ("1"/"0", true/false); empty values give false.</summary>
        public static bool ConvertToBoolean(this object value)
        {
            return D.GenericObject.ConvertToBoolean(value);
        }

        /// <summary>True when the table exists and holds at least one row.</summary>
        public static bool IsHasRow(this DataTable table)
        {
            return D.GenericObject.IsHasRow(table);
        }

        /// <summary>The first row matching the filter expression, or null.</summary>
        public static DataRow GetDataRowByDataTableSelect(this DataTable table, string filter)
        {
            return D.GenericObject.GetDataRowByDataTableSelect(table, filter);
        }
    }

    /// <summary>
    /// Regent spelling of the tool slots (values of Dorvitec's ToolsPosition).
    /// </summary>
    public static class ToolsPosition
    {
        public const D.ToolsPosition Top = D.ToolsPosition.Top;
        public const D.ToolsPosition Bottom = D.ToolsPosition.Bottom;
        public const D.ToolsPosition Left = D.ToolsPosition.Left;
        public const D.ToolsPosition Right = D.ToolsPosition.Right;
        public const D.ToolsPosition Down = D.ToolsPosition.Down;
        public const D.ToolsPosition BUTTON = D.ToolsPosition.BUTTON;
        public const D.ToolsPosition ShopButton = D.ToolsPosition.ShopButton;
        public const D.ToolsPosition RIGHT_DATA = D.ToolsPosition.RIGHT_DATA;
    }

    /// <summary>
    /// Regent spelling of the lookup work kinds (values of Dorvitec's ShopWorkType).
    /// </summary>
    public static class ShopWorkType
    {
        public const D.ShopWorkType Pos = D.ShopWorkType.Pos;
        public const D.ShopWorkType BirthVipSuperposePromotions = D.ShopWorkType.BirthVipSuperposePromotions;
        public const D.ShopWorkType CentringWork = D.ShopWorkType.CentringWork;
        public const D.ShopWorkType FindForSPromoExType8 = D.ShopWorkType.FindForSPromoExType8;
        public const D.ShopWorkType PromoRecord = D.ShopWorkType.PromoRecord;
        public const D.ShopWorkType Promotion25 = D.ShopWorkType.Promotion25;
        public const D.ShopWorkType SPromoEx = D.ShopWorkType.SPromoEx;
        public const D.ShopWorkType SpecialPromoExType = D.ShopWorkType.SpecialPromoExType;
        public const D.ShopWorkType TokenCoilEXOverLap = D.ShopWorkType.TokenCoilEXOverLap;
        public const D.ShopWorkType VipIntegralPromotion = D.ShopWorkType.VipIntegralPromotion;
    }
}

namespace Regent.Generic.WsRegentModule
{
    using S = Dorvitec.Generic.WsDorvitecModule.ObjectState;

    /// <summary>
    /// Regent spelling of the bill states (values of Dorvitec's ObjectState).
    /// </summary>
    public static class ObjectState
    {
        public const S NormalState = S.NormalState;
        public const S Display = S.Display;
        public const S display = S.display;
        public const S Select = S.Select;
        public const S Lookup = S.Lookup;
        public const S New = S.New;
        public const S Add = S.Add;
        public const S add = S.add;
        public const S AddNew = S.AddNew;
        public const S AddMode = S.AddMode;
        public const S Insert = S.Insert;
        public const S Modify = S.Modify;
        public const S modify = S.modify;
        public const S Edit = S.Edit;
        public const S EditMode = S.EditMode;
        public const S Update = S.Update;
    }
}
