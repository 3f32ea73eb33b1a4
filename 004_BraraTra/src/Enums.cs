
/*
 * Enums for category level and for a record action: insert, edit, delete or view.
 */
namespace BraraTra
{
    public enum CategoryType { CatTypeCategory, CatTypeSubCategory };
    public enum RecAction { RecInsert, RecEdit, RecDelete, RecView };
}
