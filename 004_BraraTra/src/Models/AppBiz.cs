using System;
using System.Collections.Generic;
using ApiServerCommon.Models.API;

namespace BraraTra.Models
{
    /// <summary>
    /// The venue as the app reads it from getBiz: Biz with the app's own categories and review
    /// links, and the average rating from which it offers the review sites.
    /// </summary>
    public class AppBiz
    {
        public int Id { get; set; }
        public string ClTxt { get; set; }
        public string Curr { get; set; }
        public string ClBg { get; set; }
        public string ImgBg { get; set; }
        public bool HasServices { get; set; }
        public bool HasImgs { get; set; }
        public double MinFeedbackAvg { get; set; }
        public List<AppReviewProvider> Reviews { get; set; }
        public List<AppMenuCat> Cats { get; set; }
    }

    /// <summary>The languages of a venue's menu, as getLangs sends them.</summary>
    public class AppBizLangs
    {
        public string LogoUrl { get; set; }
        public List<MenuLang> Langs { get; set; }
    }

    /// <summary>A menu category: its items, or its subcategories, and a note shown above the items.</summary>
    public class AppMenuCat
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ImgUrl { get; set; }
        public string Note { get; set; }
        public List<AppMenuItem> Items { get; set; }
        public List<AppMenuCat> ChildCats { get; set; }
    }

    public class AppMenuItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string ImgUrl { get; set; }
        public string Sku { get; set; }
        public double? OldPr { get; set; }
        public double? Pr { get; set; }
        public ICollection<AppBadge> Badges { get; set; }
        public ICollection<MenuSection> Secs { get; set; }
    }

    public class AppBadge
    {
        public string ImgUrl { get; set; }
        public string Txt { get; set; }
    }

    public class AppReviewProvider
    {
        public string ImgUrl { get; set; }
        public string Url { get; set; }
    }

    /// <summary>The last rating sent, kept under "LastFeedbackData".</summary>
    public class FeedbackHistory
    {
        public double Average { get; set; }
        public int BizId { get; set; }
        public DateTime SendAt { get; set; }
    }
}
