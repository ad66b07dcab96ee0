// Stand-in for the program's hidden string table. The real strings are not in the repository;
// Get returns only a placeholder that names the offset, so the dialog shows "#<offset>" for
// every text, and the images named through it are absent from the resources.
namespace StringProtection
{
    public static class StringTable
    {
        public static string Get(int offset)
        {
            return "#" + offset;
        }
    }
}
