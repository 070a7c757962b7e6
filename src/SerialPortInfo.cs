/*
 * Finds serial ports that belong to USB devices with particular IDs and keeps them in a list,
 * shared through the static gSerialPortInfo instance. GetUSBDevices asks WMI for Plug and Play
 * entities and filters them by name and device ID. ListupVCPDevice rebuilds the list from those
 * devices whose port is also reported by SerialPort.GetPortNames. GetVCPDeviceList reads entries
 * by position, so it relies on an earlier call to ListupVCPDevice.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace LH_WelviNor_Main
{
    public struct VCPDevice
    {
        public string Name { get; set; }

        public string PnpDeviceID { get; set; }
    }

    public struct VCPDeviceList
    {
        public int ID { get; set; }

        public string PortName { get; set; }

        public string SerialNo { get; set; }

        public string Type { get; set; }

        public int GroupID { get; set; }
    }

    internal class SerialPortInfo
    {
        private List<VCPDeviceList> gVCPDeviceList = new List<VCPDeviceList>();
        internal static readonly SerialPortInfo gSerialPortInfo = new SerialPortInfo();

        public List<VCPDevice> GetUSBDevices()
        {
            // The name must contain COM followed by one to three digits, and the device ID must
            // contain VID_0FE7; neither pattern is anchored, so a match may sit anywhere in the
            // string.
            var comRegex = new Regex("(COM[1-9][0-9]?[0-9]?)");
            var vidRegex = new Regex("VID_0FE7");
            using (var managementClass = new ManagementClass("Win32_PnPEntity"))
            using (var instances = managementClass.GetInstances())
            {
                var usb_devices = new List<VCPDevice>();

                // Each WMI object is disposed after it is examined, and entries that lack a name
                // or a device ID are skipped.
                foreach (var managementBaseObject in instances)
                using (managementBaseObject)
                {
                    var nameValue = managementBaseObject.GetPropertyValue("Name");
                    if (nameValue == null) continue;
                    var idValue = managementBaseObject.GetPropertyValue("PNPDeviceID");
                    if (idValue == null) continue;
                    var name = nameValue.ToString();
                    var pnpDeviceId = idValue.ToString();
                    if (!comRegex.IsMatch(name) || !vidRegex.IsMatch(pnpDeviceId)) continue;
                    VCPDevice vcpDevice;
                    vcpDevice = default(VCPDevice);
                    vcpDevice.Name = (string)managementBaseObject.GetPropertyValue("Name");
                    vcpDevice.PnpDeviceID = (string)managementBaseObject.GetPropertyValue("PNPDeviceID");
                    usb_devices.Add(vcpDevice);
                }
                return usb_devices;
            }
        }

        public int ListupVCPDevice()
        {
            string[] portNames;
            try
            {
                portNames = SerialPort.GetPortNames();
            }
            catch
            {
                // If the port list cannot be read, the method returns 0 and leaves the earlier
                // list untouched.
                return 0;
            }
            gVCPDeviceList.Clear();

            var deviceNo = 1;
            char[] separators = { '(', ')', '\\', '&', '_', '+' };
            string[] nameParts = null, idParts = null;
            var devicecount = 0;
            var deviceName = "";
            var portName = "";
            var serialNo = "";
            var pnpDeviceId = "";
            var deviceType = "";
            var productId = "";
            var vendorId = "";
            var groupIdx = 0;
            int mIndex, portNumber;
            string portNumberText;
            var usbDevices = GetUSBDevices();
            var portIndex = 0;
            var index = 0;
            while (index < usbDevices.Select(x => x.Name).Count())
            {
                deviceName = usbDevices[index].Name;
                // For example, the name "USB Serial Device (COM3)" and the ID
                // "USB\VID_0FE7&PID_301E\A1B2" split into parts where index 1 of the name is
                // "COM3" and indexes 2, 4 and 5 of the ID are "0FE7", "301E" and "A1B2".
                nameParts = deviceName.Split(separators);
                pnpDeviceId = usbDevices[index].PnpDeviceID;
                idParts = pnpDeviceId.Split(separators);
                portName = nameParts[1];
                serialNo = idParts[5];
                productId = idParts[4];
                vendorId = idParts[2];
                if (!(vendorId == "0FE7") || !(productId == "301E"))
                {
                    ++index;
                    continue;
                }
                deviceType = "LH";
                // A device whose port is not among the ports the system currently reports is
                // skipped.
                portIndex = System.Array.IndexOf(portNames, portName);
                if (portIndex == -1)
                {
                    ++index;
                    continue;
                }
                // The text after the first M gives the ID: "COM3" yields 3 and an ID of 2, and
                // text that is not a number yields 1 and an ID of 0.
                mIndex = portName.IndexOf("M");
                portNumberText = portName.Substring(mIndex + 1);
                if (!int.TryParse(portNumberText, out portNumber))
                    portNumber = 1;

                VCPDeviceList vcpDeviceList;
                vcpDeviceList = default(VCPDeviceList);
                vcpDeviceList.ID = portNumber - 1;
                vcpDeviceList.PortName = portName;
                vcpDeviceList.SerialNo = serialNo;
                vcpDeviceList.Type = deviceType;
                // Neither groupIdx nor deviceType changes inside the loop, so every entry gets
                // GroupID 0 and Type "LH".
                vcpDeviceList.GroupID = groupIdx;
                gVCPDeviceList.Add(vcpDeviceList);
                ++deviceNo;
                ++index;
            }
            devicecount = gVCPDeviceList.Count;

            return devicecount;
        }

        public int VCPDeviceCount { get; set; }

        /// <summary>
        /// nId is a position in the list, not the ID field of an entry.
        /// </summary>
        public VCPDeviceList GetVCPDeviceList(int nId) => gVCPDeviceList[nId];
    }
}
