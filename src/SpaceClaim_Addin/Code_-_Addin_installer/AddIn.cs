/*
 * A SpaceClaim add-in that builds its ribbon from an embedded XML resource, enables a command only
 * while a window is open, and runs that command either on the active saved document or, in batch
 * mode, on a file named in the command's tag before exiting. It also subscribes to COM application
 * events through a connection point, keeping the object and cookie in shared fields. That
 * subscription is dropped when a model is created, opened or merged, when a model closes, when the
 * application exits, and on disposal. Helpers flatten a part tree into records with transforms and
 * feed bodies and loops to a native builder through matched Begin/End calls.
 */
using System;
using SpaceClaim.Api.V5;
using SpaceClaim.Api.V5.Extensibility;
using SpaceClaim.Api.V5.Geometry;
using SpaceClaim.Api.V5.Modeler;

// The add-in class implements methods which are called when the add-in loads
// and unloads.

namespace ZaldaRel
{
  public partial class AddIn : AddInBase, IExtensibility, IRibbonExtensibility, ICommandExtensibility, AlgFrameLib._IApplicationEvents, IDisposable
  {
    /// <summary>
    /// Non-null only after a successful ConnectFempro and until DisconnectFempro, so it also marks
    /// that an event subscription is outstanding.
    /// </summary>
    private AlgFrameLib.Application m_oFempro;
    /// <summary>
    /// Cookie returned by Advise; Unadvise needs this same value to remove this object as an event
    /// sink.
    /// </summary>
    private int m_nFemproCookie;
    private string m_sLastFileNameTransferred;

    private void ReleaseFempro()
    {
      DisconnectFempro();
    }

    public virtual bool Connect()
    {
      return true;
    }

    public virtual void Disconnect()
    {
    }

    public virtual string GetCustomUI()
    {
      System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
      System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
      // The name must match the embedded resource exactly, otherwise GetManifestResourceStream
      // returns null and the StreamReader constructor throws; loading into XmlDocument makes
      // malformed XML fail here.
      System.IO.StreamReader reader = new System.IO.StreamReader(assembly.GetManifestResourceStream("Ribbon.xml"));
      xmlDoc.LoadXml(reader.ReadToEnd());
      reader.Close();
      return xmlDoc.InnerXml;
    }

    public virtual void Initialize()
    {
      InitializeDalnobexMesh();
    }

    private void ConnectFempro(AlgFrameLib.Application oFempro)
    {
      // The events interface GUID selects which outgoing interface of the COM object this instance
      // subscribes to.
      System.Runtime.InteropServices.ComTypes.IConnectionPointContainer container = oFempro as System.Runtime.InteropServices.ComTypes.IConnectionPointContainer;
      System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
      Guid eventsGuid = typeof(AlgFrameLib._IApplicationEvents).GUID;
      container.FindConnectionPoint(ref eventsGuid, out connectionPoint);
      connectionPoint.Advise(this, out m_nFemproCookie);
      // Stored only after Advise succeeds, so a failed Advise leaves nothing for DisconnectFempro
      // to unadvise.
      m_oFempro = oFempro;
    }

    private void DisconnectFempro()
    {
      if (m_oFempro != null)
      {
        // Any exception while unadvising is discarded, so the reference below is still cleared and
        // repeated calls become no-ops.
        try
        {
          System.Runtime.InteropServices.ComTypes.IConnectionPointContainer container = m_oFempro as System.Runtime.InteropServices.ComTypes.IConnectionPointContainer;
          System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
          Guid eventsGuid = typeof(AlgFrameLib._IApplicationEvents).GUID;
          container.FindConnectionPoint(ref eventsGuid, out connectionPoint);
          connectionPoint.Unadvise(m_nFemproCookie);
        }
        catch (Exception)
        {
        }
        m_oFempro = null;
      }
    }

    public virtual void DataAvailable(object Info, bool Available)
    {
    }

    public virtual void CreatingNewModel(ref bool Cancel)
    {
      // Model-changing notifications drop the subscription and leave Cancel false so the host
      // operation proceeds; SavingModel and ExportingModel keep the subscription.
      DisconnectFempro();
      Cancel = false;
    }

    public virtual void CreatedNewModel()
    {
    }

    public virtual void OpeningModel(string FileName, string Opener, ref bool Cancel)
    {
      DisconnectFempro();
      Cancel = false;
    }

    public virtual void OpenedModel(string FileName, string Opener)
    {
    }

    public virtual void MergingModel(string FileName, string Merger, ref bool Cancel)
    {
      DisconnectFempro();
      Cancel = false;
    }

    public virtual void MergedModel(string FileName, string Merger)
    {
    }

    public virtual void QueryExit(ref bool Cancel)
    {
      DisconnectFempro();
      Cancel = false;
    }

    public virtual void SavingModel(string FileName, string Saver, ref bool Cancel)
    {
      Cancel = false;
    }

    public virtual void SavedModel(string FileName, string Saver)
    {
    }

    public virtual void ClosingModel(ref bool Cancel)
    {
      DisconnectFempro();
      Cancel = false;
    }

    public virtual void ClosedModel()
    {
    }

    public virtual void Startup()
    {
    }

    public virtual void Shutdown()
    {
    }

    public virtual void ExportingModel(string FileName, string Exporter, ref bool Cancel)
    {
      Cancel = false;
    }

    public virtual void ExportedModel(string FileName, string Exporter)
    {
    }

    public void DalnobexMesh_Updating(object sender, EventArgs e)
    {
      Command command = sender as Command;
      // Enabling only with an active window protects the interactive branch of
      // DalnobexMesh_Executing, which dereferences Window.ActiveWindow.
      if (Window.ActiveWindow != null)
        command.IsEnabled = true;
      else
        command.IsEnabled = false;
    }

    public void DalnobexMesh_Executing(object sender, CommandExecutingEventArgs e)
    {
      string[] sArgs;
      Command command = sender as Command;
      // A non-null string array in Tag selects batch mode; index 1 holds the file path and index 2
      // the secondary flag, index 0 is not read.
      sArgs = (string[])command.Tag;
      bool bBatch = false;
      if (sArgs != null)
        bBatch = true;
      if (!bBatch)
      {
        string sFullName = Window.ActiveWindow.Document.Path;
        // An empty Path means the document has never been saved, so the import is refused with a
        // message.
        if (sFullName.Length > 0)
        {
          bool bSecondary = false;
          DalnobexMesh_Importing(Window.ActiveWindow, sFullName, bSecondary);
        }
        else
          System.Windows.Forms.MessageBox.Show("Please save the model first!");
      }
      else
      {
        string sFullName = sArgs[1];
        string sSecondary;
        sSecondary = sArgs[2];
        bool bSecondary = false;
        // Only the exact, case-sensitive text "true" sets the flag; "True" or "1" leave it false.
        if (sSecondary.Equals("true"))
          bSecondary = true;
        var windows = Document.Open(sFullName, false);
        Window window = null;
        // The first window returned by Document.Open is used; if none was returned, window stays
        // null and is passed on as null.
        if (windows.Count > 0)
        {
          var enm = windows.GetEnumerator();
          enm.MoveNext();
          window = enm.Current;
        }
        DalnobexMesh_Importing(window, sFullName, bSecondary);
        // A batch run executes Exit so the host closes after a single import.
        Command.Execute("Exit");
      }
    }
    /// <summary>
    /// Record for one part that owns design bodies: the part, its path-like ID and the inverse of
    /// its transform to master.
    /// </summary>
    class PartAndCompID
    {
      public IPart m_Part;
      public string m_sComponentID;
      public Matrix m_Transform;
    }
    /// <summary>
    /// Fills a 4x4 matrix by columns: columns 0 to 2 are the transformed X, Y and Z directions,
    /// column 3 the transformed origin, and the bottom row is 0 0 0 1. Example: a pure translation
    /// by (5,0,0) gives an identity 3x3 block and column 3 equal to (5,0,0,1).
    /// </summary>
    private static unsafe void ConvertMatrix(Matrix matrix, IntPtr* iMatrix)
    {
      Direction DirX = matrix * Direction.DirX;
      Direction DirY = matrix * Direction.DirY;
      Direction DirZ = matrix * Direction.DirZ;
      Point origin = matrix * Point.Origin;

      NurbsLib2.SetMatrixElement(iMatrix, 0, 0, DirX[0]);
      NurbsLib2.SetMatrixElement(iMatrix, 1, 0, DirX[1]);
      NurbsLib2.SetMatrixElement(iMatrix, 2, 0, DirX[2]);
      NurbsLib2.SetMatrixElement(iMatrix, 0, 1, DirY[0]);
      NurbsLib2.SetMatrixElement(iMatrix, 1, 1, DirY[1]);
      NurbsLib2.SetMatrixElement(iMatrix, 2, 1, DirY[2]);
      NurbsLib2.SetMatrixElement(iMatrix, 0, 2, DirZ[0]);
      NurbsLib2.SetMatrixElement(iMatrix, 1, 2, DirZ[1]);
      NurbsLib2.SetMatrixElement(iMatrix, 2, 2, DirZ[2]);
      NurbsLib2.SetMatrixElement(iMatrix, 0, 3, origin[0]);
      NurbsLib2.SetMatrixElement(iMatrix, 1, 3, origin[1]);
      NurbsLib2.SetMatrixElement(iMatrix, 2, 3, origin[2]);
      NurbsLib2.SetMatrixElement(iMatrix, 3, 0, 0.0);
      NurbsLib2.SetMatrixElement(iMatrix, 3, 1, 0.0);
      NurbsLib2.SetMatrixElement(iMatrix, 3, 2, 0.0);
      NurbsLib2.SetMatrixElement(iMatrix, 3, 3, 1.0);
    }


    /// <summary>
    /// Depth-first walk: a part is recorded only if it has design bodies, but its components are
    /// descended in every case. The ID grows by appending each component moniker, so one part
    /// reached through two components gives two entries with different IDs.
    /// </summary>
    private static void GatherParts(IPart part, System.Collections.Generic.ICollection<PartAndCompID> allParts, Matrix matrix, string sCompIDPrefix)
    {
      PartAndCompID idAndTransform = null;

      if (part.DesignBodies.Count > 0)
      {
        idAndTransform = new PartAndCompID();
        idAndTransform.m_Part = part;

        Moniker<IPart> iPartMoniker = part.Moniker; // Collect tag information
        idAndTransform.m_sComponentID = sCompIDPrefix + iPartMoniker.ToString();

        idAndTransform.m_Transform = part.TransformToMaster.Inverse;
        allParts.Add(idAndTransform);
      }
      using (var enumerator = part.Components.GetEnumerator())
        while (enumerator.MoveNext())
        {
          IComponent iComponent = enumerator.Current;
          Moniker<IComponent> iCompMoniker = iComponent.Moniker; // Collect tag information
          GatherParts(iComponent.Content, allParts, matrix, sCompIDPrefix + iCompMoniker);
        }
    }

    unsafe private bool T_ProcessBody(
  int part_no,
  string sCompIDPrefix,
  IntPtr* iNurbLib,
  IntPtr* iBuilder,
        DesignBody slBody
)
    {
      // The tolerance is set on the builder before BeginBody so it applies to every face of this
      // body.
      double tolerance = 1.0E-08;
      NurbsLib2.SetTolerance(iBuilder, tolerance);


      int nFaces = 0;
      NurbsLib2.BeginBody(iBuilder);

      foreach (DesignFace face in slBody.Faces)
      {
        // Faces are numbered from 1 in enumeration order and that number is passed to
        // T_ProcessFace.
        nFaces++;
        if (!T_ProcessFace(iNurbLib, part_no, sCompIDPrefix, nFaces, iBuilder, face))
          return false; // This is a failure
      }
      NurbsLib2.EndFaces(iBuilder, 0); //after face
      NurbsLib2.EndBody(iBuilder);
      return true; // This is a success
    }

    unsafe private void T_ProcessLoop(
      IntPtr* iNurbLib,
      IntPtr* iBuilder,
      Loop slLoop
    )
    {
      var fins = slLoop.Fins;
      // A loop without fins produces no BeginLoop/EndLoop pair at all.
      if (fins.Count == 0)
        return;
      NurbsLib2.BeginLoop(iBuilder);

      int nCoEdge = 0;
      foreach (Fin fin in fins)
      {
        // Co-edges are numbered from 1 within their loop.
        nCoEdge++;
        T_ProcessCoEdge(nCoEdge, iNurbLib, iBuilder, fin);
      }
      NurbsLib2.EndLoop(iBuilder, 0);
    }

    protected virtual void Dispose(bool disposing)
    {
      // The COM subscription is released only on an explicit Dispose; the disposing false path
      // does nothing.
      if (disposing)
        ReleaseFempro();
    }

    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed because cleanup has already run.
      GC.SuppressFinalize(this);
    }
  }
}
