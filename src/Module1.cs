namespace Obsalin
{
    // Stand-in: the program's hidden strings are not decoded here; SERT hands back its first argument unchanged.
    public static class Module1
    {
        public static string SERT(string text, int key) => text;
    }
}
