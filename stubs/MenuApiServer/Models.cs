// Stand-in for the menu API server (part of stubs/MenuApiServer): the data file's shape, and what
// the phone app's App* models read beyond ApiServerCommon's models (MinFeedbackAvg, ChildCats, Note,
// a language's ImgUrl).
using System;
using System.Collections.Generic;
using ApiServerCommon.Models.API;

namespace MenuApiServer
{
    /// <summary>Everything the server serves, read from the JSON data file.</summary>
    public class MenuData
    {
        /// <summary>Keyed by platform name (Android, IOS).</summary>
        public Dictionary<string, AppVersion> AppVersions { get; set; }
        public List<MenuLang> Langs { get; set; }
        /// <summary>Feedback questions keyed by the app language code (en, he, fr, ru).</summary>
        public Dictionary<string, List<GetFeedBack>> Feedbacks { get; set; }
        public List<Venue> Venues { get; set; }
    }

    /// <summary>Versions at or above Latest need no update; at or above Required the update is optional.</summary>
    public class AppVersion
    {
        public string Latest { get; set; }
        public string Required { get; set; }
    }

    public class MenuLang : Lang
    {
        public string ImgUrl { get; set; }
    }

    public class MenuLangs : BizLangs
    {
        public new List<MenuLang> Langs { get; set; }
    }

    public class MenuCat : ApiServerCommon.Models.API.MenuCat
    {
        public string Note { get; set; }
        public List<MenuCat> ChildCats { get; set; }
    }

    /// <summary>The venue as getBiz answers it: the categories of one menu language.</summary>
    public class VenueBiz : Biz
    {
        public double MinFeedbackAvg { get; set; }
        public new List<MenuCat> Cats { get; set; }
    }

    /// <summary>A venue of the data file: its tables, logo and one menu per language id.</summary>
    public class Venue : VenueBiz
    {
        public string LogoUrl { get; set; }
        public List<Table> Tables { get; set; }
        public Dictionary<int, List<MenuCat>> Menus { get; set; }

        public VenueBiz ForLang(int langId)
        {
            var biz = (VenueBiz)MemberwiseClone();
            biz.Cats = Menus[langId];
            return biz;
        }
    }

    public class Table
    {
        public string Guid { get; set; }
        public string Name { get; set; }
    }

    /// <summary>One thing the app sent: a service call, a feedback or a contact message.</summary>
    public class Record
    {
        public DateTime At { get; set; }
        public string Kind { get; set; }
        public string Table { get; set; }
        public int? VenueId { get; set; }
        public object Data { get; set; }
    }
}
