/*
 * The "USBModeSwitch" dialog: the USB function driver Windows CE loads when the cable is connected,
 * HKLM\Drivers\USB\FunctionDrivers DefaultClientDriver, is "Serial_Class" (ActiveSync) or
 * "Mass_Storage_Class" (the device appears as a disk). The dialog shows the current one, writes the
 * chosen one, and the new mode takes effect once the cable is reconnected.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WincePda.EN.USBModeSwitch
{
    public partial class USBModeSwitch : Form
    {
        const string keyPath = @"Drivers\USB\FunctionDrivers";
        const string valueName = "DefaultClientDriver";
        const string serialClass = "Serial_Class";
        const string storageClass = "Mass_Storage_Class";

        public USBModeSwitch()
        {
            InitializeComponent();
        }

        private void USBModeSwitch_Load(object sender, EventArgs e)
        {
            showMode();
        }

        /// <summary>
        /// Shows the driver the registry names and checks its choice.
        /// </summary>
        private void showMode()
        {
            string driver = null;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
            if (key != null)
            {
                driver = key.GetValue(valueName) as string;
                key.Close();
            }
            bool storage = driver == storageClass;
            rbStorage.Checked = storage;
            rbSerial.Checked = !storage;
            lblMode.Text = "Current mode: " + (storage ? "Mass Storage" : "ActiveSync");
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(keyPath);
            key.SetValue(valueName, rbStorage.Checked ? storageClass : serialClass);
            key.Close();
            showMode();
            MessageBox.Show("USB mode set to " + (rbStorage.Checked ? "Mass Storage" : "ActiveSync") + ", please reconnect the USB cable");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
