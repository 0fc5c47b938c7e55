namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTWO
    {
        public delegate void delPASSTH(string bitext, System.Windows.Forms.TextBox txtbiltyno, System.Windows.Forms.TextBox transporterId, int weightdecimal, string ssn, System.Windows.Forms.ComboBox subfm, string fm);
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, System.Windows.Forms.ComboBox subfirm, string fm);
    }
}
