// Stand-in for mshtml.HTMLInputElementClass of the Microsoft.mshtml COM interop assembly, which is
// Windows-only: an input element's type and name, the two members WelraRix.Base reads.
namespace mshtml
{
    public class HTMLInputElementClass
    {
        public string type { get; set; }
        public string name { get; set; }
    }
}
