namespace IxlaZo
{
    /// <summary>
    /// Holds the name of the user who runs the program; the upload records it with each file.
    /// </summary>
    public static class Main
    {
        public static string UserName;
    }
}
