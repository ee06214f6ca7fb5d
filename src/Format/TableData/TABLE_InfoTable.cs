/*
 * Maps table numbers to display names and data classes. TABLE_Info is an immutable row holding a
 * byte number, a name and a Type. TABLE_InfoTable keeps one static array of these rows, and its
 * three lookups each scan it in order, stopping at the first row whose number matches. To support
 * a new table, add one row to that array.
 */
using System;

namespace EcrDataCtrl.Format.TableData
{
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

    internal static class TABLE_InfoTable
    {
        public static bool IsValidTableNo(byte table_no)
        {
            // This is a linear scan, which is cheap because the array is small and fixed.
            foreach (TABLE_Info i in table)
            {
                if (i.TableNo == table_no)
                {
                    return true;
                }
            }

            return false;
        }


        public static string GetTableName(byte table_no)
        {
            // An unknown number gives an empty string, not null.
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

        public static TABLE_BASE CreateDataObj(byte table_no)
        {
            TABLE_BASE data_obj = null;

            foreach (TABLE_Info i in table)
            {
                if (i.TableNo == table_no)
                {
                    // GetConstructor(Type.EmptyTypes) finds only a public parameterless
                    // constructor. If the class has none, info is null and the Invoke call throws.
                    System.Reflection.ConstructorInfo info = i.DataClassType.GetConstructor(Type.EmptyTypes);

                    data_obj = (TABLE_BASE)info.Invoke(new object[] { });

                    break;
                }
            }

            // An unknown table number gives null, so callers must check the result.
            return data_obj;
        }

        /// <summary>
        /// Each DEF_TABLE_NO value must fit in a byte. If two rows share a number, every lookup
        /// returns the first one.
        /// </summary>
        static readonly TABLE_Info[] table = 
        {
            new TABLE_Info(DEF_TABLE_NO.SSR, "SSR", typeof(T_Ssr))
            ,new TABLE_Info(DEF_TABLE_NO.SERVICE_PARAMATER, "Service Paramater", typeof(T_ServiceParameter))
            ,new TABLE_Info(DEF_TABLE_NO.MANAGER, "Manager", typeof(T_Manager))
            ,new TABLE_Info(DEF_TABLE_NO.CURRENT_GT, "Current GT", typeof(T_CurrentGT))
            ,new TABLE_Info(DEF_TABLE_NO.CURRENT_Z_COUNTER, "Current Z Counter", typeof(T_CurrentZCounter))

            ,new TABLE_Info(DEF_TABLE_NO.TRAINING_CLERK, "Training Clerk", typeof(T_TrainingClerk))
            ,new TABLE_Info(DEF_TABLE_NO.TRAINING_CLERK_TEXT, "Training Clerk Text", typeof(T_TrainingClerkText))
            ,new TABLE_Info(DEF_TABLE_NO.DATE_TIME, "Date/Time", typeof(T_DateTime))
            ,new TABLE_Info(DEF_TABLE_NO.OPTIONAL, "OPTIONAL", typeof(T_Optional))

            ,new TABLE_Info(DEF_TABLE_NO.TAX, "Tax", typeof(T_Tax))
            ,new TABLE_Info(DEF_TABLE_NO.TAXQTY, "TaxQty", typeof(T_Taxqty))
            ,new TABLE_Info(DEF_TABLE_NO.FUNCTION, "Function", typeof(T_Function))
            ,new TABLE_Info(DEF_TABLE_NO.SCANNER_PRESET, "Scanner Preset", typeof(T_ScannerPreset))

            ,new TABLE_Info(DEF_TABLE_NO.CONTROL_UNIT_PRESET, "Control Unit Preset", typeof(T_ControlUnitPreset))

            ,new TABLE_Info(DEF_TABLE_NO.SUPERVISOR_MODE, "Supervisor Mode", typeof(T_SupervisorMode))
            ,new TABLE_Info(DEF_TABLE_NO.CURRENCY_SYMBOL, "Currency Symbol", typeof(T_CurrencySymbol))
            ,new TABLE_Info(DEF_TABLE_NO.NON_PLU_FORMAT, "NON PLU Format", typeof(T_NonPluFormat))
            ,new TABLE_Info(DEF_TABLE_NO.VAT_ID, "VAT ID", typeof(T_VatId))

            ,new TABLE_Info(DEF_TABLE_NO.THERMAL_LOGO_1, "Thermal Logo 1", typeof(T_ThermalLogo1))
	        ,new TABLE_Info(DEF_TABLE_NO.EFT, "EFT", typeof(T_Eft))
	        ,new TABLE_Info(DEF_TABLE_NO.LOGICAL_DEVICES, "Logical Devices", typeof(T_LogicalDevices))

            ,new TABLE_Info(DEF_TABLE_NO.SERVICE_SECRET, "Service Secret", typeof(T_ServiceSecret))
            ,new TABLE_Info(DEF_TABLE_NO.VERSION, "Version", typeof(T_Version))
        };


    }
}
