/*
 * Finds a MAC address string for this machine, used to identify the computer in license requests.
 * The first network interface whose status is Up supplies the address, written as upper-case hex
 * byte pairs joined by hyphens. If that yields an empty string, WMI is queried for the first
 * IP-enabled adapter instead. If both fail the result is empty, and Whale treats that as a failure
 * and logs an error.
 */
using System;
using System.Net.NetworkInformation;
using System.Management;
using System.Windows;
using System.Windows.Forms;

namespace Fenvarex.Ocean
{
    public class Utility
    {
        /// <summary>
        /// This is the fallback route. Colons in the WMI value are replaced by hyphens so the
        /// result has the same form as the primary route. On Mono, which throws
        /// NotImplementedException here, an empty string is returned.
        /// </summary>
        private static string GetMacAddressFromWmi()
        {
            string mac_address = string.Empty;

            ManagementObjectCollection moc;
            try
            {
                ManagementClass mc = new ManagementClass(
                    "Win32_NetworkAdapterConfiguration");
                moc = mc.GetInstances();
            }
            catch (NotImplementedException) { return mac_address; } // WMI がない環境 (Mono) では空のまま

            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"])
                {
                    string mac = mo["MacAddress"].ToString();
                    mac_address = mac.Replace(":", "-");
                    break;
                }
            }
            return mac_address;
        }

        public static string GetMacAddress()
        {
            //全てのネットワークインターフェイスについて調べます
            string mac_address = "";
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            // The loop stops at the first interface that is Up, even if it has no physical
            // address; a zero-byte address leaves mac_address empty, and the WMI fallback then
            // decides the result.
            foreach (NetworkInterface nic in nics)
            {
                //稼働中の場合に表示を行います
                if (nic.OperationalStatus == OperationalStatus.Up)
                {
                    //アドレスの取得
                    IPInterfaceProperties ipProp = nic.GetIPProperties();

                    // IP アドレスの取得
                    UnicastIPAddressInformationCollection unicastIPCol = ipProp.UnicastAddresses;
                    foreach (UnicastIPAddressInformation uniIP in unicastIPCol)
                    {
                    }

                    // ゲートウェイの取得
                    GatewayIPAddressInformationCollection gwInfoCol = ipProp.GatewayAddresses;
                    foreach (GatewayIPAddressInformation gwInfo in gwInfoCol)
                    {
                    }

                    //ネットワークアダプタのMACアドレスを取得
                    PhysicalAddress p = nic.GetPhysicalAddress();
                    byte[] b = p.GetAddressBytes();

                    // Worked example: the bytes 0x00, 0x1A, 0x2B become "00-1A-2B". There is no
                    // hyphen after the last byte.
                    for (int i = 0; i < b.Length; i++)
                    {
                        mac_address += b[i].ToString("X2");
                        if (i != b.Length - 1)
                        {
                            mac_address += "-";
                        }
                    }
                    break;
                }
            }

            if (string.IsNullOrEmpty(mac_address))
            {
                //WMIでMACアドレス取得
                mac_address = GetMacAddressFromWmi();
            }

            return mac_address;
        }
    }
}
