// Replacement of the NurbsLib COM server, which can't be had here. Its objects live in unmanaged
// memory and start with an IUnknown header, as COM objects do; the builder records bodies, faces,
// loops and coedges into the library's model, and Save writes that model as plain text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// Unlike a COM IUnknown, which begins with a vtable pointer and offers QueryInterface, this header
/// holds only a reference count and a GC handle to the managed state, so none of these objects can
/// be queried for another interface.
/// </summary>
public unsafe struct IUnknown
{
    private int m_nRefs;
    private IntPtr m_hState;

    public uint AddRef()
    {
        return (uint)++m_nRefs;
    }

    public uint Release()
    {
        int nRefs = --m_nRefs;
        if (nRefs == 0)
        {
            GCHandle.FromIntPtr(m_hState).Free();
            fixed (IUnknown* pThis = &this)
                Marshal.FreeHGlobal((IntPtr)pThis);
        }
        return (uint)nRefs;
    }

    internal object State
    {
        get { return GCHandle.FromIntPtr(m_hState).Target; }
    }

    internal static IUnknown* Create(object state)
    {
        IUnknown* pObject = (IUnknown*)Marshal.AllocHGlobal(sizeof(IUnknown));
        pObject->m_nRefs = 1;
        pObject->m_hState = GCHandle.ToIntPtr(GCHandle.Alloc(state));
        return pObject;
    }
}

namespace NurbsLib
{
    public class NurbLibrary
    {
        internal readonly List<string> m_Model = new List<string>();

        // What CoCreateInstance does for the library's class.
        public static unsafe int CreateInstance(INurbLibrary4** ppLibrary)
        {
            *ppLibrary = (INurbLibrary4*)IUnknown.Create(new NurbLibrary());
            // Always reports S_OK, whereas CoCreateInstance can fail.
            return 0;
        }

        internal static string Format(IEnumerable<double> values)
        {
            return string.Join(" ", values.Select(value => value.ToString("R", CultureInfo.InvariantCulture)));
        }
    }

    public unsafe struct INurbLibrary4
    {
        private IUnknown m_Header;

        private NurbLibrary Library
        {
            get { return (NurbLibrary)m_Header.State; }
        }

        public int CreateBuilder(ITSLibBuilder3** ppBuilder)
        {
            *ppBuilder = (ITSLibBuilder3*)IUnknown.Create(new Builder(Library));
            return 0;
        }

        public IMatrix* CreateMatrix()
        {
            double[,] matrix = new double[4, 4];
            for (int i = 0; i < 4; i++)
                matrix[i, i] = 1.0;
            return (IMatrix*)IUnknown.Create(matrix);
        }

        public IControlPoints* CreateControlPoints(int nPoints)
        {
            return (IControlPoints*)IUnknown.Create(new double[nPoints, 4]);
        }

        public IVector* CreateVector(int nElements)
        {
            return (IVector*)IUnknown.Create(new double[nElements]);
        }

        public int Save(string sFileName)
        {
            File.WriteAllLines(sFileName, Library.m_Model);
            return 0;
        }
    }

    internal class Builder
    {
        internal readonly NurbLibrary m_Library;
        internal double m_dTolerance;
        internal int m_nColor;
        internal double[,] m_Transform = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
        internal List<string> m_Body = new List<string>();
        internal List<string> m_Face = new List<string>();

        internal Builder(NurbLibrary library)
        {
            m_Library = library;
        }

        internal string Points(double[,] points)
        {
            List<double> values = new List<double>();
            for (int i = 0; i < points.GetLength(0); i++)
            {
                for (int row = 0; row < 3; row++)
                    values.Add(m_Transform[row, 0] * points[i, 0] + m_Transform[row, 1] * points[i, 1] + m_Transform[row, 2] * points[i, 2] + m_Transform[row, 3]);
                values.Add(points[i, 3]);
            }
            return "points " + NurbLibrary.Format(values);
        }
    }

    public unsafe struct ITSLibBuilder3
    {
        private IUnknown m_Header;

        private Builder Builder
        {
            get { return (Builder)m_Header.State; }
        }

        public void SetTolerance(double dTolerance)
        {
            Builder.m_dTolerance = dTolerance;
        }

        public void SetTransform(IMatrix* pMatrix)
        {
            Builder.m_Transform = (double[,])pMatrix->Elements.Clone();
        }

        public void SetColor(int nArgb)
        {
            Builder.m_nColor = nArgb;
        }

        public void BeginBody()
        {
            Builder.m_Body = new List<string> { string.Format(CultureInfo.InvariantCulture, "body {0:R} {1:X8}", Builder.m_dTolerance, Builder.m_nColor) };
        }

        public int BeginFace(int nPart, string sComponentID, int nFace, int nDegreeU, int nDegreeV, IVector* pKnotsU, IVector* pKnotsV, IControlPoints* pPoints, bool bReversed)
        {
            double[] knotsU = pKnotsU->Elements;
            double[] knotsV = pKnotsV->Elements;
            double[,] points = pPoints->Elements;
            int nU = knotsU.Length - nDegreeU - 1;
            int nV = knotsV.Length - nDegreeV - 1;
            if (nU < 1 || nV < 1 || nU * nV != points.GetLength(0))
                return -2147024809; // E_INVALIDARG
            Builder.m_Face = new List<string>
            {
                string.Format(CultureInfo.InvariantCulture, "face {0} {1} {2} {3} {4} {5} {6} {7}", nPart, sComponentID, nFace, nDegreeU, nDegreeV, nU, nV, bReversed),
                "knots " + NurbLibrary.Format(knotsU),
                "knots " + NurbLibrary.Format(knotsV),
                Builder.Points(points)
            };
            return 0;
        }

        public void EndFace()
        {
            Builder.m_Body.AddRange(Builder.m_Face);
            Builder.m_Face = new List<string>();
        }

        public void BeginLoop()
        {
            Builder.m_Face.Add("loop");
        }

        public void AddCoEdge(int nDegree, IVector* pKnots, IControlPoints* pPoints, bool bReversed)
        {
            Builder.m_Face.Add(string.Format(CultureInfo.InvariantCulture, "coedge {0} {1} {2}", nDegree, pPoints->Elements.GetLength(0), bReversed));
            Builder.m_Face.Add("knots " + NurbLibrary.Format(pKnots->Elements));
            Builder.m_Face.Add(Builder.Points(pPoints->Elements));
        }

        public void EndLoop(int n)
        {
            Builder.m_Face.Add("endloop " + n);
        }

        public void EndFaces(int n)
        {
            Builder.m_Body.Add("endfaces " + n);
        }

        public void EndBody()
        {
            Builder.m_Library.m_Model.AddRange(Builder.m_Body);
            Builder.m_Body = new List<string>();
        }
    }

    public unsafe struct IMatrix
    {
        private IUnknown m_Header;

        internal double[,] Elements
        {
            get { return (double[,])m_Header.State; }
        }

        public void SetElement(int nRow, int nColumn, double dValue)
        {
            Elements[nRow, nColumn] = dValue;
        }
    }

    public unsafe struct IControlPoints
    {
        private IUnknown m_Header;

        internal double[,] Elements
        {
            get { return (double[,])m_Header.State; }
        }

        public void SetPoint(int i, double x, double y, double z, double w)
        {
            Elements[i, 0] = x;
            Elements[i, 1] = y;
            Elements[i, 2] = z;
            Elements[i, 3] = w;
        }
    }

    public unsafe struct IVector
    {
        private IUnknown m_Header;

        internal double[] Elements
        {
            get { return (double[])m_Header.State; }
        }

        public void SetElement(int i, double dValue)
        {
            Elements[i] = dValue;
        }
    }

    public struct IBody
    {
        private IUnknown m_Header;
    }

    public struct IProperties
    {
        private IUnknown m_Header;
    }

    public struct INurbDump
    {
        private IUnknown m_Header;
    }
}
