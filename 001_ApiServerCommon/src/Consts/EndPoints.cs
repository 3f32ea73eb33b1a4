namespace ApiServerCommon.Consts
{
    /// <summary>
    /// Relative paths appended to Settings.BaseApiUrl; each ends with a slash, so callers append
    /// parameters after it.
    /// </summary>
    public static class EndPoints
    {
        public const string UpdateUsrPwd = "UpdUsrPwd/";
        public const string GetUsrResetLink = "getUsrRst/";

        /// <summary>
        /// Log endpoints: types, list, add, mark read, delete.
        /// </summary>
        public const string GetLogTypes = "getLogTyp/";
        public const string GetLogs = "getLogs/";
        public const string SetLog = "setLog/";

        public const string SetLogAsRead = "setLogRead/";
        public const string DeleteLog = "delLog/";


        /// <summary>
        /// Gets app levels setting based on id, version, platform
        /// </summary>
        /// <remarks>Each of these to be sent with each request</remarks>
        public const string Config = "conf/";

        public const string Langs = "langs/";

        public const string Register = "reg/";
        public const string Logout = "logout/";

        /// <summary>
        /// Contact us request
        /// </summary>
        public const string Contact = "contact/";

        /// <summary>
        /// Gets latest app version
        /// </summary>
        public const string GetAppVer = "appVer/";
        /// <summary>
        /// GetLangs and Langs are separate paths; changing either breaks clients built against the
        /// old value.
        /// </summary>
        public const string GetLangs = "getLangs/";
        public const string GetBiz = "getBiz/";

        /// <summary>
        /// Takes a BizService body for waiter or bill calls.
        /// </summary>
        public const string SetService = "setService/";

        /// <summary>
        /// Get the latest feedback information.
        /// </summary>
        public const string GetFeedbacks = "getFeeds/";
        /// <summary>
        /// Takes a SetFeedBack body carrying an Id and a Rate.
        /// </summary>
        public const string SetFeedback = "setFeed/";
    }
}
