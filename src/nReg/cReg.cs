using Microsoft.Win32;




namespace nReg
{
    public static class cReg
    {
        /// <summary>
        /// Deletes every subkey under HKCU\DSM101 before writing, so COMPORT1 is left as the only
        /// one; Registry_Read relies on that because it takes the first subkey.
        /// </summary>
        public static void Registry_Write()
        {
            
            using RegistryKey Key = Registry.CurrentUser.CreateSubKey("DSM101");
            string[] names = Key.GetSubKeyNames();
            int max = Key.SubKeyCount;

            for (int i = 0; i < max; i++)
                Key.DeleteSubKeyTree(names[i]);


            using (RegistryKey reg = Key.CreateSubKey("COMPORT1"))
            {
                reg.SetValue("COMPORT1", nStruct.cConf.COM_PORT_NAME); 
            }
            
        }
        public static void Registry_Read()
        {
            
            // Leaves COM_PORT_NAME unchanged when no DSM101 key exists; any failure while reading
            // it sets COM1.
            RegistryKey Key = Registry.CurrentUser;
            string[] names = Key.GetSubKeyNames();
            bool rtn = false;
            
            for(int i=0; i< names.Length;i++)
            {
                // Key names are compared in upper case: Mono's registry gives them back in lower case.
                if(names[i].ToUpper()=="DSM101")
                {
                    rtn = true;
                    break;
                }
            }
            if(rtn==true)
            {
                try
                {
                    using RegistryKey regkey = Registry.CurrentUser.CreateSubKey("DSM101");
                    string[] subKeys = regkey.GetSubKeyNames();
                    // Reads the value named like the first subkey, in upper case, which matches the
                    // single COMPORT1 pair written by Registry_Write.
                    using RegistryKey reg = regkey.OpenSubKey(subKeys[0]);
                    nStruct.cConf.COM_PORT_NAME = (string)reg.GetValue(subKeys[0].ToUpper());
                }
                catch
                {
                    nStruct.cConf.COM_PORT_NAME = "COM1";
                }
                
            }
            
        }
    }
}
