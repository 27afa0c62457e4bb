/*
 * Builds a launcher grid of tiles and dispatches each activated tile by its Tag string, either to
 * an in-process demo dialog or to starting the tagged path as a process. Construction sets the
 * clock, loads 19 fixed icons, tailors the title and menus to the device type, builds the tiles,
 * then copies missing native libraries and sounds into \Windows. Tiles come from a fixed Device
 * Info entry, the XML configuration read through clsXMl, and an emulator entry; file-backed tiles
 * get icons appended to imageList1 at runtime, so their indices follow the fixed ones. Four
 * buttons pop up menus for startup shortcuts, network tools, hardware tests and device actions,
 * and a hidden key sequence reopens the settings dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using pcSqlite;
using System.Diagnostics;
using WincePda.setting;
using SDK.English.Fingerprint;
using Microsoft.Win32;
using WincePda_EN.pda_test_self;
using WincePda;

namespace CE_APP
{
    public partial class FmMenu : Form
    {
        /// <summary>
        /// Passed to the update dialog. Every branch of InitializeSystem assigns it, so this
        /// initializer only holds until the constructor runs that method.
        /// </summary>
        string downFileMiaoshu = "5_en";



        /// <summary>
        /// Names of files that initFile makes sure exist in \Windows; initFile rebuilds the list
        /// each time it runs.
        /// </summary>
        List<string> initBaseFile = new List<string>();
        /// <summary>
        /// Tiles built by ReadXmlConfigFile and getAppFile. InitializeSystem copies them into
        /// listView1 after clearing it, so running it again replaces the grid instead of adding to
        /// it.
        /// </summary>
        List<ListViewItem> baseItems = new List<ListViewItem>();
        string appPath = @"\Flash Disk\App_EN";

        public FmMenu()
        {
            // InitializeComponent creates imageList1 and the menus, so it must run before anything
            // else here touches them.
            InitializeComponent();
            referUI_time();
            // Must run before InitializeSystem, because the icon indices read from the XML and the
            // appended icon indices both assume the 19 fixed images already fill slots 0 to 18.
            init_imageList();
            InitializeSystem();
            // Runs last, so the library and sound copies happen after the first tile list is
            // already built.
            initFile();
        }

        /// <summary>
        /// For each listed name that \Windows lacks, looks for a file of that name beside the
        /// running assembly and copies it in. A name that is missing in both places, or whose copy
        /// throws, is skipped silently, and the loop goes on with the next name. DeviceAPI.dll is
        /// the library that the restart and power-off imports at the end of this class bind to.
        /// </summary>
        private void initFile()
        {
            initBaseFile = new List<string>();
            initBaseFile.Add("DeviceAPI.dll");
            initBaseFile.Add("gprsdll.dll");
            initBaseFile.Add("CameraAPI.dll");
            initBaseFile.Add("Barcodebeep.wav");
            initBaseFile.Add("Shutter.wav");
            initBaseFile.Add("beep1.wav");
            initBaseFile.Add("beep2.wav");
            initBaseFile.Add("UHF_API.dll");
            initBaseFile.Add("FingerPrint.dll");
            string filePath = "";
            for (int i = 0; i < initBaseFile.Count; i++)
            {
                if (!File.Exists("\\Windows\\" + initBaseFile[i]))
                {
                    try
                    {
                        // CodeBase is the path of the running executable, and GetDirectoryName
                        // strips the file name so the base file name can be appended.
                        filePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\" + initBaseFile[i];
                        if (File.Exists(filePath))
                        {
                            // The overwrite flag has no effect in practice, since this point is
                            // reached only when the target was found missing.
                            File.Copy(filePath, "\\Windows\\" + initBaseFile[i], true);
                        }
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Clears the designer's images and adds 19 icons in a fixed order. The index comments are
        /// the numbers that item0 and the third child of each XML Item refer to, so reordering or
        /// inserting here would change which icon those tiles show.
        /// </summary>
        private void init_imageList()
        {
            imageList1.Images.Clear();
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.pda);//0
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources._1D);//1
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources._2D);//2
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.rfid);//3
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.camera);//4
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.gprs);//5
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.gps);//6
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.wifi);//7
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.bluetooth);//8
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.serailport);//9
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.uhf);//10
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.help);//11
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.update);//12
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.zhiwen);//13
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources._2D_soft);//14
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.usbmodeswitch);//15
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.backlight);//16
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.psam);//17
            imageList1.Images.Add(C5000W_Test_DotNet.Properties.Resources.link);//18
        }
        
        /// <summary>
        /// Runs from the constructor and again after the settings dialog is accepted through the
        /// key sequence. It sets the title, the update value and the menu items for the device
        /// type, makes sure a configuration exists, then rebuilds baseItems and replaces the grid
        /// contents with them.
        /// </summary>
        public void InitializeSystem()
        {
            // Sets the auto-start check marks from the shortcuts present before any menu is shown.
            readLink();
            
            // Each device type gets its own title and update value, and loses the menu items it
            // does not offer. For example, C3000 keeps Restart and Power Off but drops Serial Test
            // and USBModeSwitch.
            if (SystemHelper.CurrentDeviceType == DeviceType.C5000)
            {
                this.Text = "Version:5.16_EN";
                downFileMiaoshu = "5_en";
                RemoveMenuItem(contextMenu4, this.menuItemPowerOff);
                RemoveMenuItem(contextMenu4, this.menuItemRest);
            }
            else if (SystemHelper.CurrentDeviceType == DeviceType.C2000)
            {
                this.Text = "Version:2.16_EN";
                downFileMiaoshu = "2_en";
                RemoveMenuItem(contextMenu3, this.menuItemSer);
                RemoveMenuItem(contextMenu4, this.menuItemPowerOff);
                RemoveMenuItem(contextMenu4, this.menuItemRest);
            }
            else if (SystemHelper.CurrentDeviceType == DeviceType.C3000)
            {
                this.Text = "Version:3.16_EN";
                downFileMiaoshu = "3_en";
                RemoveMenuItem(contextMenu3, this.menuItemSer);
                RemoveMenuItem(contextMenu4, this.menuItemUSB);
            }
            else
            {
                // An unrecognised device type gets the same title and update value as C5000 but
                // keeps every menu item.
                downFileMiaoshu = "5_en";
                this.Text = "Version:5.16_EN";
            }

            // Without the configuration file the settings dialog must be accepted to continue. Any
            // result other than OK kills the process.
            if (!File.Exists(clsXMl.fileName))
            {
                FormSet fs = new FormSet();
                if (fs.ShowDialog() != DialogResult.OK)
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    this.Close();
                }
            }
            
            // Must run before getAppFile, so the emulator tile lands after the configured tiles.
            ReadXmlConfigFile();
            getAppFile();
            this.listView1.Items.Clear();
            for (int i = 0; i < baseItems.Count; i++)
            {
                this.listView1.Items.Add(baseItems[i]);
            }
        }

        /// <summary>
        /// Removes a menu item that is still in the menu. InitializeSystem runs again after the
        /// settings dialog, when the items are already gone (Mono's Remove throws for those).
        /// </summary>
        private void RemoveMenuItem(ContextMenu menu, MenuItem item)
        {
            if (item.Parent == menu) menu.MenuItems.Remove(item);
        }

        /// <summary>
        /// Writes the current time plus 200 ms back to the system clock through SetTimeClass, with
        /// only whole seconds. For example, 10:00:00.900 becomes 10:00:01.100 and is written as
        /// 10:00:01. The return value is not checked.
        /// </summary>
        public void referUI_time()
        {
            DateTime setTime = DateTime.Now.AddMilliseconds(200);
            SetTimeClass.setTime(setTime.Year, setTime.Month, setTime.Day, setTime.Hour, setTime.Minute, setTime.Second);
        }

        /// <summary>
        /// Rebuilds baseItems, always starting with the Device Info tile (tag SysInfo, icon 0).
        /// Each child node named Item supplies its label from child 0 and its tag from child 1.
        /// Child 2 is read as the icon index only when the tag is not an existing file. Nodes with
        /// other names are ignored. An Item with too few children or a non-numeric index is dropped
        /// by the inner catch, and a failure getting the root leaves only Device Info.
        /// </summary>
        private void ReadXmlConfigFile()
        {
            baseItems.Clear();
            ListViewItem item0 = new ListViewItem();
            item0.Text = "Device Info";
            item0.Tag = fm_function.SysInfo;
            item0.ImageIndex = fm_imageIndex.imageSysInfo;
            baseItems.Add(item0);

            try
            {
                XmlNode root = clsXMl.GetRootNode();
                foreach (XmlNode node in root.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "Item":
                            try
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = node.ChildNodes[0].InnerText;
                                item.Tag = node.ChildNodes[1].InnerText;
                                // A tag that names an existing file gets its own icon, appended to
                                // the image list. A keyword tag such as 1D takes its configured
                                // index instead, for example 1 for the 1D barcode icon.
                                if (File.Exists(item.Tag.ToString()))
                                {
                                    imageList1.Images.Add(CommonClass.GetIcon(item.Tag.ToString(), true));
                                    item.ImageIndex = imageList1.Images.Count - 1;
                                }
                                else
                                {
                                    item.ImageIndex = Convert.ToInt32(node.ChildNodes[2].InnerText);
                                }
                                baseItems.Add(item);
                            }
                            catch (Exception) { }
                            break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Appends the emulator tile after the configured ones, using an icon taken from its
        /// executable. If getting the icon throws, the tile is left out.
        /// </summary>
        private void getAppFile()
        {
            try
            {
                string path = @"\Flash Disk\App_EN\C_Emulator.exe";
                ListViewItem item = new ListViewItem();
                item.Text = "C_Emulator";
                item.Tag = path;
                imageList1.Images.Add(CommonClass.GetIcon(path, true));
                item.ImageIndex = imageList1.Images.Count - 1;
                baseItems.Add(item);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reads the Tag of the focused tile. A known keyword opens its dialog modally, and the
        /// call blocks until that dialog closes. After the switch the tag is treated as a path and
        /// started if such a file exists. This is how tiles from the XML and the add dialog, whose
        /// tags are file paths, get launched. Any exception is appended to log.txt beside the
        /// executable instead of being shown.
        /// </summary>
        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                string item = listView1.FocusedItem.Tag.ToString();
                switch (item)
                {
                    case fm_function.barcode_1D:
                        {
                            WincePda.EN.Barcode.Barcode1DDemo d = new WincePda.EN.Barcode.Barcode1DDemo();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.barcode_2D:
                        {
                            WincePda.EN.auto.Barcode2DDemo d = new WincePda.EN.auto.Barcode2DDemo();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.barcode_2Dsoft:
                        {
                            _2D_S.MainForm d = new _2D_S.MainForm();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iso125K:
                        {
                            WincePda.EN.LF.Form125K d = new WincePda.EN.LF.Form125K();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iso14443A:
                        {
                            WincePda.EN.RFID14443A.ISO14443AMain d = new WincePda.EN.RFID14443A.ISO14443AMain();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iso14443B:
                        {
                            WincePda.EN.RFID_14443B.RFID_14443B d = new WincePda.EN.RFID_14443B.RFID_14443B();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iso15693:
                        {
                            WincePda.EN.ISO15693.FmIOS15693TestCard d = new WincePda.EN.ISO15693.FmIOS15693TestCard();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.gprsDemo:
                        {
                            // GPRS has no in-process dialog. The tag is replaced with the path of
                            // GPRS.exe under CommonClass.getCurPath(), so the launch step after
                            // the switch starts it.
                            item = CommonClass.getCurPath() + "\\GPRS.exe";
                        }
                        break;
                    case fm_function.gpsDemo:
                        {
                            WincePda.EN.GPS.GpsDemo d = new WincePda.EN.GPS.GpsDemo(true);
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iPsam:
                        {
                            WincePda.EN.PSAM.PsamMain d = new WincePda.EN.PSAM.PsamMain(true);
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iComTest:
                        {
                            WincePda.EN.Serial.SerialForm d = new WincePda.EN.Serial.SerialForm(true);
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.bluetooth:
                        {
                            WincePda.EN.BluetoothManager.FrmMainBT d = new WincePda.EN.BluetoothManager.FrmMainBT();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iUHF:
                        {
                            WincePda.EN.RFID_UHF_Reader.frmMain d = new WincePda.EN.RFID_UHF_Reader.frmMain();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iFinger:
                        {
                            FrmFingerprint d = new FrmFingerprint();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.wifiDemo:
                        {
                            WincePda.EN.WIFI.FmWIFI d = new WincePda.EN.WIFI.FmWIFI();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iCamera:
                        {
                            WincePda.EN.Camera.FrmCamera d = new WincePda.EN.Camera.FrmCamera();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.USBModeSwitch:
                        {
                            WincePda.EN.USBModeSwitch.USBModeSwitch d = new WincePda.EN.USBModeSwitch.USBModeSwitch();
                            d.ShowDialog();
                        }
                        break;
                    case fm_function.iUpdate:
                        {
                            // Uses the device-specific value chosen in InitializeSystem.
                            WincePda.EN.Update.FmListDown fd = new WincePda.EN.Update.FmListDown(downFileMiaoshu);
                            fd.ShowDialog();
                        }
                        break;
                    case fm_function.SysInfo:
                        {
                            WincePda.EN.fmSysInfo_C5 fd = new WincePda.EN.fmSysInfo_C5();
                            fd.ShowDialog();
                        }
                        break;
                    case fm_function.backlight:
                        {
                            WincePda.EN.BackLight.frmBackLight fd = new WincePda.EN.BackLight.frmBackLight();
                            fd.ShowDialog();
                        }
                        break;
                    case fm_function.addLink:
                        {
                            // The handler added here puts the chosen program into both the grid
                            // and the configuration.
                            FormAdd d = new FormAdd(true);
                            d.add += new FormAdd.addEventHandler(fmAdd_add);
                            d.ShowDialog();
                        }
                        break;
                }
                // Keyword tags that are not existing file names reach this check and start
                // nothing.
                if (File.Exists(item))
                {
                    Process.Start(item, "");
                }
            }
            catch (Exception ex)
            {
                // The log is appended to, so earlier entries are kept.
                myFile.Add_New_Note(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\log.txt", ex.ToString() + "\r\n");
            }
        }

        /// <summary>
        /// Builds a tile from the event's path and name with an icon taken from that path. It
        /// inserts the tile one place before the current last tile, so the last tile (normally the
        /// emulator entry) stays at the end. It also stores the entry through clsXMl.AddXmlNode
        /// with icon index 0. On the next rebuild the path's own icon is used again, and 0 (the
        /// device icon) applies only if the file has since disappeared.
        /// </summary>
        void fmAdd_add(object sender, FormAdd.FilePathEventArgs e)
        {
            string path = e.FilePath;
            ListViewItem item = new ListViewItem();
            item.Tag = path;
            item.Text = e.fileName;
            imageList1.Images.Add(CommonClass.GetIcon(path, true));
            item.ImageIndex = imageList1.Images.Count - 1;
            listView1.Items.Insert(this.listView1.Items.Count - 1, item);
            clsXMl.AddXmlNode(e.fileName, path, 0);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the grid does. Keys 1 or B set bit 0x01,
        /// 2 or C set 0x02, and F9 sets 0x04. Because the bits are OR-ed in, the order and any
        /// repeats do not matter. Key 3 or D opens settings only when all three bits are set, then
        /// clears them. Any other key clears them at once. For example, F9, B, 2, D gives 0x07 and
        /// opens settings, while F9, 1, 3 gives 0x05 and only resets.
        /// </summary>
        private void FmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F9:
                    passKey |= 0X04;
                    break;
                case Keys.D1:
                    passKey |= 0X01;
                    break;
                case Keys.B:
                    passKey |= 0X01;
                    break;
                case Keys.D2:
                    passKey |= 0X02;
                    break;
                case Keys.C:
                    passKey |= 0X02;
                    break;
                case Keys.D3:
                    if (passKey == (0X01 | 0X02 | 0X04))
                    {
                        FormSet frm = new FormSet();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // Reloads the menus and tiles from the possibly changed configuration.
                            this.InitializeSystem();
                        }
                    }
                    passKey = 0;
                    break;
                case Keys.D:
                    if (passKey == (0X01 | 0X02 | 0X04))
                    {
                        FormSet frm = new FormSet();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.InitializeSystem();
                        }
                    }
                    passKey = 0;
                    break;
                default:
                    passKey = 0;
                    break;
            }
        }

        /// <summary>
        /// Shows the taskbar again, then ends the whole process, so closing this form ends the
        /// application.
        /// </summary>
        private void FmMenu_Closed(object sender, EventArgs e)
        {
            WinCeCoredll.ShowTaskBar();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        byte passKey = 0X00;//第一位代表1，第二位代表2，第三位代表F9

        /// <summary>
        /// Web-service proxy shared by SetTime and menuItemTime_Click. Its Url is switched between
        /// the two endpoint fields below before each attempt.
        /// </summary>
        WincePda_EN.pda_test_self.pda_test_log ser = new WincePda_EN.pda_test_self.pda_test_log();
        /// <summary>
        /// Endpoint tried first for setting the time. The second field is the fallback and is also
        /// the Url left on the proxy after each attempt.
        /// </summary>
        string Str_UrlLocal = "http://192.168.100.16:9099/pdadanju/pda_test_log.asmx";
        string Str_UrlOut = "http://203.0.113.81:9099/pdadanju/pda_test_log.asmx";

        /// <summary>
        /// Asks the service for its time and expects text in the form year-month-day
        /// hour:minute:second. The first space separates date from time, the date is split on '-'
        /// and the time on ':'. Fields beyond the third are ignored. Too few fields, non-numeric
        /// parts or a failed call throw and give false. It returns true only when
        /// SetTimeClass.setTime returns 1.
        /// </summary>
        private bool SetTime()
        {
            try
            {
                string times = ser.getSysTime(null);
                string[] split = times.Split(' ');
                string[] split1 = split[0].Split('-');
                int year = int.Parse(split1[0]);
                int month = int.Parse(split1[1]);
                int day = int.Parse(split1[2]);
                string[] split2 = split[1].Split(':');
                int hour = int.Parse(split2[0]);
                int minute = int.Parse(split2[1]);
                int second = int.Parse(split2[2]);
                int back = SetTimeClass.setTime(year, month, day, hour, minute, second);
                if (back == 1)
                    return true;
                else
                    return false;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks both startup folders for each of the three shortcuts and ticks the menu item if
        /// either copy exists. It only ever sets Checked; the click handlers below are what clear
        /// it. Any failure leaves the remaining marks unset.
        /// </summary>
        private void readLink()
        {
            try
            {
                string pMMonPath = "/Windows/StartUp/pmmon.lnk";
                string pMMonPath_shell = "/SysDisk/StartUp/pmmon.lnk";
                if (System.IO.File.Exists(pMMonPath) || System.IO.File.Exists(pMMonPath_shell))
                {
                    menuItemWiFi.Checked = true;
                }
                //GPRS
                string gprsPath = @"/Windows/StartUp/GprsTool_Mfc.lnk";
                string gprsPath_sys = @"/SysDisk/StartUp/GprsTool_Mfc.lnk";
                if (System.IO.File.Exists(gprsPath) || System.IO.File.Exists(gprsPath_sys))
                {
                    menuItemGPRS.Checked = true;
                }
                //CE模拟器
                string cePath = @"/Windows/StartUp/C_Emulator.lnk";
                string cePath_sys = @"/SysDisk/StartUp/C_Emulator.lnk";
                if (System.IO.File.Exists(cePath) || System.IO.File.Exists(cePath_sys))
                {
                    menuItemCe.Checked = true;
                }

            }
            catch (Exception)
            {
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Opens the menu above its button, 20 pixels up per item. For example, contextMenu4
            // with four items opens 80 pixels up, and on C5000, after two removals, it opens 40
            // pixels up.
            contextMenu1.Show(btnStart, new System.Drawing.Point(0, contextMenu1.MenuItems.Count * -20));
        }

        private void btnNet_Click(object sender, EventArgs e)
        {
            contextMenu2.Show(btnNet, new System.Drawing.Point(0, contextMenu2.MenuItems.Count * -20));
        }

        private void btnHardWare_Click(object sender, EventArgs e)
        {
            contextMenu3.Show(btnHardWare, new System.Drawing.Point(0, contextMenu3.MenuItems.Count * -20));
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            contextMenu4.Show(btnSet, new System.Drawing.Point(0, contextMenu4.MenuItems.Count * -20));
        }

        /// <summary>
        /// Toggles whether the pmmon shortcut starts at boot, using the check mark as the current
        /// state. Removing clears the ReadOnly and Hidden attributes so the delete can go ahead,
        /// and does it for the \Windows\StartUp copy first. The \SysDisk copy is handled afterwards
        /// on a best-effort basis. Adding copies \Windows\pmmon.lnk into both startup folders. The
        /// mark flips only when the \Windows step finds its file, so a lone \SysDisk copy leaves
        /// the state unchanged.
        /// </summary>
        private void menuItemWiFi_Click(object sender, EventArgs e)
        {
            string pMMonPath = "/Windows/pmmon.lnk";
            string pMMonPath_des = "/Windows/StartUp/pmmon.lnk";
            string pMMonPath_shell = "/SysDisk/StartUp/pmmon.lnk";
            if (menuItemWiFi.Checked == true)
            {
                if (System.IO.File.Exists(pMMonPath_des))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(pMMonPath_des);
                    fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly & ~System.IO.FileAttributes.Hidden;
                    System.IO.File.Delete(pMMonPath_des);
                    try
                    {
                        fileInfo = new System.IO.FileInfo(pMMonPath_shell);
                        fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly & ~System.IO.FileAttributes.Hidden;
                        System.IO.File.Delete(pMMonPath_shell);
                    }
                    catch (Exception) { }
                    menuItemWiFi.Checked = false;
                }
            }
            else
            {
                if (System.IO.File.Exists(pMMonPath))
                {
                    System.IO.File.Copy(pMMonPath, pMMonPath_des, true);
                    try
                    {
                        System.IO.File.Copy(pMMonPath, pMMonPath_shell, true);
                    }
                    catch (Exception) { }
                    menuItemWiFi.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same toggle as the WiFi handler, for the GPRS tool shortcut, with its source taken from
        /// the AppCenter folder on Flash Disk.
        /// </summary>
        private void menuItemGPRS_Click(object sender, EventArgs e)
        {
            string gprsPath = @"/Flash Disk/AppCenter/GprsTool_Mfc.lnk";
            string gprsPath_des = @"/Windows/StartUp/GprsTool_Mfc.lnk";
            string gprsPath_sys = @"/SysDisk/StartUp/GprsTool_Mfc.lnk";
            if (menuItemGPRS.Checked == true)
            {
                if (System.IO.File.Exists(gprsPath_des))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(gprsPath_des);
                    fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly & ~System.IO.FileAttributes.Hidden;
                    System.IO.File.Delete(gprsPath_des);
                    try
                    {
                        fileInfo = new System.IO.FileInfo(gprsPath_sys);
                        fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly & ~System.IO.FileAttributes.Hidden;
                        System.IO.File.Delete(gprsPath_sys);
                    }
                    catch (Exception) { }
                    menuItemGPRS.Checked = false;
                }
            }
            else
            {
                if (System.IO.File.Exists(gprsPath))
                {
                    System.IO.File.Copy(gprsPath, gprsPath_des, true);
                    try
                    {
                        System.IO.File.Copy(gprsPath, gprsPath_sys, true);
                    }
                    catch (Exception) { }
                    menuItemGPRS.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same toggle again, for the emulator shortcut, with its source in the App_EN folder on
        /// Flash Disk.
        /// </summary>
        private void menuItemCe_Click(object sender, EventArgs e)
        {
            string cePath = @"/Flash Disk/App_EN/C_Emulator.lnk";
            string cePath_des = @"/Windows/StartUp/C_Emulator.lnk";
            string cePath_sys = @"/SysDisk/StartUp/C_Emulator.lnk";

            if (menuItemCe.Checked == true)
            {
                if (System.IO.File.Exists(cePath_des))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(cePath_des);
                    fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly & ~System.IO.FileAttributes.Hidden;
                    System.IO.File.Delete(cePath_des);
                    try
                    {
                        fileInfo = new System.IO.FileInfo(cePath_sys);
                        fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly & ~System.IO.FileAttributes.Hidden;
                        System.IO.File.Delete(cePath_sys);
                    }
                    catch (Exception) { }
                    menuItemCe.Checked = false;
                }
            }
            else
            {
                if (System.IO.File.Exists(cePath))
                {
                    System.IO.File.Copy(cePath, cePath_des, true);
                    try
                    {
                        System.IO.File.Copy(cePath, cePath_sys, true);
                    }
                    catch (Exception) { }
                    menuItemCe.Checked = true;
                }
            }
        }

        /// <summary>
        /// Opens the same update dialog as the update tile, with the device-specific value.
        /// </summary>
        private void menuItemUpdata_Click(object sender, EventArgs e)
        {
            try
            {
                WincePda.EN.Update.FmListDown fd = new WincePda.EN.Update.FmListDown(downFileMiaoshu);
                fd.ShowDialog();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Checks the network with CheckNet first and shows an error without any service call if
        /// that fails. Otherwise it tries the first endpoint and falls back to the second only when
        /// the first attempt returns false. In every case it points the proxy back at the fallback
        /// endpoint and restores the cursor.
        /// </summary>
        private void menuItemTime_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (CheckNet.checkNet())
            {
                ser.Url = Str_UrlLocal;
                if (SetTime())
                {
                    MessageBox.Show("set time ok");
                }
                else
                {
                    ser.Url = Str_UrlOut;
                    if (SetTime())
                    {
                        MessageBox.Show("set time ok");
                    }
                    else
                    {
                        MessageBox.Show("set time error");
                    }
                }
            }
            else
            {
                MessageBox.Show("set time error,please check net");
            }
            ser.Url = Str_UrlOut;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Starts the ping tool from the App_EN folder if it exists, otherwise reports that it is
        /// missing. Failures when starting it are swallowed.
        /// </summary>
        private void menuItemPing_Click(object sender, EventArgs e)
        {
            try
            {
                string pingPath = "/Flash Disk/App_EN/Ping.exe";
                if (System.IO.File.Exists(pingPath))
                {
                    Process.Start(pingPath, "");
                }
                else
                {
                    MessageBox.Show("Ping not exist");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern as the ping handler, for the socket client tool.
        /// </summary>
        private void menuItemSocket_Click(object sender, EventArgs e)
        {
            try
            {
                string path = "/Flash Disk/App_EN/Socket_Client.exe";
                if (System.IO.File.Exists(path))
                {
                    Process.Start(path, "");
                }
                else
                {
                    MessageBox.Show("Socket_Client not exist");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the backlight dialog, the same one the BackLight tile opens.
        /// </summary>
        private void menuItemBackLight_Click(object sender, EventArgs e)
        {
            try
            {
                WincePda.EN.BackLight.frmBackLight fd = new WincePda.EN.BackLight.frmBackLight();
                fd.ShowDialog();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as the ping handler, for the screen test program.
        /// </summary>
        private void menuItemScreen_Click(object sender, EventArgs e)
        {
            try
            {
                string PATH = "/Flash Disk/App_EN/ScreenTest.exe";
                if (System.IO.File.Exists(PATH))
                {
                    System.Diagnostics.Process.Start(PATH, "");
                }
                else
                {
                    MessageBox.Show("ScreenTest not exist");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only when the GPRS keyboard test exists. It chooses that variant only if SubBoard
        /// under HKLM\ControlPanel\SystemVersion is above 40 and some configured Item has the label
        /// GPRS. For example, SubBoard 42 with a GPRS item starts the GPRS variant, while SubBoard
        /// 40 starts the other. A missing key, a non-numeric value or an XML failure also falls
        /// back to the non-GPRS variant.
        /// </summary>
        private void menuItemKeyboard_Click(object sender, EventArgs e)
        {
            string path_gprs = "/Flash Disk/App_EN/Keyboard_GPRS.exe";
            string path_no = "/Flash Disk/App_EN/Keyboard_NO_GPRS.exe";
            if (System.IO.File.Exists(path_gprs))
            {
                try
                {
                    RegistryKey rootKey = Registry.LocalMachine;
                    RegistryKey aimKey = rootKey.OpenSubKey("ControlPanel");
                    RegistryKey versionKey = aimKey.OpenSubKey("SystemVersion");
                    string SubBoard = versionKey.GetValue("SubBoard").ToString();
                    versionKey.Close();
                    aimKey.Close();
                    rootKey.Close();
                    bool gprs = false;

                    XmlNode root = clsXMl.GetRootNode();
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        switch (node.Name)
                        {
                            case "Item":
                                if (node.ChildNodes[0].InnerText == "GPRS")
                                {
                                    gprs = true;
                                }
                                else
                                {
                                }
                                break;
                        }
                    }
                    if (gprs && Int32.Parse(SubBoard) > 40)
                    {
                        Process.Start(path_gprs, "");
                    }
                    else
                    {
                        Process.Start(path_no, "");
                    }
                }
                catch (Exception)
                {
                    Process.Start(path_no, "");
                }
            }
            else
            {
                MessageBox.Show("KeyboardTest not exist");
            }
        }

        /// <summary>
        /// Opens the serial dialog, the same one the COM tile opens. This menu item is removed on
        /// C2000 and C3000.
        /// </summary>
        private void menuItemSer_Click(object sender, EventArgs e)
        {
            try
            {
                WincePda.EN.Serial.SerialForm d = new WincePda.EN.Serial.SerialForm(true);
                d.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the USB mode dialog, the same one the USBModeSwitch tile opens. This menu item is
        /// removed on C3000.
        /// </summary>
        private void menuItemUSB_Click(object sender, EventArgs e)
        {
            try
            {
                WincePda.EN.USBModeSwitch.USBModeSwitch d = new WincePda.EN.USBModeSwitch.USBModeSwitch();
                d.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both imports are resolved from DeviceAPI.dll, which initFile copies into \Windows when
        /// it is missing. A false return is treated as the call being unsupported.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "system_restart")]
        private static extern bool system_restart();
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll", EntryPoint = "system_power_down")]
        private static extern bool PowerDownSystem();

        /// <summary>
        /// Same add flow as the AddLink tile, but it constructs FormAdd with false instead of true,
        /// and uses the same handler to add the tile and store the entry.
        /// </summary>
        private void menuItemAddLink_Click(object sender, EventArgs e)
        {
            try
            {
                FormAdd newshortcut = new FormAdd(false);
                newshortcut.add += new FormAdd.addEventHandler(fmAdd_add);
                newshortcut.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        private void menuItemRest_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            // Button2 makes No the default, so an accidental Enter does not restart the device.
            dr = System.Windows.Forms.MessageBox.Show("Restart the device?", "Tip", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                // A false return shows the hardware requirement message and leaves the device
                // running.
                if (!system_restart())
                {
                    System.Windows.Forms.MessageBox.Show("Use the function of handsets must be V6 motherboard hardware, after April 2013 system, please confirm your device is in line with the requirements");
                }
            }
        }

        private void menuItemPowerOff_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            // No is again the default answer, so confirming needs a deliberate choice.
            dr = System.Windows.Forms.MessageBox.Show("Power Off?", "Tip", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                // A false return shows the same requirement message as the restart handler.
                if (!PowerDownSystem())
                {
                    System.Windows.Forms.MessageBox.Show("Use the function of handsets must be V6 motherboard hardware, after April 2013 system, please confirm your device is in line with the requirements");
                }
            }
        }
    }
}
