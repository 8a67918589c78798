// Does SpaceClaim's part, and no more: a blank document at start, the add-in loaded, the model opened
// (one word) or the words left for the add-in (two: batch), and the ribbon button's command clicked.
using System.Linq;
using System.Xml.Linq;
using SpaceClaim.Api.V5;

namespace Example
{
  static class Program
  {
    static void Main(string[] args)
    {
      Document.Create();
      ZaldaRel.AddIn addIn = new ZaldaRel.AddIn();
      addIn.Connect();
      addIn.Initialize();
      XElement button = XDocument.Parse(addIn.GetCustomUI()).Descendants().First(element => element.Name.LocalName == "button");
      if (args.Length == 1)
        Document.Open(args[0], false);
      Command.Execute((string)button.Attribute("command"));
      addIn.Disconnect();
      addIn.Dispose();
    }
  }
}
