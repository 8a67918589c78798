using System.IO;
using System.Linq;
using System.Xml.Linq;
using SpaceClaim.Api.V5;
using Xunit;
using ZaldaRel;

// The add-in as SpaceClaim joins it: Connect, Initialize, then the command that GetCustomUI's button
// names, executed by name.
public class AddInTests
{
    private static string Load(AddIn addIn)
    {
        Assert.True(addIn.Connect());
        addIn.Initialize();
        // Single fails the test if the ribbon XML holds no button or more than one.
        XElement button = XDocument.Parse(addIn.GetCustomUI()).Descendants().Single(element => element.Name.LocalName == "button");
        return (string)button.Attribute("command");
    }

    // A main part with one square, and a component that places a part with another square.
    private const string Assembly = "part Main\ncomponent Comp1 Sub 0 -1 0 10 1 0 0 0 0 0 1 5\nbody\n";

    private static string Transfer(string sCommand, string sModel)
    {
        Document.Open(sModel, false);
        return Models.Console(() => Command.Execute(sCommand));
    }

    [Fact]
    public void LoadsTheCommandThatTheRibbonNames()
    {
        AddIn addIn = new AddIn();
        string sCommand = Load(addIn);
        string sModel = Models.Write("part P\nbody\n" + Models.Square(0));

        Transfer(sCommand, sModel);
        addIn.Disconnect();
        addIn.Dispose();

        Assert.True(File.Exists(Path.ChangeExtension(sModel, ".nrb")));
    }

    [Fact]
    public void RunsOnlyWhileAWindowIsActive()
    {
        string sCommand = Load(new AddIn());
        string sModel = Models.Write("part P\nbody\n" + Models.Square(0));
        Document.Open(sModel, false);
        Command.Execute("Exit");

        // Exit leaves no active window, so the command writes nothing; the Transfer below opens
        // the model again and the file then appears.
        Command.Execute(sCommand);
        Assert.False(File.Exists(Path.ChangeExtension(sModel, ".nrb")));

        Transfer(sCommand, sModel);
        Assert.True(File.Exists(Path.ChangeExtension(sModel, ".nrb")));
    }

    [Fact]
    public void TransfersEveryBodyPlacedByItsComponentToFempro()
    {
        string sModel = Models.Write(Assembly + Models.Square(0) + "part Sub\nbody 200 40 40\n" + Models.Square(1));
        string sOutput = Transfer(Load(new AddIn()), sModel);

        string sFileName = Path.ChangeExtension(sModel, ".nrb");
        string[] lines = File.ReadAllLines(sFileName);
        Assert.Equal(new[] { "face 1 [Main] 1 1 1 2 2 False", "face 2 [Comp1][Sub] 1 1 1 2 2 False" }, lines.Where(line => line.StartsWith("face")));
        Assert.Equal(new[] { 2, 2, 8 }, new[] { "body", "loop", "coedge" }.Select(record => lines.Count(line => line.StartsWith(record + " ") || line == record)));
        // Comp1's matrix rows are 0 -1 0 10, 1 0 0 0 and 0 0 1 5, mapping (x, y, z) to (10 - y, x,
        // z + 5), so the Sub square at z = 1 has corners (0,0,1) to (10,0,6), (0,1,1) to (9,0,6),
        // (1,0,1) to (10,1,6) and (1,1,1) to (9,1,6).
        Assert.Equal("points 10 0 6 1 9 0 6 1 10 1 6 1 9 1 6 1", lines[24]);
        // The main part's body has no colour of its own, so it takes its layer's.
        Window window = Window.ActiveWindow;
        string sLayerColor = window.Document.MainPart.DesignBodies.Single().Layer.GetColor(window).ToArgb().ToString("X8");
        // Sub's body colour 200 40 40 is C8 28 28 in hex, giving FFC82828 with full alpha.
        Assert.Equal(new[] { sLayerColor, "FFC82828" }, lines.Where(line => line.StartsWith("body ")).Select(line => line.Split(' ')[2]));
        Assert.Contains("Fempro: opened " + sFileName, sOutput);
    }

    [Fact]
    public void AModelEventFromFemproUnlinksIt()
    {
        AddIn addIn = new AddIn();
        string sCommand = Load(addIn);
        string sModel = Models.Write("part P\nbody\n" + Models.Square(0));

        string sOutput = Transfer(sCommand, sModel) + Transfer(sCommand, sModel);
        // The second transfer reuses the Fempro that the first one started, so the start line
        // appears only once.
        Assert.Single(sOutput.Split('\n'), line => line.StartsWith("Fempro: started"));

        bool bCancel = true;
        // Calls the handler as Fempro would for another model; it clears Cancel, and the next
        // transfer starts a new Fempro.
        addIn.OpeningModel("other.fem", "Fempro", ref bCancel);
        Assert.False(bCancel);
        Assert.Contains("Fempro: started", Transfer(sCommand, sModel));
    }

    [Fact]
    public void AFaceWhoseKnotsDoNotFitStopsTheTransfer()
    {
        // The second square's V knots are 0 0 1, three where a degree-1 direction with two control
        // points takes four; the transfer stops, so no file is saved and Fempro prints nothing.
        string sModel = Models.Write("part P\nbody\n" + Models.Square(0) + Models.Square(1, "0 0 1"));
        string sOutput = Transfer(Load(new AddIn()), sModel);

        Assert.False(File.Exists(Path.ChangeExtension(sModel, ".nrb")));
        Assert.Equal("", sOutput);
    }
}
