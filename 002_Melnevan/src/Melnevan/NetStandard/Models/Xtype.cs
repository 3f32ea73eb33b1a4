/*
 * Plain model that pairs an integer Id with a Name string.
 */
namespace Melnevan.NetStandard.Models
{
    public class Xtype
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public Xtype()
        {
        }
    }
}
