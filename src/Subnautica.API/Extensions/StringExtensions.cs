namespace Subnautica.API.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// True for null, empty or white space.
        /// </summary>
        public static bool IsNull(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNotNull(this string value)
        {
            return !value.IsNull();
        }
    }
}
