/*
 * Read shape for one feedback entry: identifier, name and description.
 */
namespace ApiServerCommon.Models.API
{
    public class GetFeedBack
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
