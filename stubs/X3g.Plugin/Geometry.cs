// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): the geometry types the plug-in uses.
namespace X3g.Plugin
{
    public struct GeVec3f
    {
        public float x, y, z;

        public GeVec3f(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct GeVec3d
    {
        public double x, y, z;

        public GeVec3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct GeQuat
    {
        public double x, y, z, w;
    }

    /// <summary>4x4 matrix, 16 values row by row, translation in the last row.</summary>
    public class GeMatrix
    {
        public GeMatrix(double[] values)
        {
            Values = values;
        }

        public double[] Values { get; }
    }
}
