/*
 * Combines the hash codes of several objects into one int by repeated multiplication.
 */
namespace BRAMETRA.Data.Extensions
{
    /// <summary>
    /// A static class, containing extension methods for the <see cref="object"/>-class.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Equal to int.MaxValue, the starting value of every combined hash.
        /// </summary>
        private const int HashingBase = 2147483647;
        private const int HashingMultiplier = 16777619;

        /// <summary>
        /// Gets the hashcode of an instance of an object.
        /// </summary>
        /// <param name="obj">The object instance.</param>
        /// <param name="obj1">First object to hash.</param>
        /// <param name="objs">Additional objects to hash.</param>
        /// <returns>An <see cref="int"/> value, representing the hash of the object instance.</returns>
        public static int GetHashCode(this object obj, object obj1, params object[] objs)
        {
            // The object the extension is called on is never hashed itself; only obj1 and objs
            // feed the result. Because the argument is required, obj.GetHashCode() with no
            // arguments still calls the ordinary instance method.
            int hash = HashingBase;
            // The XOR is evaluated first, then hash is multiplied by it, wrapping in the default
            // unchecked context. A null contributes 0, so its factor is just HashingMultiplier.
            // Example: a single null argument gives 2147483647 × 16777619, which wraps to
            // 2130706029.
            hash *= HashingMultiplier ^ (obj1 != null ? obj1.GetHashCode() : 0);

            // Multiplication is commutative, so the argument order does not change the result: (a,
            // b) and (b, a) hash the same. Passing an explicit null array for objs fails in this
            // foreach.
            foreach (object value in objs)
            {
                hash *= HashingMultiplier ^ (value != null ? value.GetHashCode() : 0);
            }

            return hash;
        }
    }
}
