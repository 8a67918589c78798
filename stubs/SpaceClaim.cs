// Stand-in for SpaceClaim, the CAD host program, which is not rebuilt here: only the members that the
// add-in, LanvaNo, the example and the tests call. Document.Open reads the stand-in's own plain model
// file (see README); its geometry is NURBS throughout.
using System;
using System.Collections.Generic;
using Color = System.Drawing.Color;
using System.Globalization;
using System.IO;
using System.Linq;
using SpaceClaim.Api.V5.Geometry;
using SpaceClaim.Api.V5.Modeler;

namespace SpaceClaim.Api.V5.Extensibility
{
    public class AddInBase
    {
    }

    public interface IExtensibility
    {
        bool Connect();
        void Disconnect();
    }

    public interface IRibbonExtensibility
    {
        string GetCustomUI();
    }

    public interface ICommandExtensibility
    {
        void Initialize();
    }
}

namespace SpaceClaim.Api.V5
{
    public interface IAppearanceContext
    {
    }

    public class Window : IAppearanceContext
    {
        private Window(Document document)
        {
            Document = document;
        }

        public static Window ActiveWindow { get; private set; }

        public Document Document { get; }

        internal static Window Open(Document document)
        {
            ActiveWindow = new Window(document);
            return ActiveWindow;
        }

        internal static void CloseAll()
        {
            ActiveWindow = null;
        }
    }

    public class Document
    {
        internal Document(string sPath, IPart mainPart)
        {
            Path = sPath;
            MainPart = mainPart;
        }

        public string Path { get; }

        public IPart MainPart { get; }

        public static Document Create()
        {
            Document document = new Document("", new Part("Design1"));
            Window.Open(document);
            return document;
        }

        public static ICollection<Window> Open(string sPath, bool bImport)
        {
            Document document = new Document(System.IO.Path.GetFullPath(sPath), ModelFile.Read(sPath));
            return new List<Window> { Window.Open(document) };
        }
    }

    public class CommandExecutingEventArgs : EventArgs
    {
    }

    public class Command
    {
        private static readonly Dictionary<string, Command> s_Commands = new Dictionary<string, Command>();

        public event EventHandler<CommandExecutingEventArgs> Executing;

        public event EventHandler Updating;

        public bool IsEnabled { get; set; } = true;

        public object Tag { get; set; }

        public static Command Create(string sName)
        {
            Command command = new Command();
            s_Commands[sName] = command;
            return command;
        }

        public static void Execute(string sName)
        {
            if (sName == "Exit")
            {
                Window.CloseAll();
                return;
            }
            Command command = s_Commands[sName];
            command.Updating?.Invoke(command, EventArgs.Empty);
            if (command.IsEnabled)
                command.Executing?.Invoke(command, new CommandExecutingEventArgs());
        }
    }

    public class Moniker<T>
    {
        private readonly string m_sName;

        internal Moniker(string sName)
        {
            m_sName = sName;
        }

        public override string ToString()
        {
            return "[" + m_sName + "]";
        }
    }

    public interface IPart
    {
        ICollection<DesignBody> DesignBodies { get; }
        ICollection<IComponent> Components { get; }
        Moniker<IPart> Moniker { get; }
        Matrix TransformToMaster { get; }
    }

    public interface IComponent
    {
        Moniker<IComponent> Moniker { get; }
        IPart Content { get; }
    }

    // A master part, or (with a placement) its occurrence reached through components.
    internal class Part : IPart
    {
        internal readonly string m_sName;
        internal readonly List<DesignBody> m_DesignBodies;
        internal readonly List<Component> m_Components;
        private readonly Matrix m_Placement;

        internal Part(string sName)
        {
            m_sName = sName;
            m_DesignBodies = new List<DesignBody>();
            m_Components = new List<Component>();
            m_Placement = Matrix.Identity;
        }

        internal Part(Part master, Matrix placement)
        {
            m_sName = master.m_sName;
            m_DesignBodies = master.m_DesignBodies;
            m_Components = master.m_Components;
            m_Placement = placement;
        }

        public ICollection<DesignBody> DesignBodies => m_DesignBodies;

        public ICollection<IComponent> Components =>
            m_Components.Select(c => (IComponent)new Component(c.m_sName, c.m_Template, m_Placement * c.m_Placement)).ToList();

        public Moniker<IPart> Moniker => new Moniker<IPart>(m_sName);

        public Matrix TransformToMaster => m_Placement.Inverse;
    }

    internal class Component : IComponent
    {
        internal readonly string m_sName;
        internal Part m_Template;
        internal readonly Matrix m_Placement;

        internal Component(string sName, Part template, Matrix placement)
        {
            m_sName = sName;
            m_Template = template;
            m_Placement = placement;
        }

        public Moniker<IComponent> Moniker => new Moniker<IComponent>(m_sName);

        public IPart Content => new Part(m_Template, m_Placement);
    }

    public class Layer
    {
        private readonly Color m_Color;

        internal Layer(Color color)
        {
            m_Color = color;
        }

        public Color GetColor(IAppearanceContext context)
        {
            return m_Color;
        }
    }

    public class DesignBody
    {
        internal static readonly Layer s_DefaultLayer = new Layer(Color.FromArgb(143, 175, 143));
        private readonly Color? m_Color;

        internal DesignBody(Color? color)
        {
            m_Color = color;
        }

        public ICollection<DesignFace> Faces { get; } = new List<DesignFace>();

        /// <summary>
        /// Every body here reports one shared default layer, whereas in SpaceClaim a body's Layer
        /// is the layer it sits on, so bodies can differ.
        /// </summary>
        public Layer Layer => s_DefaultLayer;

        public Color? GetColor(IAppearanceContext context)
        {
            return m_Color;
        }
    }

    public class DesignFace
    {
        internal DesignFace(Face shape)
        {
            Shape = shape;
        }

        public Face Shape { get; }
    }

    // Reads the stand-in's model file: part, component, body, face, loop and fin lines.
    internal static class ModelFile
    {
        internal static Part Read(string sPath)
        {
            Dictionary<string, Part> parts = new Dictionary<string, Part>();
            Part mainPart = null, part = null;
            DesignBody body = null;
            Face face = null;
            Loop loop = null;
            foreach (string sLine in File.ReadAllLines(sPath))
            {
                string[] words = sLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                double[] numbers = words.Skip(1).Select(Number).ToArray();
                switch (words[0])
                {
                    case "part":
                        part = new Part(words[1]);
                        parts[words[1]] = part;
                        mainPart = mainPart ?? part;
                        break;
                    case "component":
                        part.m_Components.Add(new Component(words[1], new Part(words[2]), new Matrix(numbers.Skip(2).ToArray())));
                        break;
                    case "body":
                        body = new DesignBody(numbers.Length == 3 ? Color.FromArgb((int)numbers[0], (int)numbers[1], (int)numbers[2]) : (Color?)null);
                        part.m_DesignBodies.Add(body);
                        break;
                    case "face":
                        int nU = (int)numbers[3], nV = (int)numbers[4], nKnotsU = nU + (int)numbers[1] + 1;
                        double[] knots = numbers.Skip(5).Take(numbers.Length - 5 - 4 * nU * nV).ToArray();
                        ControlPoint[] points = Points(numbers, nU * nV);
                        ControlPoint[,] grid = new ControlPoint[nU, nV];
                        for (int i = 0; i < nU * nV; i++)
                            grid[i / nV, i % nV] = points[i];
                        face = new Face(new NurbsSurface((int)numbers[1], (int)numbers[2], knots.Take(nKnotsU).ToArray(), knots.Skip(nKnotsU).ToArray(), grid), numbers[0] != 0);
                        body.Faces.Add(new DesignFace(face));
                        break;
                    case "loop":
                        loop = new Loop();
                        face.Loops.Add(loop);
                        break;
                    case "fin":
                        int n = (int)numbers[2];
                        NurbsCurve curve = new NurbsCurve((int)numbers[1], numbers.Skip(3).Take(numbers.Length - 3 - 4 * n).ToArray(), Points(numbers, n));
                        loop.Fins.Add(new Fin(curve, numbers[0] != 0));
                        break;
                }
            }
            foreach (Component component in parts.Values.SelectMany(p => p.m_Components))
                component.m_Template = parts[component.m_Template.m_sName];
            return mainPart;
        }

        private static double Number(string sWord)
        {
            double dValue;
            double.TryParse(sWord, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
            return dValue;
        }

        // The last 4 * n numbers of a line: x y z w of each control point.
        private static ControlPoint[] Points(double[] numbers, int n)
        {
            int nFirst = numbers.Length - 4 * n;
            return Enumerable.Range(0, n)
                .Select(i => new ControlPoint(Point.Create(numbers[nFirst + 4 * i], numbers[nFirst + 4 * i + 1], numbers[nFirst + 4 * i + 2]), numbers[nFirst + 4 * i + 3]))
                .ToArray();
        }
    }
}

namespace SpaceClaim.Api.V5.Modeler
{
    public class Face
    {
        internal Face(NurbsSurface geometry, bool bReversed)
        {
            Geometry = geometry;
            IsReversed = bReversed;
        }

        public Surface Geometry { get; }

        public bool IsReversed { get; }

        public ICollection<Loop> Loops { get; } = new List<Loop>();
    }

    public class Loop
    {
        public ICollection<Fin> Fins { get; } = new List<Fin>();
    }

    public class Fin
    {
        internal Fin(NurbsCurve geometry, bool bReversed)
        {
            Geometry = geometry;
            IsReversed = bReversed;
        }

        public Curve Geometry { get; }

        public bool IsReversed { get; }
    }
}

namespace SpaceClaim.Api.V5.Geometry
{
    public class Direction
    {
        internal readonly double[] m_Values;

        internal Direction(double x, double y, double z)
        {
            m_Values = new[] { x, y, z };
        }

        public static Direction DirX => new Direction(1, 0, 0);

        public static Direction DirY => new Direction(0, 1, 0);

        public static Direction DirZ => new Direction(0, 0, 1);

        public double this[int i] => m_Values[i];
    }

    public class Point
    {
        internal readonly double[] m_Values;

        private Point(double x, double y, double z)
        {
            m_Values = new[] { x, y, z };
        }

        public static Point Origin => new Point(0, 0, 0);

        public static Point Create(double x, double y, double z)
        {
            return new Point(x, y, z);
        }

        public double this[int i] => m_Values[i];
    }

    // An affine placement: three rows of a 3x3 rotation and a translation.
    public class Matrix
    {
        private readonly double[,] m_Rows = new double[3, 4];

        internal Matrix(double[] rows)
        {
            for (int i = 0; i < 12; i++)
                m_Rows[i / 4, i % 4] = rows[i];
        }

        public static Matrix Identity => new Matrix(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 });

        public Matrix Inverse
        {
            get
            {
                double[,] a = m_Rows;
                double det = a[0, 0] * (a[1, 1] * a[2, 2] - a[1, 2] * a[2, 1]) - a[0, 1] * (a[1, 0] * a[2, 2] - a[1, 2] * a[2, 0]) + a[0, 2] * (a[1, 0] * a[2, 1] - a[1, 1] * a[2, 0]);
                double[] rows = new double[12];
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++) // cofactor of a[j, i] over the determinant
                        rows[4 * i + j] = (a[(j + 1) % 3, (i + 1) % 3] * a[(j + 2) % 3, (i + 2) % 3] - a[(j + 1) % 3, (i + 2) % 3] * a[(j + 2) % 3, (i + 1) % 3]) / det;
                for (int i = 0; i < 3; i++)
                    rows[4 * i + 3] = -(rows[4 * i] * a[0, 3] + rows[4 * i + 1] * a[1, 3] + rows[4 * i + 2] * a[2, 3]);
                return new Matrix(rows);
            }
        }

        private double[] Apply(double[] v, double w)
        {
            return Enumerable.Range(0, 3).Select(i => m_Rows[i, 0] * v[0] + m_Rows[i, 1] * v[1] + m_Rows[i, 2] * v[2] + m_Rows[i, 3] * w).ToArray();
        }

        public static Direction operator *(Matrix matrix, Direction direction)
        {
            double[] v = matrix.Apply(direction.m_Values, 0);
            return new Direction(v[0], v[1], v[2]);
        }

        public static Point operator *(Matrix matrix, Point point)
        {
            double[] v = matrix.Apply(point.m_Values, 1);
            return Point.Create(v[0], v[1], v[2]);
        }

        public static Matrix operator *(Matrix left, Matrix right)
        {
            double[] rows = new double[12];
            for (int j = 0; j < 4; j++)
            {
                double[] column = left.Apply(new[] { right.m_Rows[0, j], right.m_Rows[1, j], right.m_Rows[2, j] }, j == 3 ? 1 : 0);
                for (int i = 0; i < 3; i++)
                    rows[4 * i + j] = column[i];
            }
            return new Matrix(rows);
        }
    }

    public class ControlPoint
    {
        internal ControlPoint(Point position, double dWeight)
        {
            Position = position;
            Weight = dWeight;
        }

        public Point Position { get; }

        public double Weight { get; }
    }

    public abstract class Surface
    {
    }

    public class NurbsSurface : Surface
    {
        internal NurbsSurface(int nDegreeU, int nDegreeV, double[] knotsU, double[] knotsV, ControlPoint[,] controlPoints)
        {
            DegreeU = nDegreeU;
            DegreeV = nDegreeV;
            KnotsU = knotsU;
            KnotsV = knotsV;
            ControlPoints = controlPoints;
        }

        public int DegreeU { get; }

        public int DegreeV { get; }

        public double[] KnotsU { get; }

        public double[] KnotsV { get; }

        public ControlPoint[,] ControlPoints { get; }
    }

    public abstract class Curve
    {
    }

    public class NurbsCurve : Curve
    {
        internal NurbsCurve(int nDegree, double[] knots, ControlPoint[] controlPoints)
        {
            Degree = nDegree;
            Knots = knots;
            ControlPoints = controlPoints;
        }

        public int Degree { get; }

        public double[] Knots { get; }

        public ControlPoint[] ControlPoints { get; }
    }
}
