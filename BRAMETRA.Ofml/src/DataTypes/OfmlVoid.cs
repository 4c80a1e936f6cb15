namespace BRAMETRA.Ofml.DataTypes
{
    /// <summary>
    /// The result of an OFML call that returns nothing.
    /// </summary>
    public sealed class OfmlVoid
    {
        private OfmlVoid()
        {
        }

        public static OfmlVoid Instance { get; } = new OfmlVoid();

        public override string ToString() => "NULL";
    }
}
