/*
 * Holds the fixed English texts of the category manager's warning and delete prompts as assignable
 * static string fields.
 */
namespace BraraTra
{
    /// <summary>Texts of the category manager's messages.</summary>
    public static class MMessage
    {
        public static string msgCantDelCategory1 = "This category holds dishes: it can't be deleted.";
        public static string qryDelCategoryAndSubcat = "Delete the category and all its subcategories?";
        public static string qryDelCategory = "Delete the subcategory?";
    }
}
