/*
 * Data holder pairing an image URL with text; MenuItem.Badges holds these.
 */
namespace ApiServerCommon.Models.API
{
    public class Badge
    {
        public string ImgUrl { get; set; }
        public string Txt { get; set; }

    }
}
