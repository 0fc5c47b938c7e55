using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Management;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Net.Mail;
using System.Speech.Synthesis;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
    /// <summary>
    /// Starts hidden and is placed over the middle of the sign-in panel. Its two labels keep their
    /// designer text until code fills them. pbCLOSE inside it is wired to pbCLOSE_Click.
    /// </summary>
    /// <summary>
    /// Anchored to the bottom and both sides of the sign-in panel. It is not a tab stop, and it has
    /// its own key handlers.
    /// </summary>
    /// <summary>
    /// Also capped at 12 characters. Longer input is cut off while typing, so stored passwords
    /// longer than that cannot be entered here.
    /// </summary>
    /// <summary>
    /// MaxLength is 12 and UseSystemPasswordChar is on, so the user ID is masked just like the
    /// password. ceLearningToggleUserId sits beside it on the same row, as ceLearningTogglePassword
    /// does for the password.
    /// </summary>
    /// <summary>
    /// Anchored bottom, left and right, so it stretches across the gap between the two side panels.
    /// lbluid and lbluserlevel inside it are hidden and sit beyond its 401-pixel designer width.
    /// </summary>
    /// <summary>
    /// Anchored top, bottom and right with AutoScroll on. A shorter window scrolls its buttons
    /// instead of clipping them. The lower buttons are anchored to the bottom, so they stay near
    /// the panel's foot when it grows.
    /// </summary>
    /// <summary>
    /// Hidden by default. It shows a large "!" and handles its own click, as pbACTBLINKER does just
    /// below it in the right panel.
    /// </summary>
    /// <summary>
    /// Anchored top, bottom and left with AutoScroll, matching the right panel on the opposite
    /// edge.
    /// </summary>
    /// <summary>
    /// Its Click goes to btnBILTY_Click's differently spelled handler, btnBUILTY_Click. Renaming
    /// either the button or the handler must keep that wiring.
    /// </summary>
    /// <summary>
    /// Holds six top-level menus. The item counts given in each AddRange array must match the
    /// number of entries listed, or the array initializer fails to compile.
    /// </summary>
    /// <summary>
    /// Built and wired like the other tyre items but Visible is false, so it does not appear in the
    /// tyre menu unless code shows it.
    /// </summary>
    /// <summary>
    /// Interval is 10000 ms, so each tick comes 10 seconds after the last. Enabled is never set
    /// here, so the timer stays stopped until other code starts it.
    /// </summary>
    /// <summary>
    /// Created last, but it is inserted twelfth in the administrator menu's item list, between
    /// REFERENCE SETUP and ALLOWED FIRM. Its menu position comes from that AddRange array, not from
    /// declaration order.
    /// </summary>
    /// <summary>
    /// Builds every control of the main window. The sign-in fields on the left and the work area on
    /// the right share one form, which is also the MDI container for the screens the side buttons
    /// and menus open. Layout is suspended on each container while its children are added and
    /// resumed at the end, so docking and anchoring are computed once from the final sizes. panel2
    /// (Dock Fill) is added to the form's Controls before panel1 (Dock Left). WinForms docks the
    /// later-added control first, so the left sign-in panel keeps its width and the work area fills
    /// what remains. Reversing the two Add calls lets the Fill panel take the whole client area.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (TRANSPORTMANAGEMENTSOFTWARE.LOGIN));
      this.panel1 = new Panel();
      this.pnlReminder = new Panel();
      this.pbCLOSE = new PictureBox();
      this.lbllicenseexp = new Label();
      this.lblMessage = new Label();
      this.ceLearningTogglePassword = new CeLearningToggle();
      this.ceLearningToggleUserId = new CeLearningToggle();
      this.pbTECHIMG = new PictureBox();
      this.txtContactInfo = new TextBox();
      this.btnCONFIGURE = new Button();
      this.cmbSession = new ComboBox();
      this.label7 = new Label();
      this.btnReset = new Button();
      this.btnLogin = new Button();
      this.txtPWD = new TextBox();
      this.txtUID = new TextBox();
      this.label2 = new Label();
      this.label1 = new Label();
      this.panel2 = new Panel();
      this.pnlBottom = new Panel();
      this.lbluid = new Label();
      this.lbluserlevel = new Label();
      this.label3 = new Label();
      this.label9 = new Label();
      this.label10 = new Label();
      this.label4 = new Label();
      this.label13 = new Label();
      this.label5 = new Label();
      this.label8 = new Label();
      this.label11 = new Label();
      this.label12 = new Label();
      this.label6 = new Label();
      this.pnlRight = new Panel();
      this.pbACTBLINKER = new PictureBox();
      this.lblWarning = new Label();
      this.btnSUBMITISSUETICKET = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnPARTYOUTSTANDING = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnTRIPHISTORYSUMMARY = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnCTBNCTBBILTYREPORT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnSESSION = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnTRANSFERBAL = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnEMPLOYEEATTENDANCE = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnISSUEPURCHASEREPORT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnBANKOUTSTANDING = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnTAXCOLLECTIONREPORT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnSALEREPORT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnVEHICLEDETAIL = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnCDOUTSTANDING = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnADDFORM = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnCAQUERY = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnREFSETUP = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnPRETRANTYPE = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnLOGOUT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.pnlLeft = new Panel();
      this.btnSALEENTRY = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnINWARDBILL = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnISSUEENTRY = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnPURCHASEENTRY = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnCREATEPRODUCT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnDBMANAGEMENT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnBANKMASTER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnEMPLOYEEMASTER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnVEHICLEMAINTENANCE = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnTRIPHISTORYOTHER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnTRIPHISTORYSUMMARYOTHER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnITHSUMMARY = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnGROUPMASTER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnPERMITMASTER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnSETHEADERFOOTER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.fREEREPORTOTHToolStripMenuItem = new ToolStripMenuItem();
      this.iNWARDTRIPHISTORYSUMMARYToolStripMenuItem = new ToolStripMenuItem();
      this.tRANSACTIONHISTORYDETAILToolStripMenuItem = new ToolStripMenuItem();
      this.btnASPAYMENT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnARRECEIPT = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnGENERATEBILL = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnDBHEADMASTER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnBILTY = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnPARTYMASTER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnVEHICLEMASTER = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnCROUTE = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.btnCP = new TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC();
      this.menuStrip1 = new MenuStrip();
      this.aDMINISTRATORToolStripMenuItem = new ToolStripMenuItem();
      this.cOMPANYMODIFICATIONToolStripMenuItem = new ToolStripMenuItem();
      this.cREATEFIRMToolStripMenuItem = new ToolStripMenuItem();
      this.cREATEUSERToolStripMenuItem = new ToolStripMenuItem();
      this.uSERPERMISSIONToolStripMenuItem = new ToolStripMenuItem();
      this.cHANGEPASSWORDToolStripMenuItem = new ToolStripMenuItem();
      this.dATABASEBACKUPToolStripMenuItem = new ToolStripMenuItem();
      this.dEFAULTFORMToolStripMenuItem = new ToolStripMenuItem();
      this.dISPLAYFORMToolStripMenuItem = new ToolStripMenuItem();
      this.bILLFORMATCONFIGURATIONToolStripMenuItem = new ToolStripMenuItem();
      this.cONFIGURECUSTOMMESSAGEToolStripMenuItem = new ToolStripMenuItem();
      this.rEFERENCESETUPToolStripMenuItem = new ToolStripMenuItem();
      this.aLLOWEDFIRMToolStripMenuItem = new ToolStripMenuItem();
      this.lOGOUTToolStripMenuItem = new ToolStripMenuItem();
      this.eXITToolStripMenuItem = new ToolStripMenuItem();
      this.mASTERToolStripMenuItem = new ToolStripMenuItem();
      this.cREATEPARTICULARLOCATIONToolStripMenuItem = new ToolStripMenuItem();
      this.cREATEPRODUCTToolStripMenuItem = new ToolStripMenuItem();
      this.cREATEROUTEToolStripMenuItem = new ToolStripMenuItem();
      this.gROUPMASTERoolStripMenuItem = new ToolStripMenuItem();
      this.pERMITSUBPERMITMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.sETHEADERFOOTERToolStripMenuItem = new ToolStripMenuItem();
      this.pARTYMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.vEHICLEMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.fUELMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.eMPLOYEEMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.bANKMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.uOMMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.oTHERMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.tAXCODESETUPToolStripMenuItem = new ToolStripMenuItem();
      this.tAXSTRUCTUREToolStripMenuItem = new ToolStripMenuItem();
      this.sETTLEMENTMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.sALARYDEDUCTIONMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.cONFIGUREEMPLOYEESALARYToolStripMenuItem = new ToolStripMenuItem();
      this.wORKMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.tRANSACTIONToolStripMenuItem = new ToolStripMenuItem();
      this.bILTYMANAGEMENTToolStripMenuItem = new ToolStripMenuItem();
      this.bILTYToolStripMenuItem = new ToolStripMenuItem();
      this.bULKBILTYToolStripMenuItem = new ToolStripMenuItem();
      this.bILTYINWARDToolStripMenuItem = new ToolStripMenuItem();
      this.bILTYPRINTMANUALToolStripMenuItem = new ToolStripMenuItem();
      this.oNLINEBILTYMBToolStripMenuItem = new ToolStripMenuItem();
      this.bULKUPDATEBILTYToolStripMenuItem = new ToolStripMenuItem();
      this.eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem = new ToolStripMenuItem();
      this.cONSIGNMENTToolStripMenuItem = new ToolStripMenuItem();
      this.cONSIGNMENTNOTEToolStripMenuItem = new ToolStripMenuItem();
      this.cREATECHALLANToolStripMenuItem = new ToolStripMenuItem();
      this.uPDATETRIPHISTORYINWARDBULKToolStripMenuItem = new ToolStripMenuItem();
      this.tRIPHISTORYOUTWARDToolStripMenuItem = new ToolStripMenuItem();
      this.tRIPHISTORYINWARDToolStripMenuItem = new ToolStripMenuItem();
      this.bILLINGACCOUNTSToolStripMenuItem = new ToolStripMenuItem();
      this.gENERATEBILLToolStripMenuItem = new ToolStripMenuItem();
      this.iNWARDBILLToolStripMenuItem = new ToolStripMenuItem();
      this.sALEENTRYToolStripMenuItem = new ToolStripMenuItem();
      this.pURCHASEENTRYToolStripMenuItem = new ToolStripMenuItem();
      this.iSSUEENTRYToolStripMenuItem = new ToolStripMenuItem();
      this.cREDITNOTEENTRYToolStripMenuItem = new ToolStripMenuItem();
      this.dEBITNOTEENTRYToolStripMenuItem = new ToolStripMenuItem();
      this.vEHICLEMAINTENANCEToolStripMenuItem = new ToolStripMenuItem();
      this.sUPPLYCREDITToolStripMenuItem = new ToolStripMenuItem();
      this.gENERATEBILLMACHINEHIRINGToolStripMenuItem = new ToolStripMenuItem();
      this.aCCOUNTSVOUCHERENTRYToolStripMenuItem = new ToolStripMenuItem();
      this.rECEIPTVOUCHERToolStripMenuItem = new ToolStripMenuItem();
      this.pAYMENTVOUCHERToolStripMenuItem = new ToolStripMenuItem();
      this.jOURNALVOUCHERToolStripMenuItem = new ToolStripMenuItem();
      this.dAYBOOKMANAGEMENTToolStripMenuItem = new ToolStripMenuItem();
      this.iNTERTRANSFERBANKToolStripMenuItem = new ToolStripMenuItem();
      this.gENERALENTRYToolStripMenuItem = new ToolStripMenuItem();
      this.eMPLOYEEPAYROLLMANAGEMENTToolStripMenuItem = new ToolStripMenuItem();
      this.eMPLOYEEATTENDANCEToolStripMenuItem = new ToolStripMenuItem();
      this.eMPLOYEEADVANCEENTRYToolStripMenuItem = new ToolStripMenuItem();
      this.gENERATEEMPLOYEESALARYToolStripMenuItem = new ToolStripMenuItem();
      this.sALARYVOUCHERSLIPToolStripMenuItem = new ToolStripMenuItem();
      this.mISCELLANEOUSToolStripMenuItem = new ToolStripMenuItem();
      this.wEIGHINGSLIPToolStripMenuItem = new ToolStripMenuItem();
      this.gENERATELETTERHEADToolStripMenuItem = new ToolStripMenuItem();
      this.dELETEDATAToolStripMenuItem = new ToolStripMenuItem();
      this.dELETEPURCHASEENTRYBULKToolStripMenuItem = new ToolStripMenuItem();
      this.rEPORTSToolStripMenuItem = new ToolStripMenuItem();
      this.bILTYRELATEDREPORTSToolStripMenuItem = new ToolStripMenuItem();
      this.tRANSACTIONHISTORYSUMMARYToolStripMenuItem = new ToolStripMenuItem();
      this.vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem = new ToolStripMenuItem();
      this.vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem = new ToolStripMenuItem();
      this.oNLINEBILTYMBINFOToolStripMenuItem = new ToolStripMenuItem();
      this.bILTYDIESELREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.cTBNCTBCTINCTIBILTYToolStripMenuItem = new ToolStripMenuItem();
      this.bILLINGRELATEDREPORTSToolStripMenuItem = new ToolStripMenuItem();
      this.iSSUEPURCHASEREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.sALEREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.iNWARDBILLREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.cREDITNOTEREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.dEBITNOTEREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.tAXGSTRELATEDREPORTSToolStripMenuItem = new ToolStripMenuItem();
      this.tAXCOLLECTIONREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.gSTSALETOEXCELToolStripMenuItem = new ToolStripMenuItem();
      this.gSTPURCHASETOEXCELToolStripMenuItem = new ToolStripMenuItem();
      this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem = new ToolStripMenuItem();
      this.aCCOUNTSVOUCHERRELATEDREPORTSToolStripMenuItem = new ToolStripMenuItem();
      this.rECEIPTVOUCHERREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.pAYMENTVOUCHERREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.dAYBOOKREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.dAYBOOKHEADREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.cASHBOOKREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.cDOUTSTANDINGREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.pARTYOUTSTANDINGREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.bANKOUTSTANDINGREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.pROFITLOSSREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.pROFITLOSSTRIPREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.eMPLOYEERELATEDREPORTSToolStripMenuItem = new ToolStripMenuItem();
      this.eMPLOYEEATTENDANCEREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.vIEWEXPORTEMPLOYEESALARYToolStripMenuItem = new ToolStripMenuItem();
      this.mISCELLANEOUSREPORTSToolStripMenuItem = new ToolStripMenuItem();
      this.qOHREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.vEHICLEDETAILToolStripMenuItem = new ToolStripMenuItem();
      this.wEIGHINGSLIPREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.tYRETRANSACTIONToolStripMenuItem = new ToolStripMenuItem();
      this.tYREMASTERToolStripMenuItem = new ToolStripMenuItem();
      this.tYREPURCHASEToolStripMenuItem = new ToolStripMenuItem();
      this.tYREEXCHANGEToolStripMenuItem = new ToolStripMenuItem();
      this.tYREFITMENTToolStripMenuItem = new ToolStripMenuItem();
      this.tYRETAKEOUTToolStripMenuItem = new ToolStripMenuItem();
      this.tYRESCRAPToolStripMenuItem = new ToolStripMenuItem();
      this.tYREMAINTENANCEToolStripMenuItem = new ToolStripMenuItem();
      this.tYRETRANSACTIONHISTORYToolStripMenuItem = new ToolStripMenuItem();
      this.vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem = new ToolStripMenuItem();
      this.tYRERUNNINGKMREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.tYREPURCHASEDETAILEDREPORTToolStripMenuItem = new ToolStripMenuItem();
      this.tYRECLAIMPASSREJECTEDToolStripMenuItem = new ToolStripMenuItem();
      this.windowsToolStripMenuItem = new ToolStripMenuItem();
      this.vehicleexpiretimer = new Timer(this.components);
      this.oPERATIONALLOGToolStripMenuItem = new ToolStripMenuItem();
      this.panel1.SuspendLayout();
      this.pnlReminder.SuspendLayout();
      ((ISupportInitialize) this.pbCLOSE).BeginInit();
      ((ISupportInitialize) this.pbTECHIMG).BeginInit();
      this.panel2.SuspendLayout();
      this.pnlBottom.SuspendLayout();
      this.pnlRight.SuspendLayout();
      ((ISupportInitialize) this.pbACTBLINKER).BeginInit();
      this.pnlLeft.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();
      this.panel1.BackColor = SystemColors.ButtonHighlight;
      this.panel1.BackgroundImageLayout = ImageLayout.Center;
      this.panel1.Controls.Add(this.pnlReminder);
      this.panel1.Controls.Add(this.ceLearningTogglePassword);
      this.panel1.Controls.Add(this.ceLearningToggleUserId);
      this.panel1.Controls.Add(this.pbTECHIMG);
      this.panel1.Controls.Add(this.txtContactInfo);
      this.panel1.Controls.Add(this.btnCONFIGURE);
      this.panel1.Controls.Add(this.cmbSession);
      this.panel1.Controls.Add(this.label7);
      this.panel1.Controls.Add(this.btnReset);
      this.panel1.Controls.Add(this.btnLogin);
      this.panel1.Controls.Add(this.txtPWD);
      this.panel1.Controls.Add(this.txtUID);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = DockStyle.Left;
      this.panel1.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.panel1.Location = new Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(403, 699);
      this.panel1.TabIndex = 4;
      this.pnlReminder.Anchor = AnchorStyles.None;
      this.pnlReminder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.pnlReminder.BackColor = Color.FromArgb(192, byte.MaxValue, 192);
      this.pnlReminder.Controls.Add(this.pbCLOSE);
      this.pnlReminder.Controls.Add(this.lbllicenseexp);
      this.pnlReminder.Controls.Add(this.lblMessage);
      this.pnlReminder.Location = new Point(1, 248);
      this.pnlReminder.Name = "pnlReminder";
      this.pnlReminder.Size = new Size(401, 277);
      this.pnlReminder.TabIndex = 21;
      this.pnlReminder.Visible = false;
      this.pbCLOSE.Image = Properties.Resources.close_icon;
      this.pbCLOSE.Location = new Point(0, 1);
      this.pbCLOSE.Name = "pbCLOSE";
      this.pbCLOSE.Size = new Size(21, 22);
      this.pbCLOSE.TabIndex = 2;
      this.pbCLOSE.TabStop = false;
      this.pbCLOSE.Click += new EventHandler(this.pbCLOSE_Click);
      this.lbllicenseexp.Font = new Font("Calibri", 18f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lbllicenseexp.ForeColor = Color.Blue;
      this.lbllicenseexp.Location = new Point(3, 26);
      this.lbllicenseexp.Name = "lbllicenseexp";
      this.lbllicenseexp.Size = new Size(395, 93);
      this.lbllicenseexp.TabIndex = 0;
      this.lbllicenseexp.Text = "label10";
      this.lblMessage.Font = new Font("Calibri", 21.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblMessage.ForeColor = Color.Red;
      this.lblMessage.Location = new Point(3, 125);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new Size(395, 148);
      this.lblMessage.TabIndex = 1;
      this.lblMessage.Text = "label11";
      this.ceLearningTogglePassword.BorderColor = Color.LightGray;
      this.ceLearningTogglePassword.Cursor = Cursors.Hand;
      this.ceLearningTogglePassword.ForeColor = Color.White;
      this.ceLearningTogglePassword.IsOn = false;
      this.ceLearningTogglePassword.Location = new Point(324, 314);
      this.ceLearningTogglePassword.Name = "ceLearningTogglePassword";
      this.ceLearningTogglePassword.OffColor = Color.DarkGray;
      this.ceLearningTogglePassword.OffText = "OFF";
      this.ceLearningTogglePassword.OnColor = Color.FromArgb(94, 148, byte.MaxValue);
      this.ceLearningTogglePassword.OnText = "ON";
      this.ceLearningTogglePassword.Size = new Size(46, 25);
      this.ceLearningTogglePassword.TabIndex = 22;
      this.ceLearningTogglePassword.Text = "Password";
      this.ceLearningTogglePassword.TextEnabled = true;
      this.ceLearningTogglePassword.Click += new EventHandler(this.ceLearningTogglePassword_Click);
      this.ceLearningToggleUserId.BorderColor = Color.LightGray;
      this.ceLearningToggleUserId.Cursor = Cursors.Hand;
      this.ceLearningToggleUserId.ForeColor = Color.White;
      this.ceLearningToggleUserId.IsOn = false;
      this.ceLearningToggleUserId.Location = new Point(324, 284);
      this.ceLearningToggleUserId.Name = "ceLearningToggleUserId";
      this.ceLearningToggleUserId.OffColor = Color.DarkGray;
      this.ceLearningToggleUserId.OffText = "OFF";
      this.ceLearningToggleUserId.OnColor = Color.FromArgb(94, 148, byte.MaxValue);
      this.ceLearningToggleUserId.OnText = "ON";
      this.ceLearningToggleUserId.Size = new Size(46, 25);
      this.ceLearningToggleUserId.TabIndex = 21;
      this.ceLearningToggleUserId.Text = "User Id";
      this.ceLearningToggleUserId.TextEnabled = true;
      this.ceLearningToggleUserId.Click += new EventHandler(this.ceLearningToggleUserId_Click);
      this.pbTECHIMG.BackgroundImage = Properties.Resources.RENRIREL;
      this.pbTECHIMG.BackgroundImageLayout = ImageLayout.Stretch;
      this.pbTECHIMG.Location = new Point(83, 28);
      this.pbTECHIMG.Name = "pbTECHIMG";
      this.pbTECHIMG.Size = new Size(236, 171);
      this.pbTECHIMG.SizeMode = PictureBoxSizeMode.CenterImage;
      this.pbTECHIMG.TabIndex = 19;
      this.pbTECHIMG.TabStop = false;
      this.txtContactInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.txtContactInfo.BackColor = Color.DarkGoldenrod;
      this.txtContactInfo.Font = new Font("Arial Rounded MT Bold", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtContactInfo.ForeColor = Color.FromArgb(64, 0, 64);
      this.txtContactInfo.Location = new Point(0, 524);
      this.txtContactInfo.Multiline = true;
      this.txtContactInfo.Name = "txtContactInfo";
      this.txtContactInfo.Size = new Size(403, 175);
      this.txtContactInfo.TabIndex = 18;
      this.txtContactInfo.TabStop = false;
      this.txtContactInfo.Text = "info@vendor.example\r\nsupport@vendor.example\r\n\r\nWebsite\r\nwww.vendor.example\r\nwww.vendorsoft.example\r\n\r\nFeel Free to call us: \r\n+91 0000000000\r\n";
      this.txtContactInfo.TextAlign = HorizontalAlignment.Center;
      this.btnCONFIGURE.BackColor = SystemColors.ButtonHighlight;
      this.btnCONFIGURE.BackgroundImageLayout = ImageLayout.Center;
      this.btnCONFIGURE.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnCONFIGURE.ImageAlign = ContentAlignment.TopCenter;
      this.btnCONFIGURE.Location = new Point(198, 409);
      this.btnCONFIGURE.Name = "btnCONFIGURE";
      this.btnCONFIGURE.Size = new Size(85, 46);
      this.btnCONFIGURE.TabIndex = 17;
      this.btnCONFIGURE.Text = "CONFIGURE";
      this.btnCONFIGURE.TextAlign = ContentAlignment.BottomCenter;
      this.btnCONFIGURE.UseVisualStyleBackColor = false;
      this.btnCONFIGURE.Click += new EventHandler(this.btnCONFIGURE_Click);
      this.cmbSession.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cmbSession.FormattingEnabled = true;
      this.cmbSession.Location = new Point(163, 255);
      this.cmbSession.Name = "cmbSession";
      this.cmbSession.Size = new Size(159, 27);
      this.cmbSession.TabIndex = 16;
      this.cmbSession.KeyDown += new KeyEventHandler(this.cmbSession_KeyDown);
      this.cmbSession.KeyPress += new KeyPressEventHandler(this.cmbSession_KeyPress);
      this.label7.AutoSize = true;
      this.label7.BackColor = Color.Transparent;
      this.label7.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label7.ForeColor = Color.Navy;
      this.label7.Location = new Point(82, 258);
      this.label7.Name = "label7";
      this.label7.Size = new Size(67, 19);
      this.label7.TabIndex = 15;
      this.label7.Text = "SESSION";
      this.btnReset.BackColor = SystemColors.ControlLightLight;
      this.btnReset.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnReset.Image = Properties.Resources.refresh1;
      this.btnReset.ImageAlign = ContentAlignment.TopCenter;
      this.btnReset.Location = new Point(242, 347);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new Size(80, 45);
      this.btnReset.TabIndex = 14;
      this.btnReset.Text = "RESET";
      this.btnReset.TextAlign = ContentAlignment.BottomCenter;
      this.btnReset.UseVisualStyleBackColor = false;
      this.btnReset.Click += new EventHandler(this.btnReset_Click);
      this.btnLogin.BackColor = SystemColors.ControlLightLight;
      this.btnLogin.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnLogin.Image = Properties.Resources._114;
      this.btnLogin.Location = new Point(163, 347);
      this.btnLogin.Name = "btnLogin";
      this.btnLogin.Size = new Size(80, 45);
      this.btnLogin.TabIndex = 13;
      this.btnLogin.Text = "LOGIN";
      this.btnLogin.TextAlign = ContentAlignment.BottomCenter;
      this.btnLogin.UseVisualStyleBackColor = false;
      this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
      this.txtPWD.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.txtPWD.Location = new Point(163, 313);
      this.txtPWD.MaxLength = 12;
      this.txtPWD.Name = "txtPWD";
      this.txtPWD.ScrollBars = ScrollBars.Vertical;
      this.txtPWD.Size = new Size(159, 27);
      this.txtPWD.TabIndex = 12;
      this.txtPWD.TextAlign = HorizontalAlignment.Center;
      this.txtPWD.UseSystemPasswordChar = true;
      this.txtUID.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.txtUID.Location = new Point(163, 284);
      this.txtUID.MaxLength = 12;
      this.txtUID.Name = "txtUID";
      this.txtUID.Size = new Size(159, 27);
      this.txtUID.TabIndex = 11;
      this.txtUID.TextAlign = HorizontalAlignment.Center;
      this.txtUID.UseSystemPasswordChar = true;
      this.label2.AutoSize = true;
      this.label2.BackColor = Color.Transparent;
      this.label2.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label2.ForeColor = Color.Navy;
      this.label2.Location = new Point(63, 314);
      this.label2.Name = "label2";
      this.label2.Size = new Size(88, 19);
      this.label2.TabIndex = 10;
      this.label2.Text = "PASSWORD";
      this.label1.AutoSize = true;
      this.label1.BackColor = Color.Transparent;
      this.label1.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label1.ForeColor = Color.Navy;
      this.label1.Location = new Point(84, 287);
      this.label1.Name = "label1";
      this.label1.Size = new Size(62, 19);
      this.label1.TabIndex = 9;
      this.label1.Text = "USER ID";
      this.panel2.BackColor = SystemColors.ButtonHighlight;
      this.panel2.BackgroundImageLayout = ImageLayout.Center;
      this.panel2.Controls.Add(this.pnlBottom);
      this.panel2.Controls.Add(this.pnlRight);
      this.panel2.Controls.Add(this.pnlLeft);
      this.panel2.Controls.Add(this.menuStrip1);
      this.panel2.Dock = DockStyle.Fill;
      this.panel2.ForeColor = Color.Navy;
      this.panel2.Location = new Point(403, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(881, 699);
      this.panel2.TabIndex = 5;
      this.pnlBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.pnlBottom.BackColor = Color.FromArgb(128, byte.MaxValue, 128);
      this.pnlBottom.Controls.Add(this.lbluid);
      this.pnlBottom.Controls.Add(this.lbluserlevel);
      this.pnlBottom.Controls.Add(this.label3);
      this.pnlBottom.Controls.Add(this.label9);
      this.pnlBottom.Controls.Add(this.label10);
      this.pnlBottom.Controls.Add(this.label4);
      this.pnlBottom.Controls.Add(this.label13);
      this.pnlBottom.Controls.Add(this.label5);
      this.pnlBottom.Controls.Add(this.label8);
      this.pnlBottom.Controls.Add(this.label11);
      this.pnlBottom.Controls.Add(this.label12);
      this.pnlBottom.Controls.Add(this.label6);
      this.pnlBottom.Location = new Point(212, 650);
      this.pnlBottom.Name = "pnlBottom";
      this.pnlBottom.Size = new Size(401, 49);
      this.pnlBottom.TabIndex = 25;
      this.lbluid.AutoSize = true;
      this.lbluid.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lbluid.ForeColor = Color.Black;
      this.lbluid.Location = new Point(551, 26);
      this.lbluid.Name = "lbluid";
      this.lbluid.Size = new Size(53, 18);
      this.lbluid.TabIndex = 21;
      this.lbluid.Text = "label15";
      this.lbluid.Visible = false;
      this.lbluserlevel.AutoSize = true;
      this.lbluserlevel.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lbluserlevel.ForeColor = Color.Black;
      this.lbluserlevel.Location = new Point(475, 26);
      this.lbluserlevel.Name = "lbluserlevel";
      this.lbluserlevel.Size = new Size(53, 18);
      this.lbluserlevel.TabIndex = 20;
      this.lbluserlevel.Text = "label14";
      this.lbluserlevel.Visible = false;
      this.label3.AutoSize = true;
      this.label3.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label3.ForeColor = Color.Black;
      this.label3.Location = new Point(4, 5);
      this.label3.Name = "label3";
      this.label3.Size = new Size(39, 18);
      this.label3.TabIndex = 18;
      this.label3.Text = "DATE";
      this.label9.AutoSize = true;
      this.label9.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label9.ForeColor = Color.Black;
      this.label9.Location = new Point(44, 5);
      this.label9.Name = "label9";
      this.label9.Size = new Size(46, 18);
      this.label9.TabIndex = 19;
      this.label9.Text = "label9";
      this.label10.AutoSize = true;
      this.label10.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label10.ForeColor = Color.Black;
      this.label10.Location = new Point(44, 26);
      this.label10.Name = "label10";
      this.label10.Size = new Size(53, 18);
      this.label10.TabIndex = 14;
      this.label10.Text = "label10";
      this.label4.AutoSize = true;
      this.label4.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label4.ForeColor = Color.Black;
      this.label4.Location = new Point(5, 26);
      this.label4.Name = "label4";
      this.label4.Size = new Size(39, 18);
      this.label4.TabIndex = 10;
      this.label4.Text = "TIME";
      this.label13.AutoSize = true;
      this.label13.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label13.ForeColor = Color.Black;
      this.label13.Location = new Point(475, 5);
      this.label13.Name = "label13";
      this.label13.Size = new Size(53, 18);
      this.label13.TabIndex = 17;
      this.label13.Text = "label13";
      this.label5.AutoSize = true;
      this.label5.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label5.ForeColor = Color.Black;
      this.label5.Location = new Point(146, 5);
      this.label5.Name = "label5";
      this.label5.Size = new Size(74, 18);
      this.label5.TabIndex = 11;
      this.label5.Text = "OPERATOR";
      this.label8.AutoSize = true;
      this.label8.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label8.ForeColor = Color.Black;
      this.label8.Location = new Point(409, 5);
      this.label8.Name = "label8";
      this.label8.Size = new Size(60, 18);
      this.label8.TabIndex = 13;
      this.label8.Text = "SESSION";
      this.label11.AutoSize = true;
      this.label11.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label11.ForeColor = Color.Black;
      this.label11.Location = new Point(248, 5);
      this.label11.Name = "label11";
      this.label11.Size = new Size(53, 18);
      this.label11.TabIndex = 15;
      this.label11.Text = "label11";
      this.label12.AutoSize = true;
      this.label12.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label12.ForeColor = Color.Black;
      this.label12.Location = new Point(248, 26);
      this.label12.Name = "label12";
      this.label12.Size = new Size(53, 18);
      this.label12.TabIndex = 16;
      this.label12.Text = "label12";
      this.label6.AutoSize = true;
      this.label6.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label6.ForeColor = Color.Black;
      this.label6.Location = new Point(146, 26);
      this.label6.Name = "label6";
      this.label6.Size = new Size(99, 18);
      this.label6.TabIndex = 12;
      this.label6.Text = "SYSTEM NAME";
      this.pnlRight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      this.pnlRight.AutoScroll = true;
      this.pnlRight.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.pnlRight.Controls.Add(this.pbACTBLINKER);
      this.pnlRight.Controls.Add(this.lblWarning);
      this.pnlRight.Controls.Add(this.btnSUBMITISSUETICKET);
      this.pnlRight.Controls.Add(this.btnPARTYOUTSTANDING);
      this.pnlRight.Controls.Add(this.btnTRIPHISTORYSUMMARY);
      this.pnlRight.Controls.Add(this.btnCTBNCTBBILTYREPORT);
      this.pnlRight.Controls.Add(this.btnSESSION);
      this.pnlRight.Controls.Add(this.btnTRANSFERBAL);
      this.pnlRight.Controls.Add(this.btnEMPLOYEEATTENDANCE);
      this.pnlRight.Controls.Add(this.btnISSUEPURCHASEREPORT);
      this.pnlRight.Controls.Add(this.btnBANKOUTSTANDING);
      this.pnlRight.Controls.Add(this.btnTAXCOLLECTIONREPORT);
      this.pnlRight.Controls.Add(this.btnSALEREPORT);
      this.pnlRight.Controls.Add(this.btnVEHICLEDETAIL);
      this.pnlRight.Controls.Add(this.btnCDOUTSTANDING);
      this.pnlRight.Controls.Add(this.btnADDFORM);
      this.pnlRight.Controls.Add(this.btnCAQUERY);
      this.pnlRight.Controls.Add(this.btnREFSETUP);
      this.pnlRight.Controls.Add(this.btnPRETRANTYPE);
      this.pnlRight.Controls.Add(this.btnLOGOUT);
      this.pnlRight.Location = new Point(613, 24);
      this.pnlRight.Name = "pnlRight";
      this.pnlRight.Size = new Size(268, 675);
      this.pnlRight.TabIndex = 24;
      this.pbACTBLINKER.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.pbACTBLINKER.Image = Properties.Resources.searchblinker;
      this.pbACTBLINKER.Location = new Point(110, 485);
      this.pbACTBLINKER.Name = "pbACTBLINKER";
      this.pbACTBLINKER.Size = new Size(43, 34);
      this.pbACTBLINKER.TabIndex = 45;
      this.pbACTBLINKER.TabStop = false;
      this.pbACTBLINKER.Click += new EventHandler(this.pbACTBLINKER_Click);
      this.lblWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.lblWarning.AutoSize = true;
      this.lblWarning.Font = new Font("Arial Rounded MT Bold", 45f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblWarning.ForeColor = Color.Yellow;
      this.lblWarning.Location = new Point(100, 409);
      this.lblWarning.Name = "lblWarning";
      this.lblWarning.Size = new Size(50, 70);
      this.lblWarning.TabIndex = 44;
      this.lblWarning.Text = "!";
      this.lblWarning.Visible = false;
      this.lblWarning.Click += new EventHandler(this.lblWarning_Click);
      this.btnSUBMITISSUETICKET.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnSUBMITISSUETICKET.BorderColor = Color.Orange;
      this.btnSUBMITISSUETICKET.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnSUBMITISSUETICKET.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSUBMITISSUETICKET.FlatAppearance.BorderSize = 0;
      this.btnSUBMITISSUETICKET.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSUBMITISSUETICKET.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSUBMITISSUETICKET.FlatStyle = FlatStyle.Flat;
      this.btnSUBMITISSUETICKET.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSUBMITISSUETICKET.Location = new Point(2, 361);
      this.btnSUBMITISSUETICKET.Name = "btnSUBMITISSUETICKET";
      this.btnSUBMITISSUETICKET.OnHoverBorderColor = Color.Orange;
      this.btnSUBMITISSUETICKET.OnHoverButtonColor = Color.Orange;
      this.btnSUBMITISSUETICKET.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnSUBMITISSUETICKET.Size = new Size(263, 40);
      this.btnSUBMITISSUETICKET.TabIndex = 34;
      this.btnSUBMITISSUETICKET.Text = "SUBMIT(ISSUE) TICKET";
      this.btnSUBMITISSUETICKET.TextColor = Color.White;
      this.btnSUBMITISSUETICKET.UseVisualStyleBackColor = true;
      this.btnPARTYOUTSTANDING.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnPARTYOUTSTANDING.BorderColor = Color.Orange;
      this.btnPARTYOUTSTANDING.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnPARTYOUTSTANDING.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPARTYOUTSTANDING.FlatAppearance.BorderSize = 0;
      this.btnPARTYOUTSTANDING.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPARTYOUTSTANDING.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPARTYOUTSTANDING.FlatStyle = FlatStyle.Flat;
      this.btnPARTYOUTSTANDING.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnPARTYOUTSTANDING.Location = new Point(2, 109);
      this.btnPARTYOUTSTANDING.Name = "btnPARTYOUTSTANDING";
      this.btnPARTYOUTSTANDING.OnHoverBorderColor = Color.Orange;
      this.btnPARTYOUTSTANDING.OnHoverButtonColor = Color.Orange;
      this.btnPARTYOUTSTANDING.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnPARTYOUTSTANDING.Size = new Size(263, 35);
      this.btnPARTYOUTSTANDING.TabIndex = 27;
      this.btnPARTYOUTSTANDING.Text = "PARTY OUTSTANDING REPORT";
      this.btnPARTYOUTSTANDING.TextColor = Color.White;
      this.btnPARTYOUTSTANDING.UseVisualStyleBackColor = true;
      this.btnPARTYOUTSTANDING.Click += new EventHandler(this.btnPARTYOUTSTANDING_Click);
      this.btnTRIPHISTORYSUMMARY.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnTRIPHISTORYSUMMARY.BorderColor = Color.Orange;
      this.btnTRIPHISTORYSUMMARY.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnTRIPHISTORYSUMMARY.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYSUMMARY.FlatAppearance.BorderSize = 0;
      this.btnTRIPHISTORYSUMMARY.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYSUMMARY.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYSUMMARY.FlatStyle = FlatStyle.Flat;
      this.btnTRIPHISTORYSUMMARY.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnTRIPHISTORYSUMMARY.Location = new Point(2, 325);
      this.btnTRIPHISTORYSUMMARY.Name = "btnTRIPHISTORYSUMMARY";
      this.btnTRIPHISTORYSUMMARY.OnHoverBorderColor = Color.Orange;
      this.btnTRIPHISTORYSUMMARY.OnHoverButtonColor = Color.Orange;
      this.btnTRIPHISTORYSUMMARY.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnTRIPHISTORYSUMMARY.Size = new Size(263, 35);
      this.btnTRIPHISTORYSUMMARY.TabIndex = 33;
      this.btnTRIPHISTORYSUMMARY.Text = "TRANSACTION HISTORY SUMMARY";
      this.btnTRIPHISTORYSUMMARY.TextColor = Color.White;
      this.btnTRIPHISTORYSUMMARY.UseVisualStyleBackColor = true;
      this.btnTRIPHISTORYSUMMARY.Click += new EventHandler(this.btnTRIPHISTORYSUMMARY_Click);
      this.btnCTBNCTBBILTYREPORT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnCTBNCTBBILTYREPORT.BorderColor = Color.Orange;
      this.btnCTBNCTBBILTYREPORT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnCTBNCTBBILTYREPORT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCTBNCTBBILTYREPORT.FlatAppearance.BorderSize = 0;
      this.btnCTBNCTBBILTYREPORT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCTBNCTBBILTYREPORT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCTBNCTBBILTYREPORT.FlatStyle = FlatStyle.Flat;
      this.btnCTBNCTBBILTYREPORT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnCTBNCTBBILTYREPORT.Location = new Point(2, 289);
      this.btnCTBNCTBBILTYREPORT.Name = "btnCTBNCTBBILTYREPORT";
      this.btnCTBNCTBBILTYREPORT.OnHoverBorderColor = Color.Orange;
      this.btnCTBNCTBBILTYREPORT.OnHoverButtonColor = Color.Orange;
      this.btnCTBNCTBBILTYREPORT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnCTBNCTBBILTYREPORT.Size = new Size(263, 35);
      this.btnCTBNCTBBILTYREPORT.TabIndex = 32;
      this.btnCTBNCTBBILTYREPORT.Text = "CTB/N-CTB/CTI/N-CTI BILTY";
      this.btnCTBNCTBBILTYREPORT.TextColor = Color.White;
      this.btnCTBNCTBBILTYREPORT.UseVisualStyleBackColor = true;
      this.btnCTBNCTBBILTYREPORT.Click += new EventHandler(this.btnCTBNCTBBILTYREPORT_Click);
      this.btnSESSION.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnSESSION.BorderColor = Color.Orange;
      this.btnSESSION.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnSESSION.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSESSION.FlatAppearance.BorderSize = 0;
      this.btnSESSION.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSESSION.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSESSION.FlatStyle = FlatStyle.Flat;
      this.btnSESSION.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSESSION.Location = new Point(135, 524);
      this.btnSESSION.Name = "btnSESSION";
      this.btnSESSION.OnHoverBorderColor = Color.Orange;
      this.btnSESSION.OnHoverButtonColor = Color.Orange;
      this.btnSESSION.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnSESSION.Size = new Size(130, 35);
      this.btnSESSION.TabIndex = 37;
      this.btnSESSION.Text = "SESSION";
      this.btnSESSION.TextColor = Color.White;
      this.btnSESSION.UseVisualStyleBackColor = true;
      this.btnSESSION.Click += new EventHandler(this.btnSESSION_Click);
      this.btnTRANSFERBAL.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnTRANSFERBAL.BorderColor = Color.Orange;
      this.btnTRANSFERBAL.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnTRANSFERBAL.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRANSFERBAL.FlatAppearance.BorderSize = 0;
      this.btnTRANSFERBAL.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRANSFERBAL.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRANSFERBAL.FlatStyle = FlatStyle.Flat;
      this.btnTRANSFERBAL.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnTRANSFERBAL.Location = new Point(2, 524);
      this.btnTRANSFERBAL.Name = "btnTRANSFERBAL";
      this.btnTRANSFERBAL.OnHoverBorderColor = Color.Orange;
      this.btnTRANSFERBAL.OnHoverButtonColor = Color.Orange;
      this.btnTRANSFERBAL.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnTRANSFERBAL.Size = new Size(132, 35);
      this.btnTRANSFERBAL.TabIndex = 36;
      this.btnTRANSFERBAL.Text = "TRANSFER BAL.";
      this.btnTRANSFERBAL.TextColor = Color.White;
      this.btnTRANSFERBAL.UseVisualStyleBackColor = true;
      this.btnTRANSFERBAL.Click += new EventHandler(this.btnTRANSFERBAL_Click);
      this.btnEMPLOYEEATTENDANCE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnEMPLOYEEATTENDANCE.BorderColor = Color.Orange;
      this.btnEMPLOYEEATTENDANCE.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnEMPLOYEEATTENDANCE.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnEMPLOYEEATTENDANCE.FlatAppearance.BorderSize = 0;
      this.btnEMPLOYEEATTENDANCE.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnEMPLOYEEATTENDANCE.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnEMPLOYEEATTENDANCE.FlatStyle = FlatStyle.Flat;
      this.btnEMPLOYEEATTENDANCE.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnEMPLOYEEATTENDANCE.Location = new Point(2, 1);
      this.btnEMPLOYEEATTENDANCE.Name = "btnEMPLOYEEATTENDANCE";
      this.btnEMPLOYEEATTENDANCE.OnHoverBorderColor = Color.Orange;
      this.btnEMPLOYEEATTENDANCE.OnHoverButtonColor = Color.Orange;
      this.btnEMPLOYEEATTENDANCE.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnEMPLOYEEATTENDANCE.Size = new Size(263, 35);
      this.btnEMPLOYEEATTENDANCE.TabIndex = 24;
      this.btnEMPLOYEEATTENDANCE.Text = "EMPLOYEE ATTENDANCE";
      this.btnEMPLOYEEATTENDANCE.TextColor = Color.White;
      this.btnEMPLOYEEATTENDANCE.UseVisualStyleBackColor = true;
      this.btnEMPLOYEEATTENDANCE.Click += new EventHandler(this.btnEMPLOYEEATTENDANCE_Click);
      this.btnISSUEPURCHASEREPORT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnISSUEPURCHASEREPORT.BorderColor = Color.Orange;
      this.btnISSUEPURCHASEREPORT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnISSUEPURCHASEREPORT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnISSUEPURCHASEREPORT.FlatAppearance.BorderSize = 0;
      this.btnISSUEPURCHASEREPORT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnISSUEPURCHASEREPORT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnISSUEPURCHASEREPORT.FlatStyle = FlatStyle.Flat;
      this.btnISSUEPURCHASEREPORT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnISSUEPURCHASEREPORT.Location = new Point(2, 37);
      this.btnISSUEPURCHASEREPORT.Name = "btnISSUEPURCHASEREPORT";
      this.btnISSUEPURCHASEREPORT.OnHoverBorderColor = Color.Orange;
      this.btnISSUEPURCHASEREPORT.OnHoverButtonColor = Color.Orange;
      this.btnISSUEPURCHASEREPORT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnISSUEPURCHASEREPORT.Size = new Size(263, 35);
      this.btnISSUEPURCHASEREPORT.TabIndex = 25;
      this.btnISSUEPURCHASEREPORT.Text = "ISSUE/PURCHASE REPORT";
      this.btnISSUEPURCHASEREPORT.TextColor = Color.White;
      this.btnISSUEPURCHASEREPORT.UseVisualStyleBackColor = true;
      this.btnISSUEPURCHASEREPORT.Click += new EventHandler(this.btnISSUEPURCHASEREPORT_Click);
      this.btnBANKOUTSTANDING.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnBANKOUTSTANDING.BorderColor = Color.Orange;
      this.btnBANKOUTSTANDING.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnBANKOUTSTANDING.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBANKOUTSTANDING.FlatAppearance.BorderSize = 0;
      this.btnBANKOUTSTANDING.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBANKOUTSTANDING.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBANKOUTSTANDING.FlatStyle = FlatStyle.Flat;
      this.btnBANKOUTSTANDING.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnBANKOUTSTANDING.Location = new Point(2, 145);
      this.btnBANKOUTSTANDING.Name = "btnBANKOUTSTANDING";
      this.btnBANKOUTSTANDING.OnHoverBorderColor = Color.Orange;
      this.btnBANKOUTSTANDING.OnHoverButtonColor = Color.Orange;
      this.btnBANKOUTSTANDING.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnBANKOUTSTANDING.Size = new Size(263, 35);
      this.btnBANKOUTSTANDING.TabIndex = 28;
      this.btnBANKOUTSTANDING.Text = "BANK OUTSTANDING REPORT";
      this.btnBANKOUTSTANDING.TextColor = Color.White;
      this.btnBANKOUTSTANDING.UseVisualStyleBackColor = true;
      this.btnBANKOUTSTANDING.Click += new EventHandler(this.btnBANKOUTSTANDING_Click);
      this.btnTAXCOLLECTIONREPORT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnTAXCOLLECTIONREPORT.BorderColor = Color.Orange;
      this.btnTAXCOLLECTIONREPORT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnTAXCOLLECTIONREPORT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTAXCOLLECTIONREPORT.FlatAppearance.BorderSize = 0;
      this.btnTAXCOLLECTIONREPORT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTAXCOLLECTIONREPORT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTAXCOLLECTIONREPORT.FlatStyle = FlatStyle.Flat;
      this.btnTAXCOLLECTIONREPORT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnTAXCOLLECTIONREPORT.Location = new Point(2, 253);
      this.btnTAXCOLLECTIONREPORT.Name = "btnTAXCOLLECTIONREPORT";
      this.btnTAXCOLLECTIONREPORT.OnHoverBorderColor = Color.Orange;
      this.btnTAXCOLLECTIONREPORT.OnHoverButtonColor = Color.Orange;
      this.btnTAXCOLLECTIONREPORT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnTAXCOLLECTIONREPORT.Size = new Size(263, 35);
      this.btnTAXCOLLECTIONREPORT.TabIndex = 31;
      this.btnTAXCOLLECTIONREPORT.Text = "TAX COLLECTION REPORT";
      this.btnTAXCOLLECTIONREPORT.TextColor = Color.White;
      this.btnTAXCOLLECTIONREPORT.UseVisualStyleBackColor = true;
      this.btnTAXCOLLECTIONREPORT.Click += new EventHandler(this.btnTAXCOLLECTIONREPORT_Click);
      this.btnSALEREPORT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnSALEREPORT.BorderColor = Color.Orange;
      this.btnSALEREPORT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnSALEREPORT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSALEREPORT.FlatAppearance.BorderSize = 0;
      this.btnSALEREPORT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSALEREPORT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSALEREPORT.FlatStyle = FlatStyle.Flat;
      this.btnSALEREPORT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSALEREPORT.Location = new Point(2, 217);
      this.btnSALEREPORT.Name = "btnSALEREPORT";
      this.btnSALEREPORT.OnHoverBorderColor = Color.Orange;
      this.btnSALEREPORT.OnHoverButtonColor = Color.Orange;
      this.btnSALEREPORT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnSALEREPORT.Size = new Size(263, 35);
      this.btnSALEREPORT.TabIndex = 30;
      this.btnSALEREPORT.Text = "SALE REPORT";
      this.btnSALEREPORT.TextColor = Color.White;
      this.btnSALEREPORT.UseVisualStyleBackColor = true;
      this.btnSALEREPORT.Click += new EventHandler(this.btnSALEREPORT_Click);
      this.btnVEHICLEDETAIL.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnVEHICLEDETAIL.BorderColor = Color.Orange;
      this.btnVEHICLEDETAIL.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnVEHICLEDETAIL.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEDETAIL.FlatAppearance.BorderSize = 0;
      this.btnVEHICLEDETAIL.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEDETAIL.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEDETAIL.FlatStyle = FlatStyle.Flat;
      this.btnVEHICLEDETAIL.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnVEHICLEDETAIL.Location = new Point(2, 181);
      this.btnVEHICLEDETAIL.Name = "btnVEHICLEDETAIL";
      this.btnVEHICLEDETAIL.OnHoverBorderColor = Color.Orange;
      this.btnVEHICLEDETAIL.OnHoverButtonColor = Color.Orange;
      this.btnVEHICLEDETAIL.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnVEHICLEDETAIL.Size = new Size(263, 35);
      this.btnVEHICLEDETAIL.TabIndex = 29;
      this.btnVEHICLEDETAIL.Text = "VEHICLE DETAIL";
      this.btnVEHICLEDETAIL.TextColor = Color.White;
      this.btnVEHICLEDETAIL.UseVisualStyleBackColor = true;
      this.btnVEHICLEDETAIL.Click += new EventHandler(this.btnVEHICLEDETAIL_Click);
      this.btnCDOUTSTANDING.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnCDOUTSTANDING.BorderColor = Color.Orange;
      this.btnCDOUTSTANDING.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnCDOUTSTANDING.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCDOUTSTANDING.FlatAppearance.BorderSize = 0;
      this.btnCDOUTSTANDING.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCDOUTSTANDING.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCDOUTSTANDING.FlatStyle = FlatStyle.Flat;
      this.btnCDOUTSTANDING.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnCDOUTSTANDING.Location = new Point(2, 73);
      this.btnCDOUTSTANDING.Name = "btnCDOUTSTANDING";
      this.btnCDOUTSTANDING.OnHoverBorderColor = Color.Orange;
      this.btnCDOUTSTANDING.OnHoverButtonColor = Color.Orange;
      this.btnCDOUTSTANDING.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnCDOUTSTANDING.Size = new Size(263, 35);
      this.btnCDOUTSTANDING.TabIndex = 26;
      this.btnCDOUTSTANDING.Text = "C/D OUTSTANDING REPORT";
      this.btnCDOUTSTANDING.TextColor = Color.White;
      this.btnCDOUTSTANDING.UseVisualStyleBackColor = true;
      this.btnCDOUTSTANDING.Click += new EventHandler(this.btnCDOUTSTANDING_Click);
      this.btnADDFORM.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnADDFORM.BorderColor = Color.Orange;
      this.btnADDFORM.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnADDFORM.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnADDFORM.FlatAppearance.BorderSize = 0;
      this.btnADDFORM.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnADDFORM.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnADDFORM.FlatStyle = FlatStyle.Flat;
      this.btnADDFORM.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnADDFORM.Location = new Point(135, 596);
      this.btnADDFORM.Name = "btnADDFORM";
      this.btnADDFORM.OnHoverBorderColor = Color.Orange;
      this.btnADDFORM.OnHoverButtonColor = Color.Orange;
      this.btnADDFORM.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnADDFORM.Size = new Size(130, 35);
      this.btnADDFORM.TabIndex = 41;
      this.btnADDFORM.Text = "ADD FORM";
      this.btnADDFORM.TextColor = Color.White;
      this.btnADDFORM.UseVisualStyleBackColor = true;
      this.btnADDFORM.Click += new EventHandler(this.btnADDFORM_Click);
      this.btnCAQUERY.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnCAQUERY.BorderColor = Color.Orange;
      this.btnCAQUERY.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnCAQUERY.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCAQUERY.FlatAppearance.BorderSize = 0;
      this.btnCAQUERY.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCAQUERY.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCAQUERY.FlatStyle = FlatStyle.Flat;
      this.btnCAQUERY.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnCAQUERY.Location = new Point(2, 596);
      this.btnCAQUERY.Name = "btnCAQUERY";
      this.btnCAQUERY.OnHoverBorderColor = Color.Orange;
      this.btnCAQUERY.OnHoverButtonColor = Color.Orange;
      this.btnCAQUERY.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnCAQUERY.Size = new Size(132, 35);
      this.btnCAQUERY.TabIndex = 40;
      this.btnCAQUERY.Text = "C/A QUERY";
      this.btnCAQUERY.TextColor = Color.White;
      this.btnCAQUERY.UseVisualStyleBackColor = true;
      this.btnCAQUERY.Click += new EventHandler(this.btnCAQUERY_Click);
      this.btnREFSETUP.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnREFSETUP.BorderColor = Color.Orange;
      this.btnREFSETUP.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnREFSETUP.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnREFSETUP.FlatAppearance.BorderSize = 0;
      this.btnREFSETUP.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnREFSETUP.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnREFSETUP.FlatStyle = FlatStyle.Flat;
      this.btnREFSETUP.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnREFSETUP.Location = new Point(135, 560);
      this.btnREFSETUP.Name = "btnREFSETUP";
      this.btnREFSETUP.OnHoverBorderColor = Color.Orange;
      this.btnREFSETUP.OnHoverButtonColor = Color.Orange;
      this.btnREFSETUP.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnREFSETUP.Size = new Size(130, 35);
      this.btnREFSETUP.TabIndex = 39;
      this.btnREFSETUP.Text = "REF. SETUP";
      this.btnREFSETUP.TextColor = Color.White;
      this.btnREFSETUP.UseVisualStyleBackColor = true;
      this.btnREFSETUP.Click += new EventHandler(this.btnREFSETUP_Click);
      this.btnPRETRANTYPE.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnPRETRANTYPE.BorderColor = Color.Orange;
      this.btnPRETRANTYPE.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnPRETRANTYPE.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPRETRANTYPE.FlatAppearance.BorderSize = 0;
      this.btnPRETRANTYPE.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPRETRANTYPE.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPRETRANTYPE.FlatStyle = FlatStyle.Flat;
      this.btnPRETRANTYPE.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnPRETRANTYPE.Location = new Point(2, 560);
      this.btnPRETRANTYPE.Name = "btnPRETRANTYPE";
      this.btnPRETRANTYPE.OnHoverBorderColor = Color.Orange;
      this.btnPRETRANTYPE.OnHoverButtonColor = Color.Orange;
      this.btnPRETRANTYPE.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnPRETRANTYPE.Size = new Size(132, 35);
      this.btnPRETRANTYPE.TabIndex = 38;
      this.btnPRETRANTYPE.Text = "PRE. TRAN. TYPE";
      this.btnPRETRANTYPE.TextColor = Color.White;
      this.btnPRETRANTYPE.UseVisualStyleBackColor = true;
      this.btnPRETRANTYPE.Click += new EventHandler(this.btnPRETRANTYPE_Click);
      this.btnLOGOUT.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnLOGOUT.BorderColor = Color.Orange;
      this.btnLOGOUT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnLOGOUT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnLOGOUT.FlatAppearance.BorderSize = 0;
      this.btnLOGOUT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnLOGOUT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnLOGOUT.FlatStyle = FlatStyle.Flat;
      this.btnLOGOUT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnLOGOUT.Location = new Point(2, 632);
      this.btnLOGOUT.Name = "btnLOGOUT";
      this.btnLOGOUT.OnHoverBorderColor = Color.Orange;
      this.btnLOGOUT.OnHoverButtonColor = Color.Orange;
      this.btnLOGOUT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnLOGOUT.Size = new Size(263, 40);
      this.btnLOGOUT.TabIndex = 42;
      this.btnLOGOUT.Text = "LOGOUT";
      this.btnLOGOUT.TextColor = Color.White;
      this.btnLOGOUT.UseVisualStyleBackColor = true;
      this.btnLOGOUT.Click += new EventHandler(this.btnLOGOUT_Click);
      this.pnlLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.pnlLeft.AutoScroll = true;
      this.pnlLeft.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.pnlLeft.Controls.Add(this.btnSALEENTRY);
      this.pnlLeft.Controls.Add(this.btnINWARDBILL);
      this.pnlLeft.Controls.Add(this.btnISSUEENTRY);
      this.pnlLeft.Controls.Add(this.btnPURCHASEENTRY);
      this.pnlLeft.Controls.Add(this.btnCREATEPRODUCT);
      this.pnlLeft.Controls.Add(this.btnDBMANAGEMENT);
      this.pnlLeft.Controls.Add(this.btnBANKMASTER);
      this.pnlLeft.Controls.Add(this.btnEMPLOYEEMASTER);
      this.pnlLeft.Controls.Add(this.btnVEHICLEMAINTENANCE);
      this.pnlLeft.Controls.Add(this.btnTRIPHISTORYOTHER);
      this.pnlLeft.Controls.Add(this.btnTRIPHISTORYSUMMARYOTHER);
      this.pnlLeft.Controls.Add(this.btnITHSUMMARY);
      this.pnlLeft.Controls.Add(this.btnGROUPMASTER);
      this.pnlLeft.Controls.Add(this.btnPERMITMASTER);
      this.pnlLeft.Controls.Add(this.btnSETHEADERFOOTER);
      this.pnlLeft.Controls.Add(this.btnASPAYMENT);
      this.pnlLeft.Controls.Add(this.btnARRECEIPT);
      this.pnlLeft.Controls.Add(this.btnGENERATEBILL);
      this.pnlLeft.Controls.Add(this.btnDBHEADMASTER);
      this.pnlLeft.Controls.Add(this.btnBILTY);
      this.pnlLeft.Controls.Add(this.btnPARTYMASTER);
      this.pnlLeft.Controls.Add(this.btnVEHICLEMASTER);
      this.pnlLeft.Controls.Add(this.btnCROUTE);
      this.pnlLeft.Controls.Add(this.btnCP);
      this.pnlLeft.Location = new Point(1, 24);
      this.pnlLeft.Name = "pnlLeft";
      this.pnlLeft.Size = new Size(212, 675);
      this.pnlLeft.TabIndex = 23;
      this.btnSALEENTRY.BorderColor = Color.Orange;
      this.btnSALEENTRY.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnSALEENTRY.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSALEENTRY.FlatAppearance.BorderSize = 0;
      this.btnSALEENTRY.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSALEENTRY.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSALEENTRY.FlatStyle = FlatStyle.Flat;
      this.btnSALEENTRY.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSALEENTRY.Location = new Point(0, 364);
      this.btnSALEENTRY.Name = "btnSALEENTRY";
      this.btnSALEENTRY.OnHoverBorderColor = Color.Orange;
      this.btnSALEENTRY.OnHoverButtonColor = Color.Orange;
      this.btnSALEENTRY.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnSALEENTRY.Size = new Size(209, 32);
      this.btnSALEENTRY.TabIndex = 14;
      this.btnSALEENTRY.Text = "SALE ENTRY";
      this.btnSALEENTRY.TextColor = Color.White;
      this.btnSALEENTRY.UseVisualStyleBackColor = true;
      this.btnSALEENTRY.Click += new EventHandler(this.btnSALEENTRY_Click);
      this.btnINWARDBILL.BorderColor = Color.Orange;
      this.btnINWARDBILL.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnINWARDBILL.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnINWARDBILL.FlatAppearance.BorderSize = 0;
      this.btnINWARDBILL.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnINWARDBILL.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnINWARDBILL.FlatStyle = FlatStyle.Flat;
      this.btnINWARDBILL.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnINWARDBILL.Location = new Point(1, 331);
      this.btnINWARDBILL.Name = "btnINWARDBILL";
      this.btnINWARDBILL.OnHoverBorderColor = Color.Orange;
      this.btnINWARDBILL.OnHoverButtonColor = Color.Orange;
      this.btnINWARDBILL.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnINWARDBILL.Size = new Size(209, 32);
      this.btnINWARDBILL.TabIndex = 13;
      this.btnINWARDBILL.Text = "INWARD BILL";
      this.btnINWARDBILL.TextColor = Color.White;
      this.btnINWARDBILL.UseVisualStyleBackColor = true;
      this.btnINWARDBILL.Click += new EventHandler(this.btnINWARDBILL_Click);
      this.btnISSUEENTRY.BorderColor = Color.Orange;
      this.btnISSUEENTRY.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnISSUEENTRY.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnISSUEENTRY.FlatAppearance.BorderSize = 0;
      this.btnISSUEENTRY.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnISSUEENTRY.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnISSUEENTRY.FlatStyle = FlatStyle.Flat;
      this.btnISSUEENTRY.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnISSUEENTRY.Location = new Point(0, 430);
      this.btnISSUEENTRY.Name = "btnISSUEENTRY";
      this.btnISSUEENTRY.OnHoverBorderColor = Color.Orange;
      this.btnISSUEENTRY.OnHoverButtonColor = Color.Orange;
      this.btnISSUEENTRY.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnISSUEENTRY.Size = new Size(209, 32);
      this.btnISSUEENTRY.TabIndex = 16;
      this.btnISSUEENTRY.Text = "ISSUE ENTRY";
      this.btnISSUEENTRY.TextColor = Color.White;
      this.btnISSUEENTRY.UseVisualStyleBackColor = true;
      this.btnISSUEENTRY.Click += new EventHandler(this.btnISSUEENTRY_Click);
      this.btnPURCHASEENTRY.BorderColor = Color.Orange;
      this.btnPURCHASEENTRY.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnPURCHASEENTRY.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPURCHASEENTRY.FlatAppearance.BorderSize = 0;
      this.btnPURCHASEENTRY.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPURCHASEENTRY.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPURCHASEENTRY.FlatStyle = FlatStyle.Flat;
      this.btnPURCHASEENTRY.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnPURCHASEENTRY.Location = new Point(0, 397);
      this.btnPURCHASEENTRY.Name = "btnPURCHASEENTRY";
      this.btnPURCHASEENTRY.OnHoverBorderColor = Color.Orange;
      this.btnPURCHASEENTRY.OnHoverButtonColor = Color.Orange;
      this.btnPURCHASEENTRY.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnPURCHASEENTRY.Size = new Size(209, 32);
      this.btnPURCHASEENTRY.TabIndex = 15;
      this.btnPURCHASEENTRY.Text = "PURCHASE ENTRY";
      this.btnPURCHASEENTRY.TextColor = Color.White;
      this.btnPURCHASEENTRY.UseVisualStyleBackColor = true;
      this.btnPURCHASEENTRY.Click += new EventHandler(this.btnPURCHASEENTRY_Click);
      this.btnCREATEPRODUCT.BorderColor = Color.Orange;
      this.btnCREATEPRODUCT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnCREATEPRODUCT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCREATEPRODUCT.FlatAppearance.BorderSize = 0;
      this.btnCREATEPRODUCT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCREATEPRODUCT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCREATEPRODUCT.FlatStyle = FlatStyle.Flat;
      this.btnCREATEPRODUCT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnCREATEPRODUCT.Location = new Point(0, 34);
      this.btnCREATEPRODUCT.Name = "btnCREATEPRODUCT";
      this.btnCREATEPRODUCT.OnHoverBorderColor = Color.Orange;
      this.btnCREATEPRODUCT.OnHoverButtonColor = Color.Orange;
      this.btnCREATEPRODUCT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnCREATEPRODUCT.Size = new Size(209, 32);
      this.btnCREATEPRODUCT.TabIndex = 2;
      this.btnCREATEPRODUCT.Text = "CREATE PRODUCT";
      this.btnCREATEPRODUCT.TextColor = Color.White;
      this.btnCREATEPRODUCT.UseVisualStyleBackColor = true;
      this.btnCREATEPRODUCT.Click += new EventHandler(this.btnCREATEPRODUCT_Click);
      this.btnDBMANAGEMENT.BorderColor = Color.Orange;
      this.btnDBMANAGEMENT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnDBMANAGEMENT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnDBMANAGEMENT.FlatAppearance.BorderSize = 0;
      this.btnDBMANAGEMENT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnDBMANAGEMENT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnDBMANAGEMENT.FlatStyle = FlatStyle.Flat;
      this.btnDBMANAGEMENT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnDBMANAGEMENT.Location = new Point(0, 463);
      this.btnDBMANAGEMENT.Name = "btnDBMANAGEMENT";
      this.btnDBMANAGEMENT.OnHoverBorderColor = Color.Orange;
      this.btnDBMANAGEMENT.OnHoverButtonColor = Color.Orange;
      this.btnDBMANAGEMENT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnDBMANAGEMENT.Size = new Size(209, 32);
      this.btnDBMANAGEMENT.TabIndex = 17;
      this.btnDBMANAGEMENT.Text = "DAYBOOK MANAGEMENT";
      this.btnDBMANAGEMENT.TextColor = Color.White;
      this.btnDBMANAGEMENT.UseVisualStyleBackColor = true;
      this.btnDBMANAGEMENT.Click += new EventHandler(this.btnDBMANAGEMENT_Click);
      this.btnBANKMASTER.BorderColor = Color.Orange;
      this.btnBANKMASTER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnBANKMASTER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBANKMASTER.FlatAppearance.BorderSize = 0;
      this.btnBANKMASTER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBANKMASTER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBANKMASTER.FlatStyle = FlatStyle.Flat;
      this.btnBANKMASTER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnBANKMASTER.Location = new Point(0, 232);
      this.btnBANKMASTER.Name = "btnBANKMASTER";
      this.btnBANKMASTER.OnHoverBorderColor = Color.Orange;
      this.btnBANKMASTER.OnHoverButtonColor = Color.Orange;
      this.btnBANKMASTER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnBANKMASTER.Size = new Size(209, 32);
      this.btnBANKMASTER.TabIndex = 8;
      this.btnBANKMASTER.Text = "BANK MASTER";
      this.btnBANKMASTER.TextColor = Color.White;
      this.btnBANKMASTER.UseVisualStyleBackColor = true;
      this.btnBANKMASTER.Click += new EventHandler(this.btnBANKMASTER_Click);
      this.btnEMPLOYEEMASTER.BorderColor = Color.Orange;
      this.btnEMPLOYEEMASTER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnEMPLOYEEMASTER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnEMPLOYEEMASTER.FlatAppearance.BorderSize = 0;
      this.btnEMPLOYEEMASTER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnEMPLOYEEMASTER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnEMPLOYEEMASTER.FlatStyle = FlatStyle.Flat;
      this.btnEMPLOYEEMASTER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnEMPLOYEEMASTER.Location = new Point(0, 166);
      this.btnEMPLOYEEMASTER.Name = "btnEMPLOYEEMASTER";
      this.btnEMPLOYEEMASTER.OnHoverBorderColor = Color.Orange;
      this.btnEMPLOYEEMASTER.OnHoverButtonColor = Color.Orange;
      this.btnEMPLOYEEMASTER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnEMPLOYEEMASTER.Size = new Size(209, 32);
      this.btnEMPLOYEEMASTER.TabIndex = 6;
      this.btnEMPLOYEEMASTER.Text = "EMPLOYEE MASTER";
      this.btnEMPLOYEEMASTER.TextColor = Color.White;
      this.btnEMPLOYEEMASTER.UseVisualStyleBackColor = true;
      this.btnEMPLOYEEMASTER.Click += new EventHandler(this.btnEMPLOYEEMASTER_Click);
      this.btnVEHICLEMAINTENANCE.BorderColor = Color.Orange;
      this.btnVEHICLEMAINTENANCE.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnVEHICLEMAINTENANCE.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEMAINTENANCE.FlatAppearance.BorderSize = 0;
      this.btnVEHICLEMAINTENANCE.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEMAINTENANCE.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEMAINTENANCE.FlatStyle = FlatStyle.Flat;
      this.btnVEHICLEMAINTENANCE.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnVEHICLEMAINTENANCE.Location = new Point(0, 562);
      this.btnVEHICLEMAINTENANCE.Name = "btnVEHICLEMAINTENANCE";
      this.btnVEHICLEMAINTENANCE.OnHoverBorderColor = Color.Orange;
      this.btnVEHICLEMAINTENANCE.OnHoverButtonColor = Color.Orange;
      this.btnVEHICLEMAINTENANCE.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnVEHICLEMAINTENANCE.Size = new Size(209, 32);
      this.btnVEHICLEMAINTENANCE.TabIndex = 20;
      this.btnVEHICLEMAINTENANCE.Text = "VEHICLE MAINTENANCE";
      this.btnVEHICLEMAINTENANCE.TextColor = Color.White;
      this.btnVEHICLEMAINTENANCE.UseVisualStyleBackColor = true;
      this.btnVEHICLEMAINTENANCE.Click += new EventHandler(this.btnVEHICLEMAINTENANCE_Click);
      this.btnTRIPHISTORYOTHER.BorderColor = Color.Orange;
      this.btnTRIPHISTORYOTHER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnTRIPHISTORYOTHER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYOTHER.FlatAppearance.BorderSize = 0;
      this.btnTRIPHISTORYOTHER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYOTHER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYOTHER.FlatStyle = FlatStyle.Flat;
      this.btnTRIPHISTORYOTHER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnTRIPHISTORYOTHER.Location = new Point(0, 595);
      this.btnTRIPHISTORYOTHER.Name = "btnTRIPHISTORYOTHER";
      this.btnTRIPHISTORYOTHER.OnHoverBorderColor = Color.Orange;
      this.btnTRIPHISTORYOTHER.OnHoverButtonColor = Color.Orange;
      this.btnTRIPHISTORYOTHER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnTRIPHISTORYOTHER.Size = new Size(209, 32);
      this.btnTRIPHISTORYOTHER.TabIndex = 40;
      this.btnTRIPHISTORYOTHER.Text = "TRIP HISTORY (OTHER)";
      this.btnTRIPHISTORYOTHER.TextColor = Color.White;
      this.btnTRIPHISTORYOTHER.UseVisualStyleBackColor = true;
      this.btnTRIPHISTORYOTHER.Click += new EventHandler(this.btnTRIPHISTORYOTHER_Click);
      this.btnTRIPHISTORYSUMMARYOTHER.BorderColor = Color.Orange;
      this.btnTRIPHISTORYSUMMARYOTHER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnTRIPHISTORYSUMMARYOTHER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYSUMMARYOTHER.FlatAppearance.BorderSize = 0;
      this.btnTRIPHISTORYSUMMARYOTHER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYSUMMARYOTHER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnTRIPHISTORYSUMMARYOTHER.FlatStyle = FlatStyle.Flat;
      this.btnTRIPHISTORYSUMMARYOTHER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnTRIPHISTORYSUMMARYOTHER.Location = new Point(0, 628);
      this.btnTRIPHISTORYSUMMARYOTHER.Name = "btnTRIPHISTORYSUMMARYOTHER";
      this.btnTRIPHISTORYSUMMARYOTHER.OnHoverBorderColor = Color.Orange;
      this.btnTRIPHISTORYSUMMARYOTHER.OnHoverButtonColor = Color.Orange;
      this.btnTRIPHISTORYSUMMARYOTHER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnTRIPHISTORYSUMMARYOTHER.Size = new Size(209, 32);
      this.btnTRIPHISTORYSUMMARYOTHER.TabIndex = 41;
      this.btnTRIPHISTORYSUMMARYOTHER.Text = "TRIP HISTORY SUMMARY (OTHER)";
      this.btnTRIPHISTORYSUMMARYOTHER.TextColor = Color.White;
      this.btnTRIPHISTORYSUMMARYOTHER.UseVisualStyleBackColor = true;
      this.btnTRIPHISTORYSUMMARYOTHER.Click += new EventHandler(this.btnTRIPHISTORYSUMMARYOTHER_Click);
      this.btnITHSUMMARY.BorderColor = Color.Orange;
      this.btnITHSUMMARY.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnITHSUMMARY.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnITHSUMMARY.FlatAppearance.BorderSize = 0;
      this.btnITHSUMMARY.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnITHSUMMARY.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnITHSUMMARY.FlatStyle = FlatStyle.Flat;
      this.btnITHSUMMARY.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnITHSUMMARY.Location = new Point(0, 661);
      this.btnITHSUMMARY.Name = "btnITHSUMMARY";
      this.btnITHSUMMARY.OnHoverBorderColor = Color.Orange;
      this.btnITHSUMMARY.OnHoverButtonColor = Color.Orange;
      this.btnITHSUMMARY.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnITHSUMMARY.Size = new Size(209, 32);
      this.btnITHSUMMARY.TabIndex = 42;
      this.btnITHSUMMARY.Text = "INWARD TRIP SUMMARY";
      this.btnITHSUMMARY.TextColor = Color.White;
      this.btnITHSUMMARY.UseVisualStyleBackColor = true;
      this.btnITHSUMMARY.Click += new EventHandler(this.btnITHSUMMARY_Click);
      this.btnGROUPMASTER.BorderColor = Color.Orange;
      this.btnGROUPMASTER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnGROUPMASTER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnGROUPMASTER.FlatAppearance.BorderSize = 0;
      this.btnGROUPMASTER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnGROUPMASTER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnGROUPMASTER.FlatStyle = FlatStyle.Flat;
      this.btnGROUPMASTER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnGROUPMASTER.Location = new Point(0, 694);
      this.btnGROUPMASTER.Name = "btnGROUPMASTER";
      this.btnGROUPMASTER.OnHoverBorderColor = Color.Orange;
      this.btnGROUPMASTER.OnHoverButtonColor = Color.Orange;
      this.btnGROUPMASTER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnGROUPMASTER.Size = new Size(209, 32);
      this.btnGROUPMASTER.TabIndex = 43;
      this.btnGROUPMASTER.Text = "GROUP MASTER";
      this.btnGROUPMASTER.TextColor = Color.White;
      this.btnGROUPMASTER.UseVisualStyleBackColor = true;
      this.btnGROUPMASTER.Click += new EventHandler(this.btnGROUPMASTER_Click);
      this.btnPERMITMASTER.BorderColor = Color.Orange;
      this.btnPERMITMASTER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnPERMITMASTER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPERMITMASTER.FlatAppearance.BorderSize = 0;
      this.btnPERMITMASTER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPERMITMASTER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPERMITMASTER.FlatStyle = FlatStyle.Flat;
      this.btnPERMITMASTER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnPERMITMASTER.Location = new Point(0, 727);
      this.btnPERMITMASTER.Name = "btnPERMITMASTER";
      this.btnPERMITMASTER.OnHoverBorderColor = Color.Orange;
      this.btnPERMITMASTER.OnHoverButtonColor = Color.Orange;
      this.btnPERMITMASTER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnPERMITMASTER.Size = new Size(209, 32);
      this.btnPERMITMASTER.TabIndex = 44;
      this.btnPERMITMASTER.Text = "PERMIT MASTER";
      this.btnPERMITMASTER.TextColor = Color.White;
      this.btnPERMITMASTER.UseVisualStyleBackColor = true;
      this.btnPERMITMASTER.Click += new EventHandler(this.btnPERMITMASTER_Click);
      this.btnSETHEADERFOOTER.BorderColor = Color.Orange;
      this.btnSETHEADERFOOTER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnSETHEADERFOOTER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSETHEADERFOOTER.FlatAppearance.BorderSize = 0;
      this.btnSETHEADERFOOTER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSETHEADERFOOTER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnSETHEADERFOOTER.FlatStyle = FlatStyle.Flat;
      this.btnSETHEADERFOOTER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSETHEADERFOOTER.Location = new Point(0, 760);
      this.btnSETHEADERFOOTER.Name = "btnSETHEADERFOOTER";
      this.btnSETHEADERFOOTER.OnHoverBorderColor = Color.Orange;
      this.btnSETHEADERFOOTER.OnHoverButtonColor = Color.Orange;
      this.btnSETHEADERFOOTER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnSETHEADERFOOTER.Size = new Size(209, 32);
      this.btnSETHEADERFOOTER.TabIndex = 45;
      this.btnSETHEADERFOOTER.Text = "SET HEADER FOOTER";
      this.btnSETHEADERFOOTER.TextColor = Color.White;
      this.btnSETHEADERFOOTER.UseVisualStyleBackColor = true;
      this.btnSETHEADERFOOTER.Click += new EventHandler(this.btnSETHEADERFOOTER_Click);
      this.mISCELLANEOUSREPORTSToolStripMenuItem.DropDownItems.Add(this.fREEREPORTOTHToolStripMenuItem);
      this.fREEREPORTOTHToolStripMenuItem.Name = "fREEREPORTOTHToolStripMenuItem";
      this.fREEREPORTOTHToolStripMenuItem.Text = "FREE REPORT (OTHER TRIP)";
      this.fREEREPORTOTHToolStripMenuItem.Click += new EventHandler(this.fREEREPORTOTHToolStripMenuItem_Click);
      this.bILTYRELATEDREPORTSToolStripMenuItem.DropDownItems.Add(this.iNWARDTRIPHISTORYSUMMARYToolStripMenuItem);
      this.iNWARDTRIPHISTORYSUMMARYToolStripMenuItem.Name = "iNWARDTRIPHISTORYSUMMARYToolStripMenuItem";
      this.iNWARDTRIPHISTORYSUMMARYToolStripMenuItem.Text = "INWARD TRIP HISTORY SUMMARY";
      this.iNWARDTRIPHISTORYSUMMARYToolStripMenuItem.Click += new EventHandler(this.iNWARDTRIPHISTORYSUMMARYToolStripMenuItem_Click);
      this.bILTYRELATEDREPORTSToolStripMenuItem.DropDownItems.Add(this.tRANSACTIONHISTORYDETAILToolStripMenuItem);
      this.tRANSACTIONHISTORYDETAILToolStripMenuItem.Name = "tRANSACTIONHISTORYDETAILToolStripMenuItem";
      this.tRANSACTIONHISTORYDETAILToolStripMenuItem.Text = "TRANSACTION HISTORY DETAIL";
      this.tRANSACTIONHISTORYDETAILToolStripMenuItem.Click += new EventHandler(this.tRANSACTIONHISTORYDETAILToolStripMenuItem_Click);
      this.btnASPAYMENT.BorderColor = Color.Orange;
      this.btnASPAYMENT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnASPAYMENT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnASPAYMENT.FlatAppearance.BorderSize = 0;
      this.btnASPAYMENT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnASPAYMENT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnASPAYMENT.FlatStyle = FlatStyle.Flat;
      this.btnASPAYMENT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnASPAYMENT.Location = new Point(0, 529);
      this.btnASPAYMENT.Name = "btnASPAYMENT";
      this.btnASPAYMENT.OnHoverBorderColor = Color.Orange;
      this.btnASPAYMENT.OnHoverButtonColor = Color.Orange;
      this.btnASPAYMENT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnASPAYMENT.Size = new Size(209, 32);
      this.btnASPAYMENT.TabIndex = 19;
      this.btnASPAYMENT.Text = "PAYMENT VOUCHER";
      this.btnASPAYMENT.TextColor = Color.White;
      this.btnASPAYMENT.UseVisualStyleBackColor = true;
      this.btnASPAYMENT.Click += new EventHandler(this.btnASPAYMENT_Click);
      this.btnARRECEIPT.BorderColor = Color.Orange;
      this.btnARRECEIPT.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnARRECEIPT.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnARRECEIPT.FlatAppearance.BorderSize = 0;
      this.btnARRECEIPT.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnARRECEIPT.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnARRECEIPT.FlatStyle = FlatStyle.Flat;
      this.btnARRECEIPT.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnARRECEIPT.Location = new Point(0, 496);
      this.btnARRECEIPT.Name = "btnARRECEIPT";
      this.btnARRECEIPT.OnHoverBorderColor = Color.Orange;
      this.btnARRECEIPT.OnHoverButtonColor = Color.Orange;
      this.btnARRECEIPT.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnARRECEIPT.Size = new Size(209, 32);
      this.btnARRECEIPT.TabIndex = 18;
      this.btnARRECEIPT.Text = "RECEIPT VOUCHER";
      this.btnARRECEIPT.TextColor = Color.White;
      this.btnARRECEIPT.UseVisualStyleBackColor = true;
      this.btnARRECEIPT.Click += new EventHandler(this.btnARRECEIPT_Click);
      this.btnGENERATEBILL.BorderColor = Color.Orange;
      this.btnGENERATEBILL.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnGENERATEBILL.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnGENERATEBILL.FlatAppearance.BorderSize = 0;
      this.btnGENERATEBILL.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnGENERATEBILL.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnGENERATEBILL.FlatStyle = FlatStyle.Flat;
      this.btnGENERATEBILL.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnGENERATEBILL.Location = new Point(0, 298);
      this.btnGENERATEBILL.Name = "btnGENERATEBILL";
      this.btnGENERATEBILL.OnHoverBorderColor = Color.Orange;
      this.btnGENERATEBILL.OnHoverButtonColor = Color.Orange;
      this.btnGENERATEBILL.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnGENERATEBILL.Size = new Size(209, 32);
      this.btnGENERATEBILL.TabIndex = 12;
      this.btnGENERATEBILL.Text = "GENERATE BILL";
      this.btnGENERATEBILL.TextColor = Color.White;
      this.btnGENERATEBILL.UseVisualStyleBackColor = true;
      this.btnGENERATEBILL.Click += new EventHandler(this.btnGENERATEBILL_Click);
      this.btnDBHEADMASTER.BorderColor = Color.Orange;
      this.btnDBHEADMASTER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnDBHEADMASTER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnDBHEADMASTER.FlatAppearance.BorderSize = 0;
      this.btnDBHEADMASTER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnDBHEADMASTER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnDBHEADMASTER.FlatStyle = FlatStyle.Flat;
      this.btnDBHEADMASTER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnDBHEADMASTER.Location = new Point(0, 199);
      this.btnDBHEADMASTER.Name = "btnDBHEADMASTER";
      this.btnDBHEADMASTER.OnHoverBorderColor = Color.Orange;
      this.btnDBHEADMASTER.OnHoverButtonColor = Color.Orange;
      this.btnDBHEADMASTER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnDBHEADMASTER.Size = new Size(209, 32);
      this.btnDBHEADMASTER.TabIndex = 7;
      this.btnDBHEADMASTER.Text = "DAYBOOK HEAD MASTER";
      this.btnDBHEADMASTER.TextColor = Color.White;
      this.btnDBHEADMASTER.UseVisualStyleBackColor = true;
      this.btnDBHEADMASTER.Click += new EventHandler(this.btnDBHEADMASTER_Click);
      this.btnBILTY.BorderColor = Color.Orange;
      this.btnBILTY.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnBILTY.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBILTY.FlatAppearance.BorderSize = 0;
      this.btnBILTY.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBILTY.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnBILTY.FlatStyle = FlatStyle.Flat;
      this.btnBILTY.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnBILTY.Location = new Point(0, 265);
      this.btnBILTY.Name = "btnBILTY";
      this.btnBILTY.OnHoverBorderColor = Color.Orange;
      this.btnBILTY.OnHoverButtonColor = Color.Orange;
      this.btnBILTY.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnBILTY.Size = new Size(209, 32);
      this.btnBILTY.TabIndex = 9;
      this.btnBILTY.Text = "BILTY";
      this.btnBILTY.TextColor = Color.White;
      this.btnBILTY.UseVisualStyleBackColor = true;
      this.btnBILTY.Click += new EventHandler(this.btnBUILTY_Click);
      this.btnPARTYMASTER.BorderColor = Color.Orange;
      this.btnPARTYMASTER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnPARTYMASTER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPARTYMASTER.FlatAppearance.BorderSize = 0;
      this.btnPARTYMASTER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPARTYMASTER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnPARTYMASTER.FlatStyle = FlatStyle.Flat;
      this.btnPARTYMASTER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnPARTYMASTER.Location = new Point(0, 100);
      this.btnPARTYMASTER.Name = "btnPARTYMASTER";
      this.btnPARTYMASTER.OnHoverBorderColor = Color.Orange;
      this.btnPARTYMASTER.OnHoverButtonColor = Color.Orange;
      this.btnPARTYMASTER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnPARTYMASTER.Size = new Size(209, 32);
      this.btnPARTYMASTER.TabIndex = 4;
      this.btnPARTYMASTER.Text = "PARTY MASTER";
      this.btnPARTYMASTER.TextColor = Color.White;
      this.btnPARTYMASTER.UseVisualStyleBackColor = true;
      this.btnPARTYMASTER.Click += new EventHandler(this.btnPARTYMASTER_Click);
      this.btnVEHICLEMASTER.BorderColor = Color.Orange;
      this.btnVEHICLEMASTER.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnVEHICLEMASTER.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEMASTER.FlatAppearance.BorderSize = 0;
      this.btnVEHICLEMASTER.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEMASTER.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnVEHICLEMASTER.FlatStyle = FlatStyle.Flat;
      this.btnVEHICLEMASTER.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnVEHICLEMASTER.Location = new Point(0, 133);
      this.btnVEHICLEMASTER.Name = "btnVEHICLEMASTER";
      this.btnVEHICLEMASTER.OnHoverBorderColor = Color.Orange;
      this.btnVEHICLEMASTER.OnHoverButtonColor = Color.Orange;
      this.btnVEHICLEMASTER.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnVEHICLEMASTER.Size = new Size(209, 32);
      this.btnVEHICLEMASTER.TabIndex = 5;
      this.btnVEHICLEMASTER.Text = "VEHICLE MASTER";
      this.btnVEHICLEMASTER.TextColor = Color.White;
      this.btnVEHICLEMASTER.UseVisualStyleBackColor = true;
      this.btnVEHICLEMASTER.Click += new EventHandler(this.btnVEHICLEMASTER_Click);
      this.btnCROUTE.BorderColor = Color.Orange;
      this.btnCROUTE.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnCROUTE.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCROUTE.FlatAppearance.BorderSize = 0;
      this.btnCROUTE.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCROUTE.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCROUTE.FlatStyle = FlatStyle.Flat;
      this.btnCROUTE.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnCROUTE.Location = new Point(0, 67);
      this.btnCROUTE.Name = "btnCROUTE";
      this.btnCROUTE.OnHoverBorderColor = Color.Orange;
      this.btnCROUTE.OnHoverButtonColor = Color.Orange;
      this.btnCROUTE.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnCROUTE.Size = new Size(209, 32);
      this.btnCROUTE.TabIndex = 3;
      this.btnCROUTE.Text = "CREATE ROUTE";
      this.btnCROUTE.TextColor = Color.White;
      this.btnCROUTE.UseVisualStyleBackColor = true;
      this.btnCROUTE.Click += new EventHandler(this.btnCROUTE_Click);
      this.btnCP.BorderColor = Color.Orange;
      this.btnCP.ButtonColor = Color.FromArgb(11, 29, 36);
      this.btnCP.FlatAppearance.BorderColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCP.FlatAppearance.BorderSize = 0;
      this.btnCP.FlatAppearance.MouseDownBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCP.FlatAppearance.MouseOverBackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.btnCP.FlatStyle = FlatStyle.Flat;
      this.btnCP.Font = new Font("Yu Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnCP.Location = new Point(0, 1);
      this.btnCP.Name = "btnCP";
      this.btnCP.OnHoverBorderColor = Color.Orange;
      this.btnCP.OnHoverButtonColor = Color.Orange;
      this.btnCP.OnHoverTextColor = Color.FromArgb(11, 29, 36);
      this.btnCP.Size = new Size(209, 32);
      this.btnCP.TabIndex = 1;
      this.btnCP.Text = "CREATE MATERIAL";
      this.btnCP.TextColor = Color.White;
      this.btnCP.UseVisualStyleBackColor = true;
      this.btnCP.Click += new EventHandler(this.btnCP_Click);
      this.menuStrip1.BackColor = SystemColors.ActiveCaption;
      this.menuStrip1.Items.AddRange(new ToolStripItem[6]
      {
         this.aDMINISTRATORToolStripMenuItem,
         this.mASTERToolStripMenuItem,
         this.tRANSACTIONToolStripMenuItem,
         this.rEPORTSToolStripMenuItem,
         this.tYRETRANSACTIONToolStripMenuItem,
         this.windowsToolStripMenuItem
      });
      this.menuStrip1.Location = new Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new Size(881, 24);
      this.menuStrip1.TabIndex = 21;
      this.menuStrip1.Text = "menuStrip1";
      this.aDMINISTRATORToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[15]
      {
         this.cOMPANYMODIFICATIONToolStripMenuItem,
         this.cREATEFIRMToolStripMenuItem,
         this.cREATEUSERToolStripMenuItem,
         this.uSERPERMISSIONToolStripMenuItem,
         this.cHANGEPASSWORDToolStripMenuItem,
         this.dATABASEBACKUPToolStripMenuItem,
         this.dEFAULTFORMToolStripMenuItem,
         this.dISPLAYFORMToolStripMenuItem,
         this.bILLFORMATCONFIGURATIONToolStripMenuItem,
         this.cONFIGURECUSTOMMESSAGEToolStripMenuItem,
         this.rEFERENCESETUPToolStripMenuItem,
         this.oPERATIONALLOGToolStripMenuItem,
         this.aLLOWEDFIRMToolStripMenuItem,
         this.lOGOUTToolStripMenuItem,
         this.eXITToolStripMenuItem
      });
      this.aDMINISTRATORToolStripMenuItem.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.aDMINISTRATORToolStripMenuItem.ForeColor = Color.Black;
      this.aDMINISTRATORToolStripMenuItem.Name = "aDMINISTRATORToolStripMenuItem";
      this.aDMINISTRATORToolStripMenuItem.Size = new Size(138, 20);
      this.aDMINISTRATORToolStripMenuItem.Text = "ADMINISTRATOR";
      this.cOMPANYMODIFICATIONToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cOMPANYMODIFICATIONToolStripMenuItem.Name = "cOMPANYMODIFICATIONToolStripMenuItem";
      this.cOMPANYMODIFICATIONToolStripMenuItem.Size = new Size(288, 24);
      this.cOMPANYMODIFICATIONToolStripMenuItem.Text = "COMPANY MODIFICATION";
      this.cOMPANYMODIFICATIONToolStripMenuItem.Click += new EventHandler(this.cOMPANYMODIFICATIONToolStripMenuItem_Click);
      this.cREATEFIRMToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cREATEFIRMToolStripMenuItem.Name = "cREATEFIRMToolStripMenuItem";
      this.cREATEFIRMToolStripMenuItem.Size = new Size(288, 24);
      this.cREATEFIRMToolStripMenuItem.Text = "CREATE FIRM";
      this.cREATEFIRMToolStripMenuItem.Click += new EventHandler(this.cREATEFIRMToolStripMenuItem_Click);
      this.cREATEUSERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cREATEUSERToolStripMenuItem.Name = "cREATEUSERToolStripMenuItem";
      this.cREATEUSERToolStripMenuItem.Size = new Size(288, 24);
      this.cREATEUSERToolStripMenuItem.Text = "CREATE USER";
      this.cREATEUSERToolStripMenuItem.Click += new EventHandler(this.cREATEUSERToolStripMenuItem_Click);
      this.uSERPERMISSIONToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.uSERPERMISSIONToolStripMenuItem.Name = "uSERPERMISSIONToolStripMenuItem";
      this.uSERPERMISSIONToolStripMenuItem.Size = new Size(288, 24);
      this.uSERPERMISSIONToolStripMenuItem.Text = "USER PERMISSION";
      this.uSERPERMISSIONToolStripMenuItem.Click += new EventHandler(this.uSERPERMISSIONToolStripMenuItem_Click);
      this.cHANGEPASSWORDToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cHANGEPASSWORDToolStripMenuItem.Name = "cHANGEPASSWORDToolStripMenuItem";
      this.cHANGEPASSWORDToolStripMenuItem.Size = new Size(288, 24);
      this.cHANGEPASSWORDToolStripMenuItem.Text = "CHANGE PASSWORD";
      this.cHANGEPASSWORDToolStripMenuItem.Click += new EventHandler(this.cHANGEPASSWORDToolStripMenuItem_Click);
      this.dATABASEBACKUPToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.dATABASEBACKUPToolStripMenuItem.Name = "dATABASEBACKUPToolStripMenuItem";
      this.dATABASEBACKUPToolStripMenuItem.Size = new Size(288, 24);
      this.dATABASEBACKUPToolStripMenuItem.Text = "DATABASE BACKUP";
      this.dATABASEBACKUPToolStripMenuItem.Click += new EventHandler(this.dATABASEBACKUPToolStripMenuItem_Click);
      this.dEFAULTFORMToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.dEFAULTFORMToolStripMenuItem.Name = "dEFAULTFORMToolStripMenuItem";
      this.dEFAULTFORMToolStripMenuItem.Size = new Size(288, 24);
      this.dEFAULTFORMToolStripMenuItem.Text = "DEFAULT FORM";
      this.dEFAULTFORMToolStripMenuItem.Click += new EventHandler(this.dEFAULTFORMToolStripMenuItem_Click);
      this.dISPLAYFORMToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.dISPLAYFORMToolStripMenuItem.Name = "dISPLAYFORMToolStripMenuItem";
      this.dISPLAYFORMToolStripMenuItem.Size = new Size(288, 24);
      this.dISPLAYFORMToolStripMenuItem.Text = "DISPLAY FORM";
      this.dISPLAYFORMToolStripMenuItem.Click += new EventHandler(this.dISPLAYFORMToolStripMenuItem_Click);
      this.bILLFORMATCONFIGURATIONToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.bILLFORMATCONFIGURATIONToolStripMenuItem.Name = "bILLFORMATCONFIGURATIONToolStripMenuItem";
      this.bILLFORMATCONFIGURATIONToolStripMenuItem.Size = new Size(288, 24);
      this.bILLFORMATCONFIGURATIONToolStripMenuItem.Text = "BILL FORMAT CONFIGURATION";
      this.bILLFORMATCONFIGURATIONToolStripMenuItem.Click += new EventHandler(this.bILLFORMATCONFIGURATIONToolStripMenuItem_Click);
      this.cONFIGURECUSTOMMESSAGEToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold);
      this.cONFIGURECUSTOMMESSAGEToolStripMenuItem.Name = "cONFIGURECUSTOMMESSAGEToolStripMenuItem";
      this.cONFIGURECUSTOMMESSAGEToolStripMenuItem.Size = new Size(288, 24);
      this.cONFIGURECUSTOMMESSAGEToolStripMenuItem.Text = "CONFIGURE CUSTOM MESSAGE";
      this.cONFIGURECUSTOMMESSAGEToolStripMenuItem.Click += new EventHandler(this.cONFIGURECUSTOMMESSAGEToolStripMenuItem_Click);
      this.rEFERENCESETUPToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.rEFERENCESETUPToolStripMenuItem.Name = "rEFERENCESETUPToolStripMenuItem";
      this.rEFERENCESETUPToolStripMenuItem.Size = new Size(288, 24);
      this.rEFERENCESETUPToolStripMenuItem.Text = "REFERENCE SETUP";
      this.rEFERENCESETUPToolStripMenuItem.Click += new EventHandler(this.rEFERENCESETUPToolStripMenuItem_Click);
      this.aLLOWEDFIRMToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.aLLOWEDFIRMToolStripMenuItem.Name = "aLLOWEDFIRMToolStripMenuItem";
      this.aLLOWEDFIRMToolStripMenuItem.Size = new Size(288, 24);
      this.aLLOWEDFIRMToolStripMenuItem.Text = "ALLOWED FIRM";
      this.aLLOWEDFIRMToolStripMenuItem.Click += new EventHandler(this.aLLOWEDFIRMToolStripMenuItem_Click);
      this.lOGOUTToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lOGOUTToolStripMenuItem.Name = "lOGOUTToolStripMenuItem";
      this.lOGOUTToolStripMenuItem.Size = new Size(288, 24);
      this.lOGOUTToolStripMenuItem.Text = "LOGOUT";
      this.lOGOUTToolStripMenuItem.Click += new EventHandler(this.lOGOUTToolStripMenuItem_Click);
      this.eXITToolStripMenuItem.BackColor = Color.White;
      this.eXITToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.eXITToolStripMenuItem.Name = "eXITToolStripMenuItem";
      this.eXITToolStripMenuItem.Size = new Size(288, 24);
      this.eXITToolStripMenuItem.Text = "EXIT";
      this.eXITToolStripMenuItem.Click += new EventHandler(this.eXITToolStripMenuItem_Click);
      this.mASTERToolStripMenuItem.BackColor = Color.Transparent;
      this.mASTERToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[19]
      {
         this.cREATEPARTICULARLOCATIONToolStripMenuItem,
         this.cREATEPRODUCTToolStripMenuItem,
         this.cREATEROUTEToolStripMenuItem,
         this.gROUPMASTERoolStripMenuItem,
         this.pERMITSUBPERMITMASTERToolStripMenuItem,
         this.sETHEADERFOOTERToolStripMenuItem,
         this.pARTYMASTERToolStripMenuItem,
         this.vEHICLEMASTERToolStripMenuItem,
         this.fUELMASTERToolStripMenuItem,
         this.eMPLOYEEMASTERToolStripMenuItem,
         this.bANKMASTERToolStripMenuItem,
         this.uOMMASTERToolStripMenuItem,
         this.oTHERMASTERToolStripMenuItem,
         this.tAXCODESETUPToolStripMenuItem,
         this.tAXSTRUCTUREToolStripMenuItem,
         this.sETTLEMENTMASTERToolStripMenuItem,
         this.sALARYDEDUCTIONMASTERToolStripMenuItem,
         this.cONFIGUREEMPLOYEESALARYToolStripMenuItem,
         this.wORKMASTERToolStripMenuItem
      });
      this.mASTERToolStripMenuItem.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.mASTERToolStripMenuItem.ForeColor = Color.Black;
      this.mASTERToolStripMenuItem.Name = "mASTERToolStripMenuItem";
      this.mASTERToolStripMenuItem.Size = new Size(77, 20);
      this.mASTERToolStripMenuItem.Text = "MASTER";
      this.cREATEPARTICULARLOCATIONToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cREATEPARTICULARLOCATIONToolStripMenuItem.Name = "cREATEPARTICULARLOCATIONToolStripMenuItem";
      this.cREATEPARTICULARLOCATIONToolStripMenuItem.Size = new Size(287, 24);
      this.cREATEPARTICULARLOCATIONToolStripMenuItem.Text = "CREATE MATERIAL/LOCATION";
      this.cREATEPARTICULARLOCATIONToolStripMenuItem.Click += new EventHandler(this.cREATEPARTICULARLOCATIONToolStripMenuItem_Click);
      this.cREATEPRODUCTToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cREATEPRODUCTToolStripMenuItem.Name = "cREATEPRODUCTToolStripMenuItem";
      this.cREATEPRODUCTToolStripMenuItem.Size = new Size(287, 24);
      this.cREATEPRODUCTToolStripMenuItem.Text = "CREATE PRODUCT";
      this.cREATEPRODUCTToolStripMenuItem.Click += new EventHandler(this.cREATEPRODUCTToolStripMenuItem_Click);
      this.cREATEROUTEToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cREATEROUTEToolStripMenuItem.Name = "cREATEROUTEToolStripMenuItem";
      this.cREATEROUTEToolStripMenuItem.Size = new Size(287, 24);
      this.cREATEROUTEToolStripMenuItem.Text = "CREATE ROUTE";
      this.cREATEROUTEToolStripMenuItem.Click += new EventHandler(this.cREATEROUTEToolStripMenuItem_Click);
      this.gROUPMASTERoolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.gROUPMASTERoolStripMenuItem.Name = "gROUPMASTERoolStripMenuItem";
      this.gROUPMASTERoolStripMenuItem.Size = new Size(287, 24);
      this.gROUPMASTERoolStripMenuItem.Text = "GROUP/SUBGROUP MASTER";
      this.gROUPMASTERoolStripMenuItem.Click += new EventHandler(this.gROUPMASTERoolStripMenuItem_Click);
      this.pERMITSUBPERMITMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.pERMITSUBPERMITMASTERToolStripMenuItem.Name = "pERMITSUBPERMITMASTERToolStripMenuItem";
      this.pERMITSUBPERMITMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.pERMITSUBPERMITMASTERToolStripMenuItem.Text = "PERMIT/SUBPERMIT MASTER";
      this.pERMITSUBPERMITMASTERToolStripMenuItem.Click += new EventHandler(this.pERMITSUBPERMITMASTERToolStripMenuItem_Click);
      this.sETHEADERFOOTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.sETHEADERFOOTERToolStripMenuItem.Name = "sETHEADERFOOTERToolStripMenuItem";
      this.sETHEADERFOOTERToolStripMenuItem.Size = new Size(287, 24);
      this.sETHEADERFOOTERToolStripMenuItem.Text = "SET HEADER && FOOTER";
      this.sETHEADERFOOTERToolStripMenuItem.Click += new EventHandler(this.sETHEADERFOOTERToolStripMenuItem_Click);
      this.pARTYMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.pARTYMASTERToolStripMenuItem.Name = "pARTYMASTERToolStripMenuItem";
      this.pARTYMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.pARTYMASTERToolStripMenuItem.Text = "PARTY MASTER";
      this.pARTYMASTERToolStripMenuItem.Click += new EventHandler(this.pARTYMASTERToolStripMenuItem_Click);
      this.vEHICLEMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.vEHICLEMASTERToolStripMenuItem.Name = "vEHICLEMASTERToolStripMenuItem";
      this.vEHICLEMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.vEHICLEMASTERToolStripMenuItem.Text = "VEHICLE MASTER";
      this.vEHICLEMASTERToolStripMenuItem.Click += new EventHandler(this.vEHICLEMASTERToolStripMenuItem_Click);
      this.fUELMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.fUELMASTERToolStripMenuItem.Name = "fUELMASTERToolStripMenuItem";
      this.fUELMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.fUELMASTERToolStripMenuItem.Text = "FUEL MASTER";
      this.fUELMASTERToolStripMenuItem.Click += new EventHandler(this.fUELMASTERToolStripMenuItem_Click);
      this.eMPLOYEEMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.eMPLOYEEMASTERToolStripMenuItem.Name = "eMPLOYEEMASTERToolStripMenuItem";
      this.eMPLOYEEMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.eMPLOYEEMASTERToolStripMenuItem.Text = "EMPLOYEE MASTER";
      this.eMPLOYEEMASTERToolStripMenuItem.Click += new EventHandler(this.eMPLOYEEMASTERToolStripMenuItem_Click);
      this.bANKMASTERToolStripMenuItem.Name = "bANKMASTERToolStripMenuItem";
      this.bANKMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.bANKMASTERToolStripMenuItem.Text = "BANK MASTER";
      this.bANKMASTERToolStripMenuItem.Click += new EventHandler(this.bANKMASTERToolStripMenuItem_Click);
      this.uOMMASTERToolStripMenuItem.Name = "uOMMASTERToolStripMenuItem";
      this.uOMMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.uOMMASTERToolStripMenuItem.Text = "UOM MASTER";
      this.uOMMASTERToolStripMenuItem.Click += new EventHandler(this.uOMMASTERToolStripMenuItem_Click);
      this.oTHERMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.oTHERMASTERToolStripMenuItem.Name = "oTHERMASTERToolStripMenuItem";
      this.oTHERMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.oTHERMASTERToolStripMenuItem.Text = "OTHER MASTER";
      this.oTHERMASTERToolStripMenuItem.Click += new EventHandler(this.oTHERMASTERToolStripMenuItem_Click);
      this.tAXCODESETUPToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.tAXCODESETUPToolStripMenuItem.Name = "tAXCODESETUPToolStripMenuItem";
      this.tAXCODESETUPToolStripMenuItem.Size = new Size(287, 24);
      this.tAXCODESETUPToolStripMenuItem.Text = "TAX CODE SETUP";
      this.tAXCODESETUPToolStripMenuItem.Click += new EventHandler(this.tAXCODESETUPToolStripMenuItem_Click);
      this.tAXSTRUCTUREToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.tAXSTRUCTUREToolStripMenuItem.Name = "tAXSTRUCTUREToolStripMenuItem";
      this.tAXSTRUCTUREToolStripMenuItem.Size = new Size(287, 24);
      this.tAXSTRUCTUREToolStripMenuItem.Text = "TAX STRUCTURE";
      this.tAXSTRUCTUREToolStripMenuItem.Click += new EventHandler(this.tAXSTRUCTUREToolStripMenuItem_Click);
      this.sETTLEMENTMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.sETTLEMENTMASTERToolStripMenuItem.Name = "sETTLEMENTMASTERToolStripMenuItem";
      this.sETTLEMENTMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.sETTLEMENTMASTERToolStripMenuItem.Text = "SETTLEMENT MASTER";
      this.sETTLEMENTMASTERToolStripMenuItem.Click += new EventHandler(this.sETTLEMENTMASTERToolStripMenuItem_Click);
      this.sALARYDEDUCTIONMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.sALARYDEDUCTIONMASTERToolStripMenuItem.Name = "sALARYDEDUCTIONMASTERToolStripMenuItem";
      this.sALARYDEDUCTIONMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.sALARYDEDUCTIONMASTERToolStripMenuItem.Text = "SALARY/DEDUCTION MASTER";
      this.sALARYDEDUCTIONMASTERToolStripMenuItem.Click += new EventHandler(this.sALARYDEDUCTIONMASTERToolStripMenuItem_Click);
      this.cONFIGUREEMPLOYEESALARYToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.cONFIGUREEMPLOYEESALARYToolStripMenuItem.Name = "cONFIGUREEMPLOYEESALARYToolStripMenuItem";
      this.cONFIGUREEMPLOYEESALARYToolStripMenuItem.Size = new Size(287, 24);
      this.cONFIGUREEMPLOYEESALARYToolStripMenuItem.Text = "CONFIGURE EMPLOYEE SALARY";
      this.cONFIGUREEMPLOYEESALARYToolStripMenuItem.Click += new EventHandler(this.cONFIGUREEMPLOYEESALARYToolStripMenuItem_Click);
      this.wORKMASTERToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.wORKMASTERToolStripMenuItem.Name = "wORKMASTERToolStripMenuItem";
      this.wORKMASTERToolStripMenuItem.Size = new Size(287, 24);
      this.wORKMASTERToolStripMenuItem.Text = "WORK MASTER";
      this.wORKMASTERToolStripMenuItem.Click += new EventHandler(this.wORKMASTERToolStripMenuItem_Click);
      this.tRANSACTIONToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[5]
      {
         this.bILTYMANAGEMENTToolStripMenuItem,
         this.bILLINGACCOUNTSToolStripMenuItem,
         this.aCCOUNTSVOUCHERENTRYToolStripMenuItem,
         this.eMPLOYEEPAYROLLMANAGEMENTToolStripMenuItem,
         this.mISCELLANEOUSToolStripMenuItem
      });
      this.tRANSACTIONToolStripMenuItem.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.tRANSACTIONToolStripMenuItem.ForeColor = Color.Black;
      this.tRANSACTIONToolStripMenuItem.Name = "tRANSACTIONToolStripMenuItem";
      this.tRANSACTIONToolStripMenuItem.Size = new Size(121, 20);
      this.tRANSACTIONToolStripMenuItem.Text = "TRANSACTION";
      this.bILTYMANAGEMENTToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[13]
      {
         this.bILTYToolStripMenuItem,
         this.bULKBILTYToolStripMenuItem,
         this.bILTYINWARDToolStripMenuItem,
         this.bILTYPRINTMANUALToolStripMenuItem,
         this.oNLINEBILTYMBToolStripMenuItem,
         this.bULKUPDATEBILTYToolStripMenuItem,
         this.eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem,
         this.cONSIGNMENTToolStripMenuItem,
         this.cONSIGNMENTNOTEToolStripMenuItem,
         this.cREATECHALLANToolStripMenuItem,
         this.uPDATETRIPHISTORYINWARDBULKToolStripMenuItem,
         this.tRIPHISTORYOUTWARDToolStripMenuItem,
         this.tRIPHISTORYINWARDToolStripMenuItem
      });
      this.bILTYMANAGEMENTToolStripMenuItem.Name = "bILTYMANAGEMENTToolStripMenuItem";
      this.bILTYMANAGEMENTToolStripMenuItem.Size = new Size(339, 22);
      this.bILTYMANAGEMENTToolStripMenuItem.Text = "BILTY MANAGEMENT";
      this.bILTYMANAGEMENTToolStripMenuItem.ToolTipText = "BILTY MANAGEMENT";
      this.bILTYToolStripMenuItem.Name = "bILTYToolStripMenuItem";
      this.bILTYToolStripMenuItem.Size = new Size(366, 22);
      this.bILTYToolStripMenuItem.Text = "BILTY";
      this.bILTYToolStripMenuItem.Click += new EventHandler(this.bILTYToolStripMenuItem_Click);
      this.bULKBILTYToolStripMenuItem.Name = "bULKBILTYToolStripMenuItem";
      this.bULKBILTYToolStripMenuItem.Size = new Size(366, 22);
      this.bULKBILTYToolStripMenuItem.Text = "BULK BILTY";
      this.bULKBILTYToolStripMenuItem.Click += new EventHandler(this.bULKBILTYToolStripMenuItem_Click);
      this.bILTYINWARDToolStripMenuItem.Name = "bILTYINWARDToolStripMenuItem";
      this.bILTYINWARDToolStripMenuItem.Size = new Size(366, 22);
      this.bILTYINWARDToolStripMenuItem.Text = "BILTY(INWARD)";
      this.bILTYINWARDToolStripMenuItem.Click += new EventHandler(this.bILTYINWARDToolStripMenuItem_Click);
      this.bILTYPRINTMANUALToolStripMenuItem.Name = "bILTYPRINTMANUALToolStripMenuItem";
      this.bILTYPRINTMANUALToolStripMenuItem.Size = new Size(366, 22);
      this.bILTYPRINTMANUALToolStripMenuItem.Text = "BILTY PRINT(MANUAL)";
      this.bILTYPRINTMANUALToolStripMenuItem.Click += new EventHandler(this.bILTYPRINTMANUALToolStripMenuItem_Click);
      this.oNLINEBILTYMBToolStripMenuItem.Name = "oNLINEBILTYMBToolStripMenuItem";
      this.oNLINEBILTYMBToolStripMenuItem.Size = new Size(366, 22);
      this.oNLINEBILTYMBToolStripMenuItem.Text = "ONLINE BILTY(MB)";
      this.oNLINEBILTYMBToolStripMenuItem.Click += new EventHandler(this.oNLINEBILTYMBToolStripMenuItem_Click);
      this.bULKUPDATEBILTYToolStripMenuItem.Name = "bULKUPDATEBILTYToolStripMenuItem";
      this.bULKUPDATEBILTYToolStripMenuItem.Size = new Size(366, 22);
      this.bULKUPDATEBILTYToolStripMenuItem.Text = "BULK UPDATE(BILTY)";
      this.bULKUPDATEBILTYToolStripMenuItem.Click += new EventHandler(this.bULKUPDATEBILTYToolStripMenuItem_Click);
      this.eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem.Name = "eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem";
      this.eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem.Size = new Size(366, 22);
      this.eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem.Text = "EXTRACT BILTY UPDATE(BILL TO - RATE)";
      this.eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem.Click += new EventHandler(this.eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem_Click);
      this.cONSIGNMENTToolStripMenuItem.Name = "cONSIGNMENTToolStripMenuItem";
      this.cONSIGNMENTToolStripMenuItem.Size = new Size(366, 22);
      this.cONSIGNMENTToolStripMenuItem.Text = "CONSIGNMENT";
      this.cONSIGNMENTToolStripMenuItem.Click += new EventHandler(this.cONSIGNMENTToolStripMenuItem_Click);
      this.cONSIGNMENTNOTEToolStripMenuItem.Name = "cONSIGNMENTNOTEToolStripMenuItem";
      this.cONSIGNMENTNOTEToolStripMenuItem.Size = new Size(366, 22);
      this.cONSIGNMENTNOTEToolStripMenuItem.Text = "CONSIGNMENT NOTE";
      this.cONSIGNMENTNOTEToolStripMenuItem.Click += new EventHandler(this.cONSIGNMENTNOTEToolStripMenuItem_Click);
      this.cREATECHALLANToolStripMenuItem.Name = "cREATECHALLANToolStripMenuItem";
      this.cREATECHALLANToolStripMenuItem.Size = new Size(366, 22);
      this.cREATECHALLANToolStripMenuItem.Text = "CREATE CHALLAN";
      this.cREATECHALLANToolStripMenuItem.Click += new EventHandler(this.cREATECHALLANToolStripMenuItem_Click);
      this.uPDATETRIPHISTORYINWARDBULKToolStripMenuItem.Name = "uPDATETRIPHISTORYINWARDBULKToolStripMenuItem";
      this.uPDATETRIPHISTORYINWARDBULKToolStripMenuItem.Size = new Size(366, 22);
      this.uPDATETRIPHISTORYINWARDBULKToolStripMenuItem.Text = "UPDATE TRIP HISTORY(INWARD BULK)";
      this.uPDATETRIPHISTORYINWARDBULKToolStripMenuItem.Click += new EventHandler(this.uPDATETRIPHISTORYINWARDBULKToolStripMenuItem_Click);
      this.tRIPHISTORYOUTWARDToolStripMenuItem.Name = "tRIPHISTORYOUTWARDToolStripMenuItem";
      this.tRIPHISTORYOUTWARDToolStripMenuItem.Size = new Size(366, 22);
      this.tRIPHISTORYOUTWARDToolStripMenuItem.Text = "TRIP HISTORY(OUTWARD)";
      this.tRIPHISTORYOUTWARDToolStripMenuItem.Click += new EventHandler(this.tRIPHISTORYOUTWARDToolStripMenuItem_Click);
      this.tRIPHISTORYINWARDToolStripMenuItem.Name = "tRIPHISTORYINWARDToolStripMenuItem";
      this.tRIPHISTORYINWARDToolStripMenuItem.Size = new Size(366, 22);
      this.tRIPHISTORYINWARDToolStripMenuItem.Text = "TRIP HISTORY(INWARD)";
      this.tRIPHISTORYINWARDToolStripMenuItem.Click += new EventHandler(this.tRIPHISTORYINWARDToolStripMenuItem_Click);
      this.bILLINGACCOUNTSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[10]
      {
         this.gENERATEBILLToolStripMenuItem,
         this.iNWARDBILLToolStripMenuItem,
         this.sALEENTRYToolStripMenuItem,
         this.pURCHASEENTRYToolStripMenuItem,
         this.iSSUEENTRYToolStripMenuItem,
         this.cREDITNOTEENTRYToolStripMenuItem,
         this.dEBITNOTEENTRYToolStripMenuItem,
         this.vEHICLEMAINTENANCEToolStripMenuItem,
         this.sUPPLYCREDITToolStripMenuItem,
         this.gENERATEBILLMACHINEHIRINGToolStripMenuItem
      });
      this.bILLINGACCOUNTSToolStripMenuItem.Name = "bILLINGACCOUNTSToolStripMenuItem";
      this.bILLINGACCOUNTSToolStripMenuItem.Size = new Size(339, 22);
      this.bILLINGACCOUNTSToolStripMenuItem.Text = "BILLING && ACCOUNTS";
      this.gENERATEBILLToolStripMenuItem.Name = "gENERATEBILLToolStripMenuItem";
      this.gENERATEBILLToolStripMenuItem.Size = new Size(324, 22);
      this.gENERATEBILLToolStripMenuItem.Text = "GENERATE BILL";
      this.gENERATEBILLToolStripMenuItem.Click += new EventHandler(this.gENERATEBILLToolStripMenuItem_Click);
      this.iNWARDBILLToolStripMenuItem.Name = "iNWARDBILLToolStripMenuItem";
      this.iNWARDBILLToolStripMenuItem.Size = new Size(324, 22);
      this.iNWARDBILLToolStripMenuItem.Text = "INWARD BILL";
      this.iNWARDBILLToolStripMenuItem.Click += new EventHandler(this.iNWARDBILLToolStripMenuItem_Click);
      this.sALEENTRYToolStripMenuItem.Name = "sALEENTRYToolStripMenuItem";
      this.sALEENTRYToolStripMenuItem.Size = new Size(324, 22);
      this.sALEENTRYToolStripMenuItem.Text = "SALE ENTRY";
      this.sALEENTRYToolStripMenuItem.Click += new EventHandler(this.sALEENTRYToolStripMenuItem_Click);
      this.pURCHASEENTRYToolStripMenuItem.Name = "pURCHASEENTRYToolStripMenuItem";
      this.pURCHASEENTRYToolStripMenuItem.Size = new Size(324, 22);
      this.pURCHASEENTRYToolStripMenuItem.Text = "PURCHASE ENTRY";
      this.pURCHASEENTRYToolStripMenuItem.Click += new EventHandler(this.pURCHASEENTRYToolStripMenuItem_Click);
      this.iSSUEENTRYToolStripMenuItem.Name = "iSSUEENTRYToolStripMenuItem";
      this.iSSUEENTRYToolStripMenuItem.Size = new Size(324, 22);
      this.iSSUEENTRYToolStripMenuItem.Text = "ISSUE ENTRY";
      this.iSSUEENTRYToolStripMenuItem.Click += new EventHandler(this.iSSUEENTRYToolStripMenuItem_Click);
      this.cREDITNOTEENTRYToolStripMenuItem.Name = "cREDITNOTEENTRYToolStripMenuItem";
      this.cREDITNOTEENTRYToolStripMenuItem.Size = new Size(324, 22);
      this.cREDITNOTEENTRYToolStripMenuItem.Text = "CREDIT NOTE ENTRY";
      this.cREDITNOTEENTRYToolStripMenuItem.Click += new EventHandler(this.cREDITNOTEENTRYToolStripMenuItem_Click);
      this.dEBITNOTEENTRYToolStripMenuItem.Name = "dEBITNOTEENTRYToolStripMenuItem";
      this.dEBITNOTEENTRYToolStripMenuItem.Size = new Size(324, 22);
      this.dEBITNOTEENTRYToolStripMenuItem.Text = "DEBIT NOTE ENTRY";
      this.dEBITNOTEENTRYToolStripMenuItem.Click += new EventHandler(this.dEBITNOTEENTRYToolStripMenuItem_Click);
      this.vEHICLEMAINTENANCEToolStripMenuItem.Name = "vEHICLEMAINTENANCEToolStripMenuItem";
      this.vEHICLEMAINTENANCEToolStripMenuItem.Size = new Size(324, 22);
      this.vEHICLEMAINTENANCEToolStripMenuItem.Text = "VEHICLE MAINTENANCE";
      this.vEHICLEMAINTENANCEToolStripMenuItem.Click += new EventHandler(this.vEHICLEMAINTENANCEToolStripMenuItem_Click);
      this.sUPPLYCREDITToolStripMenuItem.Name = "sUPPLYCREDITToolStripMenuItem";
      this.sUPPLYCREDITToolStripMenuItem.Size = new Size(324, 22);
      this.sUPPLYCREDITToolStripMenuItem.Text = "SUPPLY CREDIT";
      this.sUPPLYCREDITToolStripMenuItem.Click += new EventHandler(this.sUPPLYCREDITToolStripMenuItem_Click);
      this.gENERATEBILLMACHINEHIRINGToolStripMenuItem.Name = "gENERATEBILLMACHINEHIRINGToolStripMenuItem";
      this.gENERATEBILLMACHINEHIRINGToolStripMenuItem.Size = new Size(324, 22);
      this.gENERATEBILLMACHINEHIRINGToolStripMenuItem.Text = "GENERATE BILL(MACHINE HIRING)";
      this.gENERATEBILLMACHINEHIRINGToolStripMenuItem.Click += new EventHandler(this.gENERATEBILLMACHINEHIRINGToolStripMenuItem_Click);
      this.aCCOUNTSVOUCHERENTRYToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[6]
      {
         this.rECEIPTVOUCHERToolStripMenuItem,
         this.pAYMENTVOUCHERToolStripMenuItem,
         this.jOURNALVOUCHERToolStripMenuItem,
         this.dAYBOOKMANAGEMENTToolStripMenuItem,
         this.iNTERTRANSFERBANKToolStripMenuItem,
         this.gENERALENTRYToolStripMenuItem
      });
      this.aCCOUNTSVOUCHERENTRYToolStripMenuItem.Name = "aCCOUNTSVOUCHERENTRYToolStripMenuItem";
      this.aCCOUNTSVOUCHERENTRYToolStripMenuItem.Size = new Size(339, 22);
      this.aCCOUNTSVOUCHERENTRYToolStripMenuItem.Text = "ACCOUNTS / VOUCHER ENTRY";
      this.rECEIPTVOUCHERToolStripMenuItem.Name = "rECEIPTVOUCHERToolStripMenuItem";
      this.rECEIPTVOUCHERToolStripMenuItem.Size = new Size(251, 22);
      this.rECEIPTVOUCHERToolStripMenuItem.Text = "RECEIPT VOUCHER";
      this.rECEIPTVOUCHERToolStripMenuItem.Click += new EventHandler(this.rECEIPTVOUCHERToolStripMenuItem_Click);
      this.pAYMENTVOUCHERToolStripMenuItem.Name = "pAYMENTVOUCHERToolStripMenuItem";
      this.pAYMENTVOUCHERToolStripMenuItem.Size = new Size(251, 22);
      this.pAYMENTVOUCHERToolStripMenuItem.Text = "PAYMENT VOUCHER";
      this.pAYMENTVOUCHERToolStripMenuItem.Click += new EventHandler(this.pAYMENTVOUCHERToolStripMenuItem_Click);
      this.jOURNALVOUCHERToolStripMenuItem.Name = "jOURNALVOUCHERToolStripMenuItem";
      this.jOURNALVOUCHERToolStripMenuItem.Size = new Size(251, 22);
      this.jOURNALVOUCHERToolStripMenuItem.Text = "JOURNAL VOUCHER";
      this.jOURNALVOUCHERToolStripMenuItem.Click += new EventHandler(this.jOURNALVOUCHERToolStripMenuItem_Click);
      this.dAYBOOKMANAGEMENTToolStripMenuItem.Name = "dAYBOOKMANAGEMENTToolStripMenuItem";
      this.dAYBOOKMANAGEMENTToolStripMenuItem.Size = new Size(251, 22);
      this.dAYBOOKMANAGEMENTToolStripMenuItem.Text = "DAYBOOK MANAGEMENT";
      this.dAYBOOKMANAGEMENTToolStripMenuItem.Click += new EventHandler(this.dAYBOOKMANAGEMENTToolStripMenuItem_Click);
      this.iNTERTRANSFERBANKToolStripMenuItem.Name = "iNTERTRANSFERBANKToolStripMenuItem";
      this.iNTERTRANSFERBANKToolStripMenuItem.Size = new Size(251, 22);
      this.iNTERTRANSFERBANKToolStripMenuItem.Text = "INTER TRANSFER(BANK)";
      this.iNTERTRANSFERBANKToolStripMenuItem.Click += new EventHandler(this.iNTERTRANSFERBANKToolStripMenuItem_Click);
      this.gENERALENTRYToolStripMenuItem.Name = "gENERALENTRYToolStripMenuItem";
      this.gENERALENTRYToolStripMenuItem.Size = new Size(251, 22);
      this.gENERALENTRYToolStripMenuItem.Text = "GENERAL ENTRY";
      this.gENERALENTRYToolStripMenuItem.Click += new EventHandler(this.gENERALENTRYToolStripMenuItem_Click);
      this.eMPLOYEEPAYROLLMANAGEMENTToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[4]
      {
         this.eMPLOYEEATTENDANCEToolStripMenuItem,
         this.eMPLOYEEADVANCEENTRYToolStripMenuItem,
         this.gENERATEEMPLOYEESALARYToolStripMenuItem,
         this.sALARYVOUCHERSLIPToolStripMenuItem
      });
      this.eMPLOYEEPAYROLLMANAGEMENTToolStripMenuItem.Name = "eMPLOYEEPAYROLLMANAGEMENTToolStripMenuItem";
      this.eMPLOYEEPAYROLLMANAGEMENTToolStripMenuItem.Size = new Size(339, 22);
      this.eMPLOYEEPAYROLLMANAGEMENTToolStripMenuItem.Text = "EMPLOYEE / PAYROLL MANAGEMENT";
      this.eMPLOYEEATTENDANCEToolStripMenuItem.Name = "eMPLOYEEATTENDANCEToolStripMenuItem";
      this.eMPLOYEEATTENDANCEToolStripMenuItem.Size = new Size(291, 22);
      this.eMPLOYEEATTENDANCEToolStripMenuItem.Text = "EMPLOYEE ATTENDANCE";
      this.eMPLOYEEATTENDANCEToolStripMenuItem.Click += new EventHandler(this.eMPLOYEEATTENDANCEToolStripMenuItem_Click);
      this.eMPLOYEEADVANCEENTRYToolStripMenuItem.Name = "eMPLOYEEADVANCEENTRYToolStripMenuItem";
      this.eMPLOYEEADVANCEENTRYToolStripMenuItem.Size = new Size(291, 22);
      this.eMPLOYEEADVANCEENTRYToolStripMenuItem.Text = "EMPLOYEE ADVANCE ENTRY";
      this.eMPLOYEEADVANCEENTRYToolStripMenuItem.Click += new EventHandler(this.eMPLOYEEADVANCEENTRYToolStripMenuItem_Click);
      this.gENERATEEMPLOYEESALARYToolStripMenuItem.Name = "gENERATEEMPLOYEESALARYToolStripMenuItem";
      this.gENERATEEMPLOYEESALARYToolStripMenuItem.Size = new Size(291, 22);
      this.gENERATEEMPLOYEESALARYToolStripMenuItem.Text = "GENERATE EMPLOYEE SALARY";
      this.gENERATEEMPLOYEESALARYToolStripMenuItem.Click += new EventHandler(this.gENERATEEMPLOYEESALARYToolStripMenuItem_Click);
      this.sALARYVOUCHERSLIPToolStripMenuItem.Name = "sALARYVOUCHERSLIPToolStripMenuItem";
      this.sALARYVOUCHERSLIPToolStripMenuItem.Size = new Size(291, 22);
      this.sALARYVOUCHERSLIPToolStripMenuItem.Text = "SALARY VOUCHER / SLIP";
      this.sALARYVOUCHERSLIPToolStripMenuItem.Click += new EventHandler(this.sALARYVOUCHERSLIPToolStripMenuItem_Click);
      this.mISCELLANEOUSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[4]
      {
         this.wEIGHINGSLIPToolStripMenuItem,
         this.gENERATELETTERHEADToolStripMenuItem,
         this.dELETEDATAToolStripMenuItem,
         this.dELETEPURCHASEENTRYBULKToolStripMenuItem
      });
      this.mISCELLANEOUSToolStripMenuItem.Name = "mISCELLANEOUSToolStripMenuItem";
      this.mISCELLANEOUSToolStripMenuItem.Size = new Size(339, 22);
      this.mISCELLANEOUSToolStripMenuItem.Text = "MISCELLANEOUS";
      this.wEIGHINGSLIPToolStripMenuItem.Name = "wEIGHINGSLIPToolStripMenuItem";
      this.wEIGHINGSLIPToolStripMenuItem.Size = new Size(311, 22);
      this.wEIGHINGSLIPToolStripMenuItem.Text = "WEIGHING SLIP";
      this.wEIGHINGSLIPToolStripMenuItem.Click += new EventHandler(this.wEIGHINGSLIPToolStripMenuItem_Click);
      this.gENERATELETTERHEADToolStripMenuItem.Name = "gENERATELETTERHEADToolStripMenuItem";
      this.gENERATELETTERHEADToolStripMenuItem.Size = new Size(311, 22);
      this.gENERATELETTERHEADToolStripMenuItem.Text = "GENERATE LETTER HEAD";
      this.gENERATELETTERHEADToolStripMenuItem.Click += new EventHandler(this.gENERATELETTERHEADToolStripMenuItem_Click);
      this.dELETEDATAToolStripMenuItem.Name = "dELETEDATAToolStripMenuItem";
      this.dELETEDATAToolStripMenuItem.Size = new Size(311, 22);
      this.dELETEDATAToolStripMenuItem.Text = "DELETE DATA";
      this.dELETEDATAToolStripMenuItem.Click += new EventHandler(this.dELETEDATAToolStripMenuItem_Click);
      this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Name = "dELETEPURCHASEENTRYBULKToolStripMenuItem";
      this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Size = new Size(311, 22);
      this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Text = "DELETE PURCHASE ENTRY(BULK)";
      this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Click += new EventHandler(this.dELETEPURCHASEENTRYBULKToolStripMenuItem_Click);
      this.rEPORTSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[6]
      {
         this.bILTYRELATEDREPORTSToolStripMenuItem,
         this.bILLINGRELATEDREPORTSToolStripMenuItem,
         this.tAXGSTRELATEDREPORTSToolStripMenuItem,
         this.aCCOUNTSVOUCHERRELATEDREPORTSToolStripMenuItem,
         this.eMPLOYEERELATEDREPORTSToolStripMenuItem,
         this.mISCELLANEOUSREPORTSToolStripMenuItem
      });
      this.rEPORTSToolStripMenuItem.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.rEPORTSToolStripMenuItem.Name = "rEPORTSToolStripMenuItem";
      this.rEPORTSToolStripMenuItem.Size = new Size(84, 20);
      this.rEPORTSToolStripMenuItem.Text = "REPORTS";
      this.bILTYRELATEDREPORTSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[6]
      {
         this.tRANSACTIONHISTORYSUMMARYToolStripMenuItem,
         this.vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem,
         this.vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem,
         this.oNLINEBILTYMBINFOToolStripMenuItem,
         this.bILTYDIESELREPORTToolStripMenuItem,
         this.cTBNCTBCTINCTIBILTYToolStripMenuItem
      });
      this.bILTYRELATEDREPORTSToolStripMenuItem.Name = "bILTYRELATEDREPORTSToolStripMenuItem";
      this.bILTYRELATEDREPORTSToolStripMenuItem.Size = new Size(376, 22);
      this.bILTYRELATEDREPORTSToolStripMenuItem.Text = "BILTY RELATED REPORTS";
      this.tRANSACTIONHISTORYSUMMARYToolStripMenuItem.Name = "tRANSACTIONHISTORYSUMMARYToolStripMenuItem";
      this.tRANSACTIONHISTORYSUMMARYToolStripMenuItem.Size = new Size(346, 22);
      this.tRANSACTIONHISTORYSUMMARYToolStripMenuItem.Text = "TRANSACTION HISTORY SUMMARY";
      this.tRANSACTIONHISTORYSUMMARYToolStripMenuItem.Click += new EventHandler(this.tRANSACTIONHISTORYSUMMARYToolStripMenuItem_Click);
      this.vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem.Name = "vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem";
      this.vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem.Size = new Size(346, 22);
      this.vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem.Text = "VIEW/PRINT CONSIGNMENT CHALLAN";
      this.vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem.Click += new EventHandler(this.vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem_Click);
      this.vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem.Name = "vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem";
      this.vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem.Size = new Size(346, 22);
      this.vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem.Text = "VIEW/PRINT CONSIGNMENT NOTE";
      this.vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem.Click += new EventHandler(this.vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem_Click);
      this.oNLINEBILTYMBINFOToolStripMenuItem.Name = "oNLINEBILTYMBINFOToolStripMenuItem";
      this.oNLINEBILTYMBINFOToolStripMenuItem.Size = new Size(346, 22);
      this.oNLINEBILTYMBINFOToolStripMenuItem.Text = "ONLINE BILTY(MB) INFO";
      this.oNLINEBILTYMBINFOToolStripMenuItem.Click += new EventHandler(this.oNLINEBILTYMBINFOToolStripMenuItem_Click);
      this.bILTYDIESELREPORTToolStripMenuItem.Name = "bILTYDIESELREPORTToolStripMenuItem";
      this.bILTYDIESELREPORTToolStripMenuItem.Size = new Size(346, 22);
      this.bILTYDIESELREPORTToolStripMenuItem.Text = "BILTY DIESEL REPORT";
      this.bILTYDIESELREPORTToolStripMenuItem.Click += new EventHandler(this.bILTYDIESELREPORTToolStripMenuItem_Click);
      this.cTBNCTBCTINCTIBILTYToolStripMenuItem.Name = "cTBNCTBCTINCTIBILTYToolStripMenuItem";
      this.cTBNCTBCTINCTIBILTYToolStripMenuItem.Size = new Size(346, 22);
      this.cTBNCTBCTINCTIBILTYToolStripMenuItem.Text = "CTB/N-CTB/CTI/N-CTI BILTY";
      this.cTBNCTBCTINCTIBILTYToolStripMenuItem.Click += new EventHandler(this.cTBNCTBCTINCTIBILTYToolStripMenuItem_Click);
      this.bILLINGRELATEDREPORTSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[5]
      {
         this.iSSUEPURCHASEREPORTToolStripMenuItem,
         this.sALEREPORTToolStripMenuItem,
         this.iNWARDBILLREPORTToolStripMenuItem,
         this.cREDITNOTEREPORTToolStripMenuItem,
         this.dEBITNOTEREPORTToolStripMenuItem
      });
      this.bILLINGRELATEDREPORTSToolStripMenuItem.Name = "bILLINGRELATEDREPORTSToolStripMenuItem";
      this.bILLINGRELATEDREPORTSToolStripMenuItem.Size = new Size(376, 22);
      this.bILLINGRELATEDREPORTSToolStripMenuItem.Text = "BILLING RELATED REPORTS";
      this.iSSUEPURCHASEREPORTToolStripMenuItem.Name = "iSSUEPURCHASEREPORTToolStripMenuItem";
      this.iSSUEPURCHASEREPORTToolStripMenuItem.Size = new Size(264, 22);
      this.iSSUEPURCHASEREPORTToolStripMenuItem.Text = "ISSUE/PURCHASE REPORT";
      this.iSSUEPURCHASEREPORTToolStripMenuItem.Click += new EventHandler(this.iSSUEPURCHASEREPORTToolStripMenuItem_Click);
      this.sALEREPORTToolStripMenuItem.Name = "sALEREPORTToolStripMenuItem";
      this.sALEREPORTToolStripMenuItem.Size = new Size(264, 22);
      this.sALEREPORTToolStripMenuItem.Text = "SALE REPORT";
      this.sALEREPORTToolStripMenuItem.Click += new EventHandler(this.sALEREPORTToolStripMenuItem_Click);
      this.iNWARDBILLREPORTToolStripMenuItem.Name = "iNWARDBILLREPORTToolStripMenuItem";
      this.iNWARDBILLREPORTToolStripMenuItem.Size = new Size(264, 22);
      this.iNWARDBILLREPORTToolStripMenuItem.Text = "INWARD BILL REPORT";
      this.iNWARDBILLREPORTToolStripMenuItem.Click += new EventHandler(this.iNWARDBILLREPORTToolStripMenuItem_Click);
      this.cREDITNOTEREPORTToolStripMenuItem.Name = "cREDITNOTEREPORTToolStripMenuItem";
      this.cREDITNOTEREPORTToolStripMenuItem.Size = new Size(264, 22);
      this.cREDITNOTEREPORTToolStripMenuItem.Text = "CREDIT NOTE REPORT";
      this.cREDITNOTEREPORTToolStripMenuItem.Click += new EventHandler(this.cREDITNOTEREPORTToolStripMenuItem_Click);
      this.dEBITNOTEREPORTToolStripMenuItem.Name = "dEBITNOTEREPORTToolStripMenuItem";
      this.dEBITNOTEREPORTToolStripMenuItem.Size = new Size(264, 22);
      this.dEBITNOTEREPORTToolStripMenuItem.Text = "DEBIT NOTE REPORT";
      this.dEBITNOTEREPORTToolStripMenuItem.Click += new EventHandler(this.dEBITNOTEREPORTToolStripMenuItem_Click);
      this.tAXGSTRELATEDREPORTSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[4]
      {
         this.tAXCOLLECTIONREPORTToolStripMenuItem,
         this.gSTSALETOEXCELToolStripMenuItem,
         this.gSTPURCHASETOEXCELToolStripMenuItem,
         this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem
      });
      this.tAXGSTRELATEDREPORTSToolStripMenuItem.Name = "tAXGSTRELATEDREPORTSToolStripMenuItem";
      this.tAXGSTRELATEDREPORTSToolStripMenuItem.Size = new Size(376, 22);
      this.tAXGSTRELATEDREPORTSToolStripMenuItem.Text = "TAX/GST RELATED REPORTS";
      this.tAXCOLLECTIONREPORTToolStripMenuItem.Name = "tAXCOLLECTIONREPORTToolStripMenuItem";
      this.tAXCOLLECTIONREPORTToolStripMenuItem.Size = new Size(334, 22);
      this.tAXCOLLECTIONREPORTToolStripMenuItem.Text = "TAX COLLECTION REPORT";
      this.tAXCOLLECTIONREPORTToolStripMenuItem.Click += new EventHandler(this.tAXCOLLECTIONREPORTToolStripMenuItem_Click);
      this.gSTSALETOEXCELToolStripMenuItem.Name = "gSTSALETOEXCELToolStripMenuItem";
      this.gSTSALETOEXCELToolStripMenuItem.Size = new Size(334, 22);
      this.gSTSALETOEXCELToolStripMenuItem.Text = "GST SALE TO EXCEL";
      this.gSTSALETOEXCELToolStripMenuItem.Click += new EventHandler(this.gSTSALETOEXCELToolStripMenuItem_Click);
      this.gSTPURCHASETOEXCELToolStripMenuItem.Name = "gSTPURCHASETOEXCELToolStripMenuItem";
      this.gSTPURCHASETOEXCELToolStripMenuItem.Size = new Size(334, 22);
      this.gSTPURCHASETOEXCELToolStripMenuItem.Text = "GST PURCHASE TO EXCEL";
      this.gSTPURCHASETOEXCELToolStripMenuItem.Click += new EventHandler(this.gSTPURCHASETOEXCELToolStripMenuItem_Click);
      this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Name = "gSTSESSIONPURCHASETOEXCELToolStripMenuItem";
      this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Size = new Size(334, 22);
      this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Text = "GST(SESSION) PURCHASE TO EXCEL";
      this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Click += new EventHandler(this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem_Click);
      this.aCCOUNTSVOUCHERRELATEDREPORTSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[10]
      {
         this.rECEIPTVOUCHERREPORTToolStripMenuItem,
         this.pAYMENTVOUCHERREPORTToolStripMenuItem,
         this.dAYBOOKREPORTToolStripMenuItem,
         this.dAYBOOKHEADREPORTToolStripMenuItem,
         this.cASHBOOKREPORTToolStripMenuItem,
         this.cDOUTSTANDINGREPORTToolStripMenuItem,
         this.pARTYOUTSTANDINGREPORTToolStripMenuItem,
         this.bANKOUTSTANDINGREPORTToolStripMenuItem,
         this.pROFITLOSSREPORTToolStripMenuItem,
         this.pROFITLOSSTRIPREPORTToolStripMenuItem
      });
      this.aCCOUNTSVOUCHERRELATEDREPORTSToolStripMenuItem.Name = "aCCOUNTSVOUCHERRELATEDREPORTSToolStripMenuItem";
      this.aCCOUNTSVOUCHERRELATEDREPORTSToolStripMenuItem.Size = new Size(376, 22);
      this.aCCOUNTSVOUCHERRELATEDREPORTSToolStripMenuItem.Text = "ACCOUNTS / VOUCHER RELATED REPORTS";
      this.rECEIPTVOUCHERREPORTToolStripMenuItem.Name = "rECEIPTVOUCHERREPORTToolStripMenuItem";
      this.rECEIPTVOUCHERREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.rECEIPTVOUCHERREPORTToolStripMenuItem.Text = "RECEIPT VOUCHER REPORT";
      this.rECEIPTVOUCHERREPORTToolStripMenuItem.Click += new EventHandler(this.rECEIPTVOUCHERREPORTToolStripMenuItem_Click);
      this.pAYMENTVOUCHERREPORTToolStripMenuItem.Name = "pAYMENTVOUCHERREPORTToolStripMenuItem";
      this.pAYMENTVOUCHERREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.pAYMENTVOUCHERREPORTToolStripMenuItem.Text = "PAYMENT VOUCHER REPORT";
      this.pAYMENTVOUCHERREPORTToolStripMenuItem.Click += new EventHandler(this.pAYMENTVOUCHERREPORTToolStripMenuItem_Click);
      this.dAYBOOKREPORTToolStripMenuItem.Name = "dAYBOOKREPORTToolStripMenuItem";
      this.dAYBOOKREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.dAYBOOKREPORTToolStripMenuItem.Text = "DAYBOOK REPORT";
      this.dAYBOOKREPORTToolStripMenuItem.Click += new EventHandler(this.dAYBOOKREPORTToolStripMenuItem_Click);
      this.dAYBOOKHEADREPORTToolStripMenuItem.Name = "dAYBOOKHEADREPORTToolStripMenuItem";
      this.dAYBOOKHEADREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.dAYBOOKHEADREPORTToolStripMenuItem.Text = "DAYBOOK HEAD REPORT";
      this.dAYBOOKHEADREPORTToolStripMenuItem.Click += new EventHandler(this.dAYBOOKHEADREPORTToolStripMenuItem_Click);
      this.cASHBOOKREPORTToolStripMenuItem.Name = "cASHBOOKREPORTToolStripMenuItem";
      this.cASHBOOKREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.cASHBOOKREPORTToolStripMenuItem.Text = "CASH BOOK REPORT";
      this.cASHBOOKREPORTToolStripMenuItem.Click += new EventHandler(this.cASHBOOKREPORTToolStripMenuItem_Click);
      this.cDOUTSTANDINGREPORTToolStripMenuItem.Name = "cDOUTSTANDINGREPORTToolStripMenuItem";
      this.cDOUTSTANDINGREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.cDOUTSTANDINGREPORTToolStripMenuItem.Text = "C/D OUTSTANDING REPORT";
      this.cDOUTSTANDINGREPORTToolStripMenuItem.Click += new EventHandler(this.cDOUTSTANDINGREPORTToolStripMenuItem_Click);
      this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Name = "pARTYOUTSTANDINGREPORTToolStripMenuItem";
      this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Text = "PARTY OUTSTANDING REPORT";
      this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Click += new EventHandler(this.pARTYOUTSTANDINGREPORTToolStripMenuItem_Click);
      this.bANKOUTSTANDINGREPORTToolStripMenuItem.Name = "bANKOUTSTANDINGREPORTToolStripMenuItem";
      this.bANKOUTSTANDINGREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.bANKOUTSTANDINGREPORTToolStripMenuItem.Text = "BANK OUTSTANDING REPORT";
      this.bANKOUTSTANDINGREPORTToolStripMenuItem.Click += new EventHandler(this.bANKOUTSTANDINGREPORTToolStripMenuItem_Click);
      this.pROFITLOSSREPORTToolStripMenuItem.Name = "pROFITLOSSREPORTToolStripMenuItem";
      this.pROFITLOSSREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.pROFITLOSSREPORTToolStripMenuItem.Text = "PROFIT LOSS REPORT";
      this.pROFITLOSSREPORTToolStripMenuItem.Click += new EventHandler(this.pROFITLOSSREPORTToolStripMenuItem_Click);
      this.pROFITLOSSTRIPREPORTToolStripMenuItem.Name = "pROFITLOSSTRIPREPORTToolStripMenuItem";
      this.pROFITLOSSTRIPREPORTToolStripMenuItem.Size = new Size(287, 22);
      this.pROFITLOSSTRIPREPORTToolStripMenuItem.Text = "PROFIT LOSS(TRIP) REPORT";
      this.pROFITLOSSTRIPREPORTToolStripMenuItem.Click += new EventHandler(this.pROFITLOSSTRIPREPORTToolStripMenuItem_Click);
      this.eMPLOYEERELATEDREPORTSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
      {
         this.eMPLOYEEATTENDANCEREPORTToolStripMenuItem,
         this.vIEWEXPORTEMPLOYEESALARYToolStripMenuItem
      });
      this.eMPLOYEERELATEDREPORTSToolStripMenuItem.Name = "eMPLOYEERELATEDREPORTSToolStripMenuItem";
      this.eMPLOYEERELATEDREPORTSToolStripMenuItem.Size = new Size(376, 22);
      this.eMPLOYEERELATEDREPORTSToolStripMenuItem.Text = "EMPLOYEE RELATED REPORTS";
      this.eMPLOYEEATTENDANCEREPORTToolStripMenuItem.Name = "eMPLOYEEATTENDANCEREPORTToolStripMenuItem";
      this.eMPLOYEEATTENDANCEREPORTToolStripMenuItem.Size = new Size(321, 22);
      this.eMPLOYEEATTENDANCEREPORTToolStripMenuItem.Text = "EMPLOYEE ATTENDANCE REPORT";
      this.eMPLOYEEATTENDANCEREPORTToolStripMenuItem.Click += new EventHandler(this.eMPLOYEEATTENDANCEREPORTToolStripMenuItem_Click);
      this.vIEWEXPORTEMPLOYEESALARYToolStripMenuItem.Name = "vIEWEXPORTEMPLOYEESALARYToolStripMenuItem";
      this.vIEWEXPORTEMPLOYEESALARYToolStripMenuItem.Size = new Size(321, 22);
      this.vIEWEXPORTEMPLOYEESALARYToolStripMenuItem.Text = "VIEW/EXPORT EMPLOYEE SALARY";
      this.vIEWEXPORTEMPLOYEESALARYToolStripMenuItem.Click += new EventHandler(this.vIEWEXPORTEMPLOYEESALARYToolStripMenuItem_Click);
      this.mISCELLANEOUSREPORTSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[3]
      {
         this.qOHREPORTToolStripMenuItem,
         this.vEHICLEDETAILToolStripMenuItem,
         this.wEIGHINGSLIPREPORTToolStripMenuItem
      });
      this.mISCELLANEOUSREPORTSToolStripMenuItem.Name = "mISCELLANEOUSREPORTSToolStripMenuItem";
      this.mISCELLANEOUSREPORTSToolStripMenuItem.Size = new Size(376, 22);
      this.mISCELLANEOUSREPORTSToolStripMenuItem.Text = "MISCELLANEOUS REPORTS";
      this.qOHREPORTToolStripMenuItem.Name = "qOHREPORTToolStripMenuItem";
      this.qOHREPORTToolStripMenuItem.Size = new Size(247, 22);
      this.qOHREPORTToolStripMenuItem.Text = "QOH REPORT";
      this.qOHREPORTToolStripMenuItem.Click += new EventHandler(this.qOHREPORTToolStripMenuItem_Click);
      this.vEHICLEDETAILToolStripMenuItem.Name = "vEHICLEDETAILToolStripMenuItem";
      this.vEHICLEDETAILToolStripMenuItem.Size = new Size(247, 22);
      this.vEHICLEDETAILToolStripMenuItem.Text = "VEHICLE DETAIL";
      this.vEHICLEDETAILToolStripMenuItem.Click += new EventHandler(this.vEHICLEDETAILToolStripMenuItem_Click);
      this.wEIGHINGSLIPREPORTToolStripMenuItem.Name = "wEIGHINGSLIPREPORTToolStripMenuItem";
      this.wEIGHINGSLIPREPORTToolStripMenuItem.Size = new Size(247, 22);
      this.wEIGHINGSLIPREPORTToolStripMenuItem.Text = "WEIGHING SLIP REPORT";
      this.wEIGHINGSLIPREPORTToolStripMenuItem.Click += new EventHandler(this.wEIGHINGSLIPREPORTToolStripMenuItem_Click);
      this.tYRETRANSACTIONToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[13]
      {
         this.tYREMASTERToolStripMenuItem,
         this.tYREPURCHASEToolStripMenuItem,
         this.tYREEXCHANGEToolStripMenuItem,
         this.tYREFITMENTToolStripMenuItem,
         this.tYRETAKEOUTToolStripMenuItem,
         this.tYRESCRAPToolStripMenuItem,
         this.tYREMAINTENANCEToolStripMenuItem,
         this.tYRETRANSACTIONHISTORYToolStripMenuItem,
         this.vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem,
         this.tYRERUNNINGKMREPORTToolStripMenuItem,
         this.tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem,
         this.tYREPURCHASEDETAILEDREPORTToolStripMenuItem,
         this.tYRECLAIMPASSREJECTEDToolStripMenuItem
      });
      this.tYRETRANSACTIONToolStripMenuItem.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.tYRETRANSACTIONToolStripMenuItem.Name = "tYRETRANSACTIONToolStripMenuItem";
      this.tYRETRANSACTIONToolStripMenuItem.Size = new Size(161, 20);
      this.tYRETRANSACTIONToolStripMenuItem.Text = "TYRE TRANSACTION";
      this.tYREMASTERToolStripMenuItem.Name = "tYREMASTERToolStripMenuItem";
      this.tYREMASTERToolStripMenuItem.Size = new Size(364, 22);
      this.tYREMASTERToolStripMenuItem.Text = "TYRE MASTER";
      this.tYREMASTERToolStripMenuItem.Click += new EventHandler(this.tYREMASTERToolStripMenuItem_Click);
      this.tYREPURCHASEToolStripMenuItem.Name = "tYREPURCHASEToolStripMenuItem";
      this.tYREPURCHASEToolStripMenuItem.Size = new Size(364, 22);
      this.tYREPURCHASEToolStripMenuItem.Text = "TYRE PURCHASE";
      this.tYREPURCHASEToolStripMenuItem.Click += new EventHandler(this.tYREPURCHASEToolStripMenuItem_Click);
      this.tYREEXCHANGEToolStripMenuItem.Name = "tYREEXCHANGEToolStripMenuItem";
      this.tYREEXCHANGEToolStripMenuItem.Size = new Size(364, 22);
      this.tYREEXCHANGEToolStripMenuItem.Text = "TYRE EXCHANGE";
      this.tYREEXCHANGEToolStripMenuItem.Visible = false;
      this.tYREEXCHANGEToolStripMenuItem.Click += new EventHandler(this.tYREEXCHANGEToolStripMenuItem_Click);
      this.tYREFITMENTToolStripMenuItem.Name = "tYREFITMENTToolStripMenuItem";
      this.tYREFITMENTToolStripMenuItem.Size = new Size(364, 22);
      this.tYREFITMENTToolStripMenuItem.Text = "TYRE FITMENT";
      this.tYREFITMENTToolStripMenuItem.Click += new EventHandler(this.tYREFITMENTToolStripMenuItem_Click);
      this.tYRETAKEOUTToolStripMenuItem.Name = "tYRETAKEOUTToolStripMenuItem";
      this.tYRETAKEOUTToolStripMenuItem.Size = new Size(364, 22);
      this.tYRETAKEOUTToolStripMenuItem.Text = "TYRE TAKE OUT";
      this.tYRETAKEOUTToolStripMenuItem.Click += new EventHandler(this.tYRETAKEOUTToolStripMenuItem_Click);
      this.tYRESCRAPToolStripMenuItem.Name = "tYRESCRAPToolStripMenuItem";
      this.tYRESCRAPToolStripMenuItem.Size = new Size(364, 22);
      this.tYRESCRAPToolStripMenuItem.Text = "TYRE SCRAP";
      this.tYRESCRAPToolStripMenuItem.Click += new EventHandler(this.tYRESCRAPToolStripMenuItem_Click);
      this.tYREMAINTENANCEToolStripMenuItem.Name = "tYREMAINTENANCEToolStripMenuItem";
      this.tYREMAINTENANCEToolStripMenuItem.Size = new Size(364, 22);
      this.tYREMAINTENANCEToolStripMenuItem.Text = "TYRE MAINTENANCE";
      this.tYREMAINTENANCEToolStripMenuItem.Click += new EventHandler(this.tYREMAINTENANCEToolStripMenuItem_Click);
      this.tYRETRANSACTIONHISTORYToolStripMenuItem.Name = "tYRETRANSACTIONHISTORYToolStripMenuItem";
      this.tYRETRANSACTIONHISTORYToolStripMenuItem.Size = new Size(364, 22);
      this.tYRETRANSACTIONHISTORYToolStripMenuItem.Text = "TYRE TRANSACTION HISTORY";
      this.tYRETRANSACTIONHISTORYToolStripMenuItem.Click += new EventHandler(this.tYRETRANSACTIONHISTORYToolStripMenuItem_Click);
      this.vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem.Name = "vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem";
      this.vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem.Size = new Size(364, 22);
      this.vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem.Text = "VEHICLE TYRE TRANSACTION HISTORY";
      this.vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem.Click += new EventHandler(this.vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem_Click);
      this.tYRERUNNINGKMREPORTToolStripMenuItem.Name = "tYRERUNNINGKMREPORTToolStripMenuItem";
      this.tYRERUNNINGKMREPORTToolStripMenuItem.Size = new Size(364, 22);
      this.tYRERUNNINGKMREPORTToolStripMenuItem.Text = "TYRE RUNNING KM REPORT";
      this.tYRERUNNINGKMREPORTToolStripMenuItem.Click += new EventHandler(this.tYRERUNNINGKMREPORTToolStripMenuItem_Click);
      this.tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem.Name = "tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem";
      this.tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem.Size = new Size(364, 22);
      this.tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem.Text = "TYRE PURCHASE/SCRAP/STOCK REPORT";
      this.tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem.Click += new EventHandler(this.tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem_Click);
      this.tYREPURCHASEDETAILEDREPORTToolStripMenuItem.Name = "tYREPURCHASEDETAILEDREPORTToolStripMenuItem";
      this.tYREPURCHASEDETAILEDREPORTToolStripMenuItem.Size = new Size(364, 22);
      this.tYREPURCHASEDETAILEDREPORTToolStripMenuItem.Text = "TYRE PURCHASE(DETAILED) REPORT";
      this.tYREPURCHASEDETAILEDREPORTToolStripMenuItem.Click += new EventHandler(this.tYREPURCHASEDETAILEDREPORTToolStripMenuItem_Click);
      this.tYRECLAIMPASSREJECTEDToolStripMenuItem.Name = "tYRECLAIMPASSREJECTEDToolStripMenuItem";
      this.tYRECLAIMPASSREJECTEDToolStripMenuItem.Size = new Size(364, 22);
      this.tYRECLAIMPASSREJECTEDToolStripMenuItem.Text = "TYRE CLAIM/PASS/REJECTED";
      this.tYRECLAIMPASSREJECTEDToolStripMenuItem.Click += new EventHandler(this.tYRECLAIMPASSREJECTEDToolStripMenuItem_Click);
      this.windowsToolStripMenuItem.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
      this.windowsToolStripMenuItem.Size = new Size(94, 20);
      this.windowsToolStripMenuItem.Text = "WINDOWS";
      this.vehicleexpiretimer.Interval = 10000;
      this.vehicleexpiretimer.Tick += new EventHandler(this.vehicleexpiretimer_Tick);
      this.oPERATIONALLOGToolStripMenuItem.Font = new Font("Calibri", 12f, FontStyle.Bold);
      this.oPERATIONALLOGToolStripMenuItem.Name = "oPERATIONALLOGToolStripMenuItem";
      this.oPERATIONALLOGToolStripMenuItem.Size = new Size(288, 24);
      this.oPERATIONALLOGToolStripMenuItem.Text = "OPERATIONAL LOG";
      this.oPERATIONALLOGToolStripMenuItem.Click += new EventHandler(this.oPERATIONALLOGToolStripMenuItem_Click);
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.ButtonHighlight;
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.ClientSize = new Size(1284, 699);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.DoubleBuffered = true;
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.IsMdiContainer = true;
      this.KeyPreview = true;
      this.Name = "LOGIN";
      this.Text = "Sutra TMS-TELRONO TECH";
      this.WindowState = FormWindowState.Maximized;
      this.FormClosing += new FormClosingEventHandler(this.LOGIN_FormClosing);
      this.Load += new EventHandler(this.Form1_Load);
      this.KeyDown += new KeyEventHandler(this.LOGIN_KeyDown);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.pnlReminder.ResumeLayout(false);
      ((ISupportInitialize) this.pbCLOSE).EndInit();
      ((ISupportInitialize) this.pbTECHIMG).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.pnlBottom.ResumeLayout(false);
      this.pnlBottom.PerformLayout();
      this.pnlRight.ResumeLayout(false);
      this.pnlRight.PerformLayout();
      ((ISupportInitialize) this.pbACTBLINKER).EndInit();
      this.pnlLeft.ResumeLayout(false);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
    }
  }

}
