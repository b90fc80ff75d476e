using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Resources.CustomObjects
{
    /// <summary>
    /// The menu footer, read from the bundled Renvavex_Footer.json. Texts the player reads come in
    /// every language, keyed by the language's Alpha2Code (the *ByLang members); each Display*
    /// member gives the one for the current language, or null when the file lacks it.
    /// </summary>
    public class SolmeDexFooterObject
    {
        public SocialSection socialSection { get; set; }
        public List<LegalTerm> legalTerms { get; set; }
        public List<Contactinfo> contactinfo { get; set; }
        public List<LegalImage> legalImages { get; set; }
        public RegulatorNotice regulatorNotice { get; set; }
        /// <summary>
        /// The sites a LinkItem's path is joined to, chosen by LinkItem.baseUrlId.
        /// </summary>
        public List<BaseUrlItem> baseUrls { get; set; }

        internal static string ForCurrentLanguage(Dictionary<string, string> texts)
        {
            return texts != null && texts.TryGetValue(Settings.CurrentLanguage, out var text) ? text : null;
        }
    }

    public class SocialSection
    {
        public Dictionary<string, string> titleByLang { get; set; }
        public string DisplayTitle => SolmeDexFooterObject.ForCurrentLanguage(titleByLang);
        public List<LinkItem> linkItem { get; set; }
    }

    /// <summary>
    /// One expandable group of legal links.
    /// </summary>
    public class LegalTerm
    {
        public Dictionary<string, string> titleByLang { get; set; }
        public string DisplayTitle => SolmeDexFooterObject.ForCurrentLanguage(titleByLang);
        public List<LegalTermLink> links { get; set; }
    }

    /// <summary>
    /// A row of a legal group; the footer template binds each row to its Link.
    /// </summary>
    public class LegalTermLink
    {
        public Link linkItem { get; set; }
    }

    public class Link
    {
        /// <summary>
        /// Language key of the web view page title.
        /// </summary>
        public string name { get; set; }
        public Dictionary<string, string> nameByLang { get; set; }
        public string DisplayName => SolmeDexFooterObject.ForCurrentLanguage(nameByLang);
        /// <summary>
        /// Only the first entry is opened.
        /// </summary>
        public List<LinkItem> linkItem { get; set; }
    }

    public class LinkItem
    {
        /// <summary>
        /// 0 when link is a full address; otherwise the id of the baseUrls entry link is a path of.
        /// </summary>
        public int baseUrlId { get; set; }
        public string link { get; set; }
        /// <summary>
        /// Address that opens the social network's own app; tried before link.
        /// </summary>
        public string appLink { get; set; }
        /// <summary>
        /// True when link is a route of the sportsbook page rather than a web address.
        /// </summary>
        public bool redirectInSports { get; set; }
        public string icon { get; set; }
    }

    public class Contactinfo
    {
        /// <summary>
        /// Language key of the web view page title.
        /// </summary>
        public string name { get; set; }
        public Dictionary<string, string> nameByLang { get; set; }
        public string DisplayName => SolmeDexFooterObject.ForCurrentLanguage(nameByLang);
        public LinkItem linkItem { get; set; }
    }

    public class LegalImage
    {
        public string link { get; set; }
        /// <summary>
        /// Language key of the web view page title.
        /// </summary>
        public string name { get; set; }
        public string icon { get; set; }
    }

    public class RegulatorNotice
    {
        public Dictionary<string, string> titleByLang { get; set; }
        public Dictionary<string, string> descriptionByLang { get; set; }
        public Dictionary<string, string> bottomMessageByLang { get; set; }
        public string DisplayTitle => SolmeDexFooterObject.ForCurrentLanguage(titleByLang);
        public string DisplayDescription => SolmeDexFooterObject.ForCurrentLanguage(descriptionByLang);
        public string DisplayBottomMessage => SolmeDexFooterObject.ForCurrentLanguage(bottomMessageByLang);
        /// <summary>
        /// The regulator's site, opened when the notice is tapped.
        /// </summary>
        public string url { get; set; }
    }

    public class BaseUrlItem
    {
        public int id { get; set; }
        public string prod { get; set; }
        public string stg { get; set; }
    }
}
