// Stand-in for the MSHTML COM interop assembly (Microsoft.mshtml), which is Windows-only and not served.
// Only the members frmAuctions.LoadAndBrowser.cs reads from the browser's selection are declared; under Mono the
// WebBrowser has no document, so nothing here is ever implemented by a live object.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        string text { get; }
    }
}
