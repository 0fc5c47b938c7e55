/*
 * Declares two string-argument delegate types nested inside the LOGIN form.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN
    {
        public delegate void delPASSCP(string uid, string pwd, string type);
        public delegate void delULEVEL(string ulvl, string uid);
    }
}
