// Stand-in for the menu manager's hidden string tables (clsGlobal.R.GetString(IDS_SWITCH, n),
// A.B.H(n) and the A.…(int) table). The program hides these strings from a reader; they are not
// decoded here: every accessor returns no text.
namespace SMStation.Properties
{
    public static class Resources
    {
        public static string IDS_SWITCH = "";
    }
}

namespace BraraTra
{
    public partial class clsStrings
    {
        public string GetString(string table, int id)
        {
            return "";
        }
    }

    public static partial class A
    {
        public static class B
        {
            public static string H(int id)
            {
                return "";
            }
        }

        public static class cb18c95db09d46c620ab7705248d12b56
        {
            public static string c95511fe997871c70964755aab989a34c(int id)
            {
                return "";
            }
        }
    }
}
