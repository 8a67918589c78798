/*
 * Sets up the ZaldaRel.DalnobexMesh command and turns a SpaceClaim window's design into a native
 * NURBS file ending in .nrb. Unless the call is secondary, it then opens that file in Fempro.
 * DalnobexMesh_Importing collects each part with its transform and sets that transform on the
 * native builder. It then passes every design body to T_ProcessBody, while faces and co-edges
 * reach the library through T_ProcessFace and T_ProcessCoEdge. The three native handles are
 * created in one order and released in reverse on both return paths.
 */
using System;
using SpaceClaim.Api.V5;
using SpaceClaim.Api.V5.Geometry;
using SpaceClaim.Api.V5.Modeler;

namespace ZaldaRel
{
  public partial class AddIn
  {
    private void InitializeDalnobexMesh()
    {
      Command command = Command.Create("ZaldaRel.DalnobexMesh");
      command.Executing += DalnobexMesh_Executing;
      command.Updating += DalnobexMesh_Updating;
      // GetCommandLineArgs puts the program path first, so a length of three means two arguments,
      // as in the example's batch start; only then is the argument array kept in the command's
      // Tag.
      string[] sArgs = Environment.GetCommandLineArgs();
      if (sArgs.Length == 3)
        command.Tag = sArgs;
    }

    unsafe private bool DalnobexMesh_Importing(Window window, string sFullName, bool bSecondary)
    {
      System.Collections.Generic.List<PartAndCompID> allParts = new System.Collections.Generic.List<PartAndCompID>();
      // The main part starts with the identity transform and an empty component-ID prefix.
      GatherParts(window.Document.MainPart, allParts, Matrix.Identity, "");

      IntPtr iNurbLib = IntPtr.Zero;
      IntPtr iBuilder = IntPtr.Zero;
      IntPtr iMatrix = IntPtr.Zero;
      NurbsLib2.CreateNurbLibrary(&iNurbLib);
      NurbsLib2.CreateBuilder(&iNurbLib, &iBuilder);
      NurbsLib2.CreateMatrix(&iNurbLib, &iMatrix);

      // Counts bodies, not parts: it rises once for each design body across all gathered parts, so
      // a main-part body and a component body are numbered 1 and 2.
      int part_no = 0;
      foreach (PartAndCompID partAndCompID in allParts)
      {
        ConvertMatrix(partAndCompID.m_Transform, &iMatrix);
        NurbsLib2.SetTransform(&iBuilder, &iMatrix);
        foreach (DesignBody desBody in partAndCompID.m_Part.DesignBodies)
        {
          part_no++;
          NurbsLib2.SetBodyColor(&iBuilder, desBody, window);
          // One refused body stops the whole transfer: the handles are released and nothing is
          // saved, so no .nrb file appears and Fempro is not touched.
          if (!T_ProcessBody(part_no, partAndCompID.m_sComponentID, &iNurbLib, &iBuilder, desBody))
          {
            NurbsLib2.Release(&iMatrix);
            NurbsLib2.Release(&iBuilder);
            NurbsLib2.Release(&iNurbLib);
            return false;
          }
        }
      }

      // The file sits beside the model; for example, model.txt gives model.nrb.
      string sFileName = System.IO.Path.ChangeExtension(sFullName, ".nrb");
      NurbsLib2.Save(&iNurbLib, sFileName);
      NurbsLib2.Release(&iMatrix);
      NurbsLib2.Release(&iBuilder);
      NurbsLib2.Release(&iNurbLib);

      if (!bSecondary)
      {
        // An already linked Fempro is reused, and only when none is held is a new Application
        // started.
        AlgFrameLib.Application oFempro = m_oFempro;
        if (oFempro == null)
          oFempro = new AlgFrameLib.Application();
        DisconnectFempro();
        oFempro.OpenModel(sFileName, "DalnobexMesh");
        ConnectFempro(oFempro);
        m_sLastFileNameTransferred = sFileName;
      }
      return true;
    }

    unsafe private bool T_ProcessFace(
      IntPtr* iNurbLib,
      int part_no,
      string sCompIDPrefix,
      int nFace,
      IntPtr* iBuilder,
      DesignFace desFace
    )
    {
      Face face = desFace.Shape;
      // The cast throws if the face's geometry is not NURBS. On refusal EndFace is not called and
      // no loops are added.
      if (!NurbsLib2.BeginFace(iNurbLib, iBuilder, part_no, sCompIDPrefix, nFace, (NurbsSurface)face.Geometry, face.IsReversed))
        return false; // The library refused the surface
      foreach (Loop loop in face.Loops)
        T_ProcessLoop(iNurbLib, iBuilder, loop);
      NurbsLib2.EndFace(iBuilder);
      return true;
    }

    unsafe private void T_ProcessCoEdge(
      int nCoEdge,
      IntPtr* iNurbLib,
      IntPtr* iBuilder,
      Fin fin
    )
    {
      NurbsLib2.AddCoEdge(iNurbLib, iBuilder, (NurbsCurve)fin.Geometry, fin.IsReversed);
    }
  }
}
