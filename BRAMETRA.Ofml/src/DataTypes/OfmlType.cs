namespace BRAMETRA.Ofml.DataTypes
{
    /// <summary>
    /// OFML type named by its fully qualified name, e.g. <c>::ofml::oi::OiPlElement</c>.
    /// </summary>
    public class OfmlType
    {
        public OfmlType(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public override string ToString() => FullName;

        public override bool Equals(object obj) => obj is OfmlType other && other.FullName == FullName;

        public override int GetHashCode() => FullName?.GetHashCode() ?? 0;

        public static bool operator ==(OfmlType left, OfmlType right) => Equals(left, right);

        public static bool operator !=(OfmlType left, OfmlType right) => !Equals(left, right);
    }
}
