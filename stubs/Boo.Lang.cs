// Boo.Lang: a small working replacement for Boo's runtime library, which no registry serves. It
// holds only the members that the scripts in src/ call.
namespace Boo.Lang {

    public class List : System.Collections.Generic.List<object> {
    }

    public static class Builtins {

        // An array of that element type with one dimension per length.
        public static System.Array matrix(System.Type elementType, int[] lengths)
        {
            return System.Array.CreateInstance(elementType, lengths);
        }
    }
}

namespace Boo.Lang.Runtime {

    public static class RuntimeServices {

        // A negative index counts from the end of the array.
        public static int NormalizeArrayIndex(System.Array array, int index)
        {
            return index < 0 ? index + array.Length : index;
        }

        public static bool EqualityOperator(object lhs, object rhs)
        {
            return object.Equals(lhs, rhs);
        }
    }
}
