namespace ApiServerCommon.Consts
{
    public static class Settings
    {
        /// <summary>
        /// API and image calls share one host; change both if the host moves.
        /// </summary>
        public const string BaseApiUrl = "https://api.menuhost.example/";
        public const string BaseImgUrl = "https://api.menuhost.example/";

        /// <remarks>Should send both OS and version to be sure it's compatible </remarks>
        public enum AppPlatforms : int { Android = 0, IOS = 1 }

        /// <summary>
        /// Update level; higher values mean a more urgent update.
        /// </summary>
        public enum AppUpd : int
        {
            None = 0,

            Minor = 1,

            Major = 2
        }
    }
}
