using System.Globalization;

namespace fensaren.JALVEVO.Integration.CommonLib.Helpers
{
    /// <summary>
    /// This class provides helpers for numbers.
    /// </summary>
    public class MathHelpers
    {
        // the elements of a version are concatenated into the decimals of its version number,
        // so each element has a fixed width
        private const int VERSION_ELEMENT_WIDTH = 4;

        /// <summary>
        /// Formats an element of a version (major build, minor builds) zero padded to a fixed width,
        /// so that concatenated elements compare as numbers.
        /// </summary>
        /// <param name="element">value of the version element.</param>
        /// <returns>the element, padded with zeros to VERSION_ELEMENT_WIDTH digits.</returns>
        public static string GetVersionElement(int element)
        {
            // InvariantCulture keeps the digits plain ASCII. For example, 7 gives "0007" and 123
            // gives "0123". Longer values are not cut, so 12345 stays "12345". A negative value
            // pads in front of the sign, so -5 gives "00-5".
            return element.ToString(CultureInfo.InvariantCulture).PadLeft(VERSION_ELEMENT_WIDTH, '0');
        }
    }
}
