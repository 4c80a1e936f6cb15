// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): a polyline drawn over the 3D view.
using System.Collections.Generic;
using System.Drawing;

namespace X3g.Plugin
{
    /// <summary>A polyline in the 3D view; it is shown (kept in <see cref="Overlays"/>) until deleted.</summary>
    public class OverlayPolyline3d
    {
        private static readonly List<OverlayPolyline3d> _Overlays = new List<OverlayPolyline3d>();

        public OverlayPolyline3d(GeVec3d[] vertices)
        {
            SetVertices(vertices);
            _Overlays.Add(this);
        }

        public static IReadOnlyList<OverlayPolyline3d> Overlays => _Overlays;

        public GeVec3d[] Vertices { get; private set; }

        public Color Color { get; set; }

        public int LineWidth { get; set; } = 1;

        public bool Visible { get; set; } = true;

        public string ToolTip { get; set; }

        public void SetVertices(GeVec3d[] vertices)
        {
            Vertices = (GeVec3d[])vertices.Clone();
        }

        public void Delete()
        {
            _Overlays.Remove(this);
        }
    }
}
