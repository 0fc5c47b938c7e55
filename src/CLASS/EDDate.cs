namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    /// <summary>
    /// Reversible encryption of the program's own stored values, with a key of its own (see EDPassword).
    /// </summary>
    public static class EDDate
    {
        static readonly EDCipher cipher = new EDCipher("EDDate");
        public static string Encrypt(string text) { return cipher.Encrypt(text); }
        public static string Decrypt(string text) { return cipher.Decrypt(text); }
    }
}
