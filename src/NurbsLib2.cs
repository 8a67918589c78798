/*
 * Bridges a SpaceClaim add-in to the NurbsLib library. Callers keep the addresses of smart
 * pointers as IntPtr*, and each method casts an address to its typed pointer and reaches the raw
 * interface through Module1. A session creates the library and then a builder, and may set a
 * transform matrix, tolerance and colour. It then streams a body as Begin/End pairs of faces and
 * loops with coedges, and ends with Save and Release. Knot vectors and control points are built as
 * temporaries for each face or coedge and destroyed right after the builder call.
 */
using System;
using System.Linq;
using SpaceClaim.Api.V5;
using SpaceClaim.Api.V5.Geometry;

// LanvaNo's managed class for the add-in: each IntPtr* is the address of a NurbsLib smart pointer,
// handled through Module1's helpers.
public static unsafe class NurbsLib2
{
    /// <summary>
    /// Looks up the raw interface again on every call instead of caching it, so each wrapper uses
    /// whatever object the smart pointer holds at that moment.
    /// </summary>
    private static global::NurbsLib.INurbLibrary4* Library(IntPtr* iNurbLib)
    {
        return Module1.GetNurbLibraryRaw((global::INurbLibrary4Ptr*)iNurbLib);
    }

    private static global::NurbsLib.ITSLibBuilder3* Builder(IntPtr* iBuilder)
    {
        return Module1.GetBuilderRaw((global::ITSLibBuilder3Ptr*)iBuilder);
    }

    /// <summary>
    /// Creates a library vector of the array's length and fills it index by index; an empty array
    /// gives a zero-length vector and no SetElement calls. The caller owns the smart pointer at
    /// pVector and must destroy it, as BeginFace and AddCoEdge do.
    /// </summary>
    private static void Knots(global::NurbsLib.INurbLibrary4* pLibrary, double[] knots, global::IVectorPtr* pVector)
    {
        Module1.InitVectorPtr(pVector, pLibrary->CreateVector(knots.Length), false);
        for (int i = 0; i < knots.Length; i++)
            Module1.GetVectorInterface(pVector)->SetElement(i, knots[i]);
    }

    /// <summary>
    /// Fills one library slot per point, in array order, with the x, y and z of Position followed
    /// by Weight, so slot i mirrors points[i].
    /// </summary>
    private static void Points(global::NurbsLib.INurbLibrary4* pLibrary, ControlPoint[] points, global::IControlPointsPtr* pPoints)
    {
        Module1.InitControlPointsPtr(pPoints, pLibrary->CreateControlPoints(points.Length), false);
        for (int i = 0; i < points.Length; i++)
            Module1.GetControlPointsInterface(pPoints)->SetPoint(i, points[i].Position[0], points[i].Position[1], points[i].Position[2], points[i].Weight);
    }

    public static void CreateNurbLibrary(IntPtr* iNurbLib)
    {
        global::NurbsLib.NurbLibrary.CreateInstance(Module1.ResetNurbLibraryPtr((global::INurbLibrary4Ptr*)iNurbLib));
    }

    public static void CreateBuilder(IntPtr* iNurbLib, IntPtr* iBuilder)
    {
        Library(iNurbLib)->CreateBuilder(Module1.ResetBuilderPtr((global::ITSLibBuilder3Ptr*)iBuilder));
    }

    public static void CreateMatrix(IntPtr* iNurbLib, IntPtr* iMatrix)
    {
        Module1.InitMatrixPtr((global::IMatrixPtr*)iMatrix, Library(iNurbLib)->CreateMatrix(), false);
    }

    public static void SetMatrixElement(IntPtr* iMatrix, int nRow, int nColumn, double dValue)
    {
        Module1.GetMatrixInterface((global::IMatrixPtr*)iMatrix)->SetElement(nRow, nColumn, dValue);
    }

    public static void SetTransform(IntPtr* iBuilder, IntPtr* iMatrix)
    {
        Builder(iBuilder)->SetTransform(Module1.GetMatrixInterface((global::IMatrixPtr*)iMatrix));
    }

    public static void SetTolerance(IntPtr* iBuilder, double dTolerance)
    {
        Builder(iBuilder)->SetTolerance(dTolerance);
    }

    /// <summary>
    /// Module1 picks the body's colour in the given appearance context; it reaches the builder as a
    /// packed ARGB integer.
    /// </summary>
    public static void SetBodyColor(IntPtr* iBuilder, DesignBody desBody, IAppearanceContext context)
    {
        Builder(iBuilder)->SetColor(Module1.GetBodyColor(desBody, context).ToArgb());
    }

    public static void BeginBody(IntPtr* iBuilder)
    {
        Builder(iBuilder)->BeginBody();
    }

    /// <summary>
    /// Returns true when the builder's HRESULT is zero or positive, the COM success range: 0 gives
    /// true, and any negative error code gives false.
    /// </summary>
    public static bool BeginFace(IntPtr* iNurbLib, IntPtr* iBuilder, int part_no, string sComponentID, int nFace, NurbsSurface surface, bool bReversed)
    {
        global::IVectorPtr knotsU, knotsV;
        global::IControlPointsPtr points;
        Knots(Library(iNurbLib), surface.KnotsU, &knotsU);
        Knots(Library(iNurbLib), surface.KnotsV, &knotsV);
        // Cast enumerates the surface's control points into one flat array, which is the form the
        // control-point set takes.
        Points(Library(iNurbLib), surface.ControlPoints.Cast<ControlPoint>().ToArray(), &points);
        int hr = Builder(iBuilder)->BeginFace(part_no, sComponentID, nFace, surface.DegreeU, surface.DegreeV,
            Module1.GetVectorInterface(&knotsU), Module1.GetVectorInterface(&knotsV), Module1.GetControlPointsInterface(&points), bReversed);
        // The temporaries are destroyed in reverse order of creation whether BeginFace succeeded
        // or not, so none of them outlives this call.
        Module1.DestroyControlPointsPtr(&points);
        Module1.DestroyVectorPtr(&knotsV);
        Module1.DestroyVectorPtr(&knotsU);
        return hr >= 0;
    }

    public static void EndFace(IntPtr* iBuilder)
    {
        Builder(iBuilder)->EndFace();
    }

    public static void BeginLoop(IntPtr* iBuilder)
    {
        Builder(iBuilder)->BeginLoop();
    }

    public static void AddCoEdge(IntPtr* iNurbLib, IntPtr* iBuilder, NurbsCurve curve, bool bReversed)
    {
        global::IVectorPtr knots;
        global::IControlPointsPtr points;
        Knots(Library(iNurbLib), curve.Knots, &knots);
        Points(Library(iNurbLib), curve.ControlPoints, &points);
        Builder(iBuilder)->AddCoEdge(curve.Degree, Module1.GetVectorInterface(&knots), Module1.GetControlPointsInterface(&points), bReversed);
        Module1.DestroyControlPointsPtr(&points);
        Module1.DestroyVectorPtr(&knots);
    }

    public static void EndLoop(IntPtr* iBuilder, int n)
    {
        Builder(iBuilder)->EndLoop(n);
    }

    public static void EndFaces(IntPtr* iBuilder, int n)
    {
        Builder(iBuilder)->EndFaces(n);
    }

    public static void EndBody(IntPtr* iBuilder)
    {
        Builder(iBuilder)->EndBody();
    }

    public static void Save(IntPtr* iNurbLib, string sFileName)
    {
        Library(iNurbLib)->Save(sFileName);
    }

    /// <summary>
    /// Takes any of the addresses handed out above and treats it as an IUnknown smart pointer,
    /// whatever interface it holds.
    /// </summary>
    public static void Release(IntPtr* iUnknown)
    {
        Module1.ResetUnknownPtr((global::IUnknownPtr*)iUnknown);
    }
}
