namespace BraraTra
{
    /// <summary>The values of the MENUITEM flags in a filter.</summary>
    public static class clsMenuItemFilterVar
    {
        public const short TRUE_VALUE = 1;
        public const short FALSE_VALUE = 0;
    }
}
