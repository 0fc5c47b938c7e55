using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class REGISTEREDORGANIZATION : Form
    {
        public delegate void delPassData(TextBox text, TextBox text1);
        public delegate void delPassData1(TextBox com_code);
        public delegate void delPassData2(string str);
        public delegate void delPassData3(TextBox text);
        public delegate void delPassData4(TextBox text1);

    }
}
