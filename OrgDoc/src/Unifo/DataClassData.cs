/*
 * Holds a key-to-value dictionary that ConfigHelper reads from and writes to the Data
 * configuration under a key the caller supplies.
 */
using System;
using System.Collections.Generic;

namespace Unifo
{
    [Serializable]
    public class DataClassData
    {
        const ENConfigType cfgType = ENConfigType.Data;

        
        /// <summary>
        /// Stays null until it is assigned or loaded.
        /// </summary>
        public Dictionary<string, object> dictValues;

        public DataClassData()
        {
           
        }

        internal static DataClassData GetConfig(SharedDataAccess DL, string sKey)
        {
            return ConfigHelper.GetStringValue< DataClassData>(sKey, cfgType, "", DL);
        }



        internal void SetConfig(SharedDataAccess DL, string sKey)
        {
            ConfigHelper.ResolveStringWithRef(sKey, this, cfgType, "", DL);

        }
    }
}
