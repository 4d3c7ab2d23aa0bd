// Stand-in for the application's hidden string table. It holds none of that table's text: every
// id gives an empty string.
namespace StringResources
{
    internal static class StringResources
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }
}
