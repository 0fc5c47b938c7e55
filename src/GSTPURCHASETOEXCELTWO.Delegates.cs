/*
 * Declares a delegate type nested in the partial form class, describing callbacks that take a
 * month string, three combo boxes, a text box and two further strings.
 */
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Sql;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Speech.Synthesis;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Security.Policy;
using System.Net.Security;
using System.Web;
using Color = System.Drawing.Color;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;
using Path = System.IO.Path;
using System.ComponentModel.Design;
using System.Web.Services.Description;
using System.Web.UI;
using CrystalDecisions.Shared;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq.Expressions;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTPURCHASETOEXCELTWO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Any method with this exact parameter order can be assigned. Because ComboBox and TextBox
        /// are reference types, a handler gets the caller's own control instances and can read or
        /// change them, while reassigning the three string parameters has no effect on the caller's
        /// variables.
        /// </summary>
        public delegate void delPASSGSTPUR(string purmon, ComboBox cmbpurmon, ComboBox puryear, TextBox suppid, string ssn, ComboBox subfm, string firm);
    }
}
