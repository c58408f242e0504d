/*
 * Filters a WinForms HtmlElementCollection into new lists, either by exact tag name or keeping
 * only INPUT elements whose DOM type is hidden. Both walk the collection once and return an empty
 * list when nothing matches.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using mshtml;
namespace WelraRix.Base.Extensions
{
  #region STATIC CLASS
  public static class HtmlExtensions
  {
    public static IEnumerable<HtmlElement> _GetTag(this HtmlElementCollection htmlElements, string tagName)
    {
      List<HtmlElement> etags = new List<HtmlElement>();

      foreach (HtmlElement tag in htmlElements)
      {
        // String == is ordinal and case-sensitive, so tagName must use the casing TagName reports,
        // such as "INPUT" rather than "input".
        if (tag.TagName == tagName)
        {
          etags.Add(tag);
        }
      }

      return etags;
    }

    public static IEnumerable<HtmlElement> _GetHiddenElements(this HtmlElementCollection htmlElements)
    {
      string tagName = "INPUT";
      List<HtmlElement> etags = new List<HtmlElement>();

      foreach (HtmlElement tag in htmlElements)
      {
        if (tag.TagName == tagName)
        {
          // The cast goes through the IHTMLInputElement interface, which every INPUT's
          // DomElement implements, whatever COM wrapper represents it.
          IHTMLInputElement hiec = (IHTMLInputElement)tag.DomElement;

          // The type check is an exact, case-sensitive match against "hidden".
          if (hiec.type == "hidden")
          {
            etags.Add(tag);
          }
        }
      }

      return etags;
    }
  }
	#endregion
}
