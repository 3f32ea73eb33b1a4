/*
 * Holds one process-wide set of menu filter values in static fields that every caller shares; the
 * static constructor runs Reset, so all flags start false and all limits start at zero.
 */
namespace BraraTra
{
    public static class clsRandomMenuFilterParam
    {
        public static bool FLG_NO_GLUTINE;
        public static bool FLG_NO_ZUCCHERO;
        public static bool FLG_VEGETARIANO;
        public static bool FLG_ALCOLICO;
        public static bool FLG_AFRODISIACO;
        public static decimal PREZZO_MIN;
        public static decimal PREZZO_MAX;
        public static int CALORIE_MIN;
        public static int CALORIE_MAX;

        static clsRandomMenuFilterParam()
        {
            Reset();
        }

        /// <summary>
        /// Sets all nine fields back to false or zero, so it also supplies the initial values.
        /// </summary>
        public static void Reset()
        {
            FLG_NO_GLUTINE = false;
            FLG_NO_ZUCCHERO = false;
            FLG_VEGETARIANO = false;
            FLG_ALCOLICO = false;
            FLG_AFRODISIACO = false;
            PREZZO_MIN = 0;
            PREZZO_MAX = 0;
            CALORIE_MIN = 0;
            CALORIE_MAX = 0;
        }
    }
}
