// Stand-in for the protected string table: it holds none of the hidden texts and decodes nothing.
namespace Qiagen.ApplicationFramework.Internationalization
{
    /// <summary>
    /// Protected strings by id. The texts are not part of this source: each id gives a placeholder.
    /// </summary>
    public static class ProtectedStrings
    {
        /// <summary>
        /// Gets the placeholder <c>protected:&lt;id&gt;</c> (a valid absolute URI).
        /// </summary>
        public static string Get(int id)
        {
            return "protected:" + id;
        }

        /// <summary>
        /// Checks the protected string table; always true.
        /// </summary>
        public static bool Check(int id)
        {
            return true;
        }
    }
}
