using System;
using System.IO;
using System.Linq;
using SpaceClaim.Api.V5;
using SpaceClaim.Api.V5.Modeler;
using Xunit;

// NurbsLib2 called step by step, as the add-in calls it.
public unsafe class NurbsLib2Tests
{
    private static Window Open(string text)
    {
        return Document.Open(Models.Write(text), false).First();
    }

    private static bool AddFace(IntPtr* iNurbLib, IntPtr* iBuilder, DesignFace desFace)
    {
        Face face = desFace.Shape;
        if (!NurbsLib2.BeginFace(iNurbLib, iBuilder, 1, "[P]", 1, face.Geometry, face.IsReversed))
            return false;
        foreach (Loop loop in face.Loops)
        {
            NurbsLib2.BeginLoop(iBuilder);
            foreach (Fin fin in loop.Fins)
                NurbsLib2.AddCoEdge(iNurbLib, iBuilder, fin.Geometry, fin.IsReversed);
            NurbsLib2.EndLoop(iBuilder, 7);
        }
        NurbsLib2.EndFace(iBuilder);
        return true;
    }

    private static void Create(IntPtr* iNurbLib, IntPtr* iBuilder)
    {
        NurbsLib2.CreateNurbLibrary(iNurbLib);
        NurbsLib2.CreateBuilder(iNurbLib, iBuilder);
    }

    private static void BeginBody(IntPtr* iBuilder, DesignBody desBody, Window window)
    {
        NurbsLib2.SetBodyColor(iBuilder, desBody, window);
        NurbsLib2.SetTolerance(iBuilder, 0.001);
        NurbsLib2.BeginBody(iBuilder);
    }

    // Saved beside the model; the saved lines.
    private static string[] Save(IntPtr* iNurbLib, IntPtr* iBuilder, Window window)
    {
        string sFileName = Path.ChangeExtension(window.Document.Path, ".nrb");
        NurbsLib2.Save(iNurbLib, sFileName);
        NurbsLib2.Release(iBuilder);
        NurbsLib2.Release(iNurbLib);
        return File.ReadAllLines(sFileName);
    }

    [Fact]
    public void SavesABodyFaceByFaceWithItsOwnOrItsLayersColour()
    {
        Window window = Open("part P\nbody 10 20 30\n" + Models.Square(0) + "body\n" + Models.Square(2));
        IntPtr iNurbLib = IntPtr.Zero, iBuilder = IntPtr.Zero;
        Create(&iNurbLib, &iBuilder);
        foreach (DesignBody desBody in window.Document.MainPart.DesignBodies)
        {
            BeginBody(&iBuilder, desBody, window);
            Assert.True(AddFace(&iNurbLib, &iBuilder, desBody.Faces.First()));
            NurbsLib2.EndFaces(&iBuilder, 3);
            NurbsLib2.EndBody(&iBuilder);
        }
        string[] lines = Save(&iNurbLib, &iBuilder, window);

        Assert.Equal(new[]
        {
            "body 0.001 FF0A141E",
            "face 1 [P] 1 1 1 2 2 False",
            "knots 0 0 1 1",
            "knots 0 0 1 1",
            "points 0 0 0 1 0 1 0 1 1 0 0 1 1 1 0 1",
            "loop",
            "coedge 1 2 False",
            "knots 0 0 1 1",
            "points 0 0 0 1 1 0 0 1",
        }, lines.Take(9));
        Assert.Equal(new[] { "endloop 7", "endfaces 3" }, lines.Skip(18).Take(2));
        string layerColor = window.Document.MainPart.DesignBodies.Last().Layer.GetColor(window).ToArgb().ToString("X8");
        Assert.Equal("body 0.001 " + layerColor, lines[20]);
        Assert.Equal("points 0 0 2 1 0 1 2 1 1 0 2 1 1 1 2 1", lines[24]);
    }

    [Fact]
    public void MovesThePointsSavedAfterATransform()
    {
        Window window = Open("part P\nbody\n" + Models.Square(0) + "body\n" + Models.Square(0));
        IntPtr iNurbLib = IntPtr.Zero, iBuilder = IntPtr.Zero, iMatrix = IntPtr.Zero;
        Create(&iNurbLib, &iBuilder);
        NurbsLib2.CreateMatrix(&iNurbLib, &iMatrix);
        NurbsLib2.SetMatrixElement(&iMatrix, 0, 3, 5.0);
        NurbsLib2.SetMatrixElement(&iMatrix, 2, 2, -1.0);
        NurbsLib2.SetMatrixElement(&iMatrix, 2, 3, 2.0);
        foreach (DesignBody desBody in window.Document.MainPart.DesignBodies)
        {
            BeginBody(&iBuilder, desBody, window);
            AddFace(&iNurbLib, &iBuilder, desBody.Faces.First());
            NurbsLib2.EndBody(&iBuilder);
            NurbsLib2.SetTransform(&iBuilder, &iMatrix);
        }
        NurbsLib2.Release(&iMatrix);
        string[] lines = Save(&iNurbLib, &iBuilder, window);

        Assert.Equal("points 0 0 0 1 0 1 0 1 1 0 0 1 1 1 0 1", lines[4]);
        Assert.Equal("points 5 0 2 1 5 1 2 1 6 0 2 1 6 1 2 1", lines[23]);
        Assert.Equal("points 5 0 2 1 6 0 2 1", lines[27]);
    }

    [Fact]
    public void RefusesASurfaceWhoseKnotsDoNotFit()
    {
        Window window = Open("part P\nbody\n" + Models.Square(0, "0 0 1"));
        IntPtr iNurbLib = IntPtr.Zero, iBuilder = IntPtr.Zero;
        Create(&iNurbLib, &iBuilder);
        DesignBody desBody = window.Document.MainPart.DesignBodies.First();
        BeginBody(&iBuilder, desBody, window);
        Assert.False(AddFace(&iNurbLib, &iBuilder, desBody.Faces.First()));
        NurbsLib2.EndBody(&iBuilder);
        string[] lines = Save(&iNurbLib, &iBuilder, window);

        Assert.Equal(new[] { "body 0.001 " + desBody.Layer.GetColor(window).ToArgb().ToString("X8") }, lines);
    }
}
