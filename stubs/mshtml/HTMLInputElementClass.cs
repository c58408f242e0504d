// Stand-in for mshtml.IHTMLInputElement and mshtml.HTMLInputElementClass of the Microsoft.mshtml
// COM interop assembly, which is Windows-only: an input element's type and name, the two members
// WelraRix.Base reads.
namespace mshtml
{
    public interface IHTMLInputElement
    {
        string type { get; set; }
        string name { get; set; }
    }

    public class HTMLInputElementClass : IHTMLInputElement
    {
        public string type { get; set; }
        public string name { get; set; }
    }
}
