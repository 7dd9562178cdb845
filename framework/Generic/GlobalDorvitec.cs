using System;
using System.Data;

namespace Dorvitec.Generic
{
    /// <summary>
    /// The signed-in session: the user, the language and the user's rights.
    /// </summary>
    public class GlobalDorvitec
    {
        private static GlobalDorvitec _current;

        /// <summary>
        /// Creates an empty session.
        /// </summary>
        public GlobalDorvitec()
        {
        }

        /// <summary>
        /// Creates a session holding the same user, language and rights as the given one.
        /// </summary>
        protected GlobalDorvitec(GlobalDorvitec source)
        {
            UserID = source.UserID;
            LanguageID = source.LanguageID;
            RightListObject = source.RightListObject;
        }

        /// <summary>
        /// The signed-in session (null before SignIn).
        /// </summary>
        public static GlobalDorvitec GlobalDorvitecObject
        {
            get { return _current; }
        }

        /// <summary>
        /// The signed-in user's ID.
        /// </summary>
        public static string StaticUserID { get; private set; }

        /// <summary>
        /// The signed-in user's channel.
        /// </summary>
        public static string ChannelID { get; private set; }

        /// <summary>
        /// True when the user works as an agent (stores must then be chosen on every bill).
        /// </summary>
        public static bool IsAgentMode { get; private set; }

        /// <summary>
        /// The user of this session.
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// The language of this session.
        /// </summary>
        public string LanguageID { get; set; }

        /// <summary>
        /// The rights of this session's user.
        /// </summary>
        public RightList RightListObject { get; set; }

        /// <summary>
        /// Sign-in stand-in (no password): reads the user's row through the server stand-in and
        /// makes it the session of the program.
        /// </summary>
        public static GlobalDorvitec SignIn(string userID)
        {
            DataTable user = Torvoza.Fgs.Agent.UserRight.SelectByID(userID);
            if (!user.IsHasRow())
            {
                throw new InvalidOperationException(string.Format("用户[{0}]不存在", userID));
            }
            DataRow row = user.Rows[0];
            GlobalDorvitec session = new GlobalDorvitec();
            session.UserID = row["UserID"].ConvertToString();
            session.LanguageID = row["LanguageID"].ConvertToString();
            session.RightListObject = new RightList(session.UserID);

            StaticUserID = session.UserID;
            ChannelID = row["ChannelID"].ConvertToString();
            IsAgentMode = row["IsAgentMode"].ConvertToBoolean();
            Torvoza.Common.GlobalObject.UserID = session.UserID;
            _current = session;
            return session;
        }
    }

    /// <summary>
    /// A user's rights, read from the server stand-in when asked.
    /// </summary>
    public class RightList
    {
        private readonly string _userID;

        /// <summary>
        /// The rights of the given user.
        /// </summary>
        public RightList(string userID)
        {
            _userID = userID;
        }

        /// <summary>
        /// True when the user holds the module right of that name.
        /// </summary>
        public bool IsHaveModuleRight(string right)
        {
            return Torvoza.Fgs.Agent.UserRight.IsHaveModuleRight(_userID, right);
        }
    }
}
