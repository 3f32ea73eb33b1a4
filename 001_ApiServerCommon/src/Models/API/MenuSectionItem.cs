/*
 * Leaf of the menu tree; Pr is nullable, so price may be absent.
 */
namespace ApiServerCommon.Models.API
{
    public class MenuSectionItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public double? Pr { get; set; }
    }
}
