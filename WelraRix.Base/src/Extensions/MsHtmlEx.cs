/*
 * Scans a WinForms HtmlElementCollection once per call and collects the matches into a new list.
 * Two methods return HtmlElement wrappers, and two return the mshtml IHTMLInputElement objects
 * obtained by casting DomElement. The hidden-input lookups share one filter: tag INPUT, DOM type
 * "hidden", then a name comparison.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using mshtml;
namespace WelraRix.Base.Extensions
{
  #region STATIC CLASS
  public static class MsHtmlEx
  {
    public static IEnumerable<HtmlElement> GetTag(this HtmlElementCollection htmlElements, string tagName)
    {
      List<HtmlElement> etags = new List<HtmlElement>();

      foreach (HtmlElement tag in htmlElements)
      {
        if (tag.TagName == tagName)
        {
          etags.Add(tag);
        }
      }

      return etags;
    }

    public static IEnumerable<HtmlElement> GetHiddenElements(this HtmlElementCollection htmlElements, string name)
    {
      string tagName = "INPUT";
      List<HtmlElement> etags = new List<HtmlElement>();

      foreach (HtmlElement tag in htmlElements)
      {
        if (tag.TagName == tagName)
        {
          IHTMLInputElement hiec = (IHTMLInputElement)tag.DomElement;

          if (hiec.type == "hidden")
          {
            // A null name turns the name filter off, so every hidden input is returned; otherwise
            // hiec.name must equal name exactly.
            if (name != null)
            {
              if (hiec.name == name)
                etags.Add(tag);
            }
            else
            {
              etags.Add(tag);
            }
          }
        }
      }

      return etags;
    }


    public static IEnumerable<IHTMLInputElement> GetHiddenDomElements(this HtmlElementCollection htmlElements, string name)
    {
      string tagName = "INPUT";
      List<IHTMLInputElement> htmls = new List<IHTMLInputElement>();

      foreach (HtmlElement tag in htmlElements)
      {
        if (tag.TagName == tagName)
        {
          IHTMLInputElement hiec = (IHTMLInputElement)tag.DomElement;

          if (hiec.type == "hidden")
          {
            // Unlike GetHiddenElements, null here is not a wildcard: it is compared like any other
            // value, so only inputs whose name reads as null match.
            if (hiec.name == name)
              htmls.Add(hiec);
          }
        }
      }

      return htmls;
    }

    /// <summary>
    /// Every match is cast to IHTMLInputElement, so tagName should only name input elements;
    /// other tags throw InvalidCastException.
    /// </summary>
    public static IEnumerable<IHTMLInputElement> GetDomElements(this HtmlElementCollection htmlElements, string tagName)
    {
      List<IHTMLInputElement> htmls = new List<IHTMLInputElement>();

      foreach (HtmlElement tag in htmlElements)
      {
        if (tag.TagName == tagName)
        {
          IHTMLInputElement hiec = (IHTMLInputElement)tag.DomElement;

          // The DOM object itself is stored, not the HtmlElement wrapper, so callers work with its
          // mshtml properties directly.
          htmls.Add(hiec);
        }
      }

      return htmls;
    }
  }
	#endregion
}
