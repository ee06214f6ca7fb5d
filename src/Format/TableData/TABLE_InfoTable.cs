using System;

namespace EcrDataCtrl.Format.TableData
{
    /// <summary>
    /// Binds one table number to a display name and the class that holds its data.
    /// </summary>
    internal class TABLE_Info
    {
        public readonly byte TableNo;
        public readonly string TableName;
        public readonly Type DataClassType;

        public TABLE_Info(byte table_no, string table_name, Type data_class_type)
        {
            TableNo = table_no;
            TableName = table_name;
            DataClassType = data_class_type;
        }
    }

    /// <summary>
    /// Lookups are linear scans of the fixed list below, and the first entry with a matching number
    /// wins.
    /// </summary>
    internal static class TABLE_InfoTable
    {
        public static bool IsValidTableNo(byte table_no)
        {
            foreach (TABLE_Info i in table)
            {
                if (i.TableNo == table_no)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Returns an empty string for an unknown number rather than throwing.
        /// </summary>
        public static string GetTableName(byte table_no)
        {
            string name = string.Empty;

            foreach (TABLE_Info i in table)
            {
                if (i.TableNo == table_no)
                {
                    name = i.TableName;
                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// Returns null for an unknown number. The data class needs a public parameterless
        /// constructor; otherwise info is null and Invoke throws NullReferenceException.
        /// </summary>
        public static TABLE_BASE CreateDataObj(byte table_no)
        {
            TABLE_BASE data_obj = null;

            foreach (TABLE_Info i in table)
            {
                if (i.TableNo == table_no)
                {
                    System.Reflection.ConstructorInfo info = i.DataClassType.GetConstructor(Type.EmptyTypes);

                    data_obj = (TABLE_BASE)info.Invoke(new object[] { });

                    break;
                }
            }

            return data_obj;
        }

        /// <summary>
        /// Table numbers are not contiguous. For example, 0xC3 and 0xC5 to 0xC7 have no entry, so
        /// IsValidTableNo rejects them.
        /// </summary>
        static readonly TABLE_Info[] table = 
        {
            new TABLE_Info(0xC0, "SSR", typeof(T_Ssr))
            ,new TABLE_Info(0xC1, "Service Paramater", typeof(T_ServiceParameter))
            ,new TABLE_Info(0xC2, "Manager", typeof(T_Manager))
            ,new TABLE_Info(0xC4, "Current GT", typeof(T_CurrentGT))
            ,new TABLE_Info(0xC8, "Current Z Counter", typeof(T_CurrentZCounter))

            ,new TABLE_Info(0xC9, "Training Clerk", typeof(T_TrainingClerk))
            ,new TABLE_Info(0xCA, "Training Clerk Text", typeof(T_TrainingClerkText))
            ,new TABLE_Info(0xD0, "Date/Time", typeof(T_DateTime))
            ,new TABLE_Info(0xD1, "OPTIONAL", typeof(T_Optional))

            ,new TABLE_Info(0xD6, "Tax", typeof(T_Tax))
            ,new TABLE_Info(0xD7, "TaxQty", typeof(T_Taxqty))
            ,new TABLE_Info(0xD8, "Function", typeof(T_Function))
            ,new TABLE_Info(0xDA, "Scanner Preset", typeof(T_ScannerPreset))

            ,new TABLE_Info(0xDB, "Control Unit Preset", typeof(T_ControlUnitPreset))

            ,new TABLE_Info(0xDD, "Supervisor Mode", typeof(T_SupervisorMode))
            ,new TABLE_Info(0xE1, "Currency Symbol", typeof(T_CurrencySymbol))
            ,new TABLE_Info(0xE8, "NON PLU Format", typeof(T_NonPluFormat))
            ,new TABLE_Info(0xEA, "VAT ID", typeof(T_VatId))

            ,new TABLE_Info(0xEE, "Thermal Logo 1", typeof(T_ThermalLogo1))
	        ,new TABLE_Info(0xF2, "EFT", typeof(T_Eft))
	        ,new TABLE_Info(0xF7, "Logical Devices", typeof(T_LogicalDevices))

            ,new TABLE_Info(0xFB, "Service Secret", typeof(T_ServiceSecret))
            ,new TABLE_Info(0xFE, "Version", typeof(T_Version))
        };


    }
}
