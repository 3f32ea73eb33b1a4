/*
 * Pairs a logo URL with the list of Lang entries.
 */
using System.Collections.Generic;

namespace ApiServerCommon.Models.API
{
    public class BizLangs
    {       
        public string LogoUrl { get; set; }   
        public List<Lang> Langs { get; set; }
    }
}
