using AngleSharp.Dom;

namespace Obsalin
{
    /// <summary>An element of the browser's current page (over an AngleSharp element).</summary>
    public class HtmlElement
    {
        readonly IElement Element;

        public HtmlElement(IElement element)
        {
            Element = element;
        }

        public string InnerText => Element.TextContent;

        public string GetAttribute(string name)
        {
            return Element.GetAttribute(name);
        }
    }
}
