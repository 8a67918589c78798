using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Small models in the SpaceClaim stand-in's file format, written into a temporary folder.
static class Models
{
    // A unit square at height z: one bilinear face, one loop of four linear fins. The V knots are
    // given, so that a test can make them not fit.
    internal static string Square(double z, string knotsV = "0 0 1 1")
    {
        // Weight 1 on every corner, so the square is non-rational.
        string Corner(int x, int y) => x + " " + y + " " + z + " 1";
        // Face fields are: reversed, degree U and V, point counts U and V, U knots (2 + 1 + 1 =
        // 4), then V knots, then corners in the row-major order that ModelFile fills. Fins are
        // unreversed, degree 1, two points and knots 0 0 1 1.
        return "face 0 1 1 2 2 0 0 1 1 " + knotsV + " " + Corner(0, 0) + " " + Corner(0, 1) + " " + Corner(1, 0) + " " + Corner(1, 1) + "\nloop\n" +
            "fin 0 1 2 0 0 1 1 " + Corner(0, 0) + " " + Corner(1, 0) + "\nfin 0 1 2 0 0 1 1 " + Corner(1, 0) + " " + Corner(1, 1) + "\n" +
            "fin 0 1 2 0 0 1 1 " + Corner(1, 1) + " " + Corner(0, 1) + "\nfin 0 1 2 0 0 1 1 " + Corner(0, 1) + " " + Corner(0, 0) + "\n";
    }

    internal static string Write(string text)
    {
        // A fresh folder per model keeps one test's .nrb file from satisfying another test's
        // File.Exists.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string path = Path.Combine(folder, "model.txt");
        File.WriteAllText(path, text);
        return path;
    }

    // What the action writes to the console (Fempro's lines).
    internal static string Console(Action action)
    {
        // Console.Out is process-wide, so capturing it needs tests not to run in parallel, which
        // the assembly attribute turns off.
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return output.ToString();
    }
}
