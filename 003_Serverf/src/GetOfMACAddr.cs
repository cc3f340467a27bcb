/*
 * Derives a machine identifier from network hardware. GetIt asks WMI for every adapter
 * configuration and keeps the MAC addresses of IP-enabled ones with colons removed. getGuid folds
 * the text of the first kept address into 16 bytes and turns them into a Guid, so the result
 * follows whichever adapter WMI lists first.
 */
using System;
using System.Collections;
using System.Management;
using System.Text;

///服务器序列号
namespace Server_f
{
    public class GetOfMACAddr
    {
        public GetOfMACAddr()
        {
        }

        /// <summary>
        /// 获取网卡的MAC地址
        /// </summary>
        public static ArrayList GetIt()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moCollection = mc.GetInstances();

            ArrayList lsit = new ArrayList();

            foreach (ManagementObject mo in moCollection)
            {
                if ((bool)mo["IPEnabled"])
                    lsit.Add(mo["MacAddress"].ToString().Replace(":", ""));
                mo.Dispose();
            }

            return lsit;
        }

        /// <summary>
        /// 生成注册码Guid的方法
        /// 算法：取第一块网卡的mac地址字节
        /// 按固定位置每三个字节异或得到16个字节
        /// 使用这16个字节生成Guid
        /// </summary>        
        public static Guid getGuid()
        {
            ArrayList list = GetIt();            
            // No IP-enabled adapter yields Guid.Empty rather than an exception.
            if (list.Count == 0)
            {
                return Guid.Empty;
            }
            String original = list[0].ToString();
            // Each row XORs three UTF-8 bytes of the address text; every index is below 12,
            // matching a colon-free 12-character address.
            int[,] i = {{10,5,6}, {3,4,5}, {0,2,6}, {11,2,7},
                           {11,2,7},  {9,8,7},  {1,10,2}, {4,10,9}, 
                           {0,3,5}, {3,4,7},  {6,3,5}, {4,9,11}, 
                           {1,3,7}, {4,8,9}, {11,0,1},  {0,5,11}};
            byte[] bb = System.Text.Encoding.UTF8.GetBytes(original);
            

            string sss="";
            for (int ii = 0; ii < 16; ii++)
            {
                string xxx = ((byte)(bb[i[ii, 0]] ^ bb[i[ii, 1]] ^ bb[i[ii, 2]])).ToString("X");
                // Padding to two digits makes 16 rows give the 32 hex digits that the Guid
                // constructor parses.
                if (xxx.Length == 1) xxx = "0" + xxx;
                sss += xxx;
            }
            
            Guid g = new Guid(sss);            
            return g;
        }
    }
}
