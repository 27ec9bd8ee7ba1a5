/*
 * Answers questions about intercom models from their model-name strings. Each predicate compares
 * the string against a fixed set of the constants below using C# string equality, which is exact
 * and case-sensitive, so unknown names, other spellings and null land in whichever set is defined
 * by exclusion. IsInterphone and IsIxTerminal are the two base sets; the four Is...phone methods
 * combine them so that every string falls into exactly one of those four. GetCompatibleTypeName
 * and the two compatibility maps tie a model to a substitute model through
 * MainDataList.DeviceTypes and SSCommon.GetKeyNo. The supervision-output map reads its values
 * once, when the class is first initialized, so they reflect the device-type table as it stood at
 * that moment.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /// <summary>
    /// 機器のクラス
    /// </summary>
    class Device
    {
        /// <summary>
        /// DBに登録する<strong>互換性のある機種</strong>の一覧<br />
        /// 例えば、IX-DAの機器でも流用できる場合はIX-DBを設定する
        /// </summary>
        public static readonly Dictionary<string, string> CompatibleDevice = new Dictionary<string, string>()
        {
            {"IX-DB", "IX-DA"},
            {"IX-BB", "IX-BA"},
        };

        /// <summary>
        /// DBに登録する<strong>互換性のある機種</strong>の一覧<br />
        /// </summary>
        public static readonly Dictionary<string, string> CompatibleDeviceForSuperVisionFileOutput = new Dictionary<string, string>()
        {
            {"IX-DB", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-DA")].SettingData},
            {"IX-BB", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-BA")].SettingData},
            {"IX-DVM", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-EA")].SettingData},
        };

        /// <summary>
        /// Model names used by the predicates below; a value must match one of these strings
        /// character for character. The seven names ending in T are exactly the set IsJate accepts.
        /// </summary>
        public const string VALUE_MACHINE_TYPE_DA = "IX-DA";
        public const string VALUE_MACHINE_TYPE_BA = "IX-BA";
        public const string VALUE_MACHINE_TYPE_MV = "IX-MV";
        public const string VALUE_MACHINE_TYPE_MV7 = "IX-MV7";
        public const string VALUE_MACHINE_TYPE_SOFT = "IX-SOFT";
        public const string VALUE_MACHINE_TYPE_RS = "IX-RS";
        public const string VALUE_MACHINE_TYPE_W_MA = "IXW-MA";
        public const string VALUE_MACHINE_TYPE_SPMIC = "IX-SPMIC";
        public const string VALUE_MACHINE_TYPE_DV = "IX-DV";
        public const string VALUE_MACHINE_TYPE_SS = "IX-SS";
        public const string VALUE_MACHINE_TYPE_SS_2G = "IX-SS-2G";
        public const string VALUE_MACHINE_TYPE_EA = "IX-EA";
        public const string VALUE_MACHINE_TYPE_FA = "IX-FA";
        public const string VALUE_MACHINE_TYPE_DVM = "IX-DVM";
        public const string VALUE_MACHINE_TYPE_DB = "IX-DB";
        public const string VALUE_MACHINE_TYPE_BB = "IX-BB";
        public const string VALUE_MACHINE_TYPE_DBT = "IX-DBT";
        public const string VALUE_MACHINE_TYPE_BBT = "IX-BBT";
        public const string VALUE_MACHINE_TYPE_MV7T = "IX-MV7T";
        public const string VALUE_MACHINE_TYPE_RST = "IX-RST";
        public const string VALUE_MACHINE_TYPE_DVT = "IX-DVT";
        public const string VALUE_MACHINE_TYPE_SS_2GT = "IX-SS-2GT";
        public const string VALUE_MACHINE_TYPE_EAT = "IX-EAT";

        /// <summary>
        /// IA ADDRESSBOOKのC0コマンドで指定するIPアドレス帳ユーザーID
        /// </summary>
        public const string VALUE_IP_TERMINAL_ADDRESS_BOOK = "13";
    

        /// <summary>
        /// 1画面インタホンか
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool IsInterphone(string strDeviceType)
        {
            // Four models count here. IX-MV is the only one that IsIxTerminal also counts, which
            // makes it the sole model IsIXInterphone accepts.
            return VALUE_MACHINE_TYPE_MV == strDeviceType ||
                VALUE_MACHINE_TYPE_MV7 == strDeviceType ||
                VALUE_MACHINE_TYPE_MV7T == strDeviceType ||
                VALUE_MACHINE_TYPE_SOFT == strDeviceType;
        }

        /// <summary>
        /// IX親機＋IX親機2台か
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool IsIxTerminal(string strDeviceType)
        {
            // Seven models: IX-DA, IX-DB, IX-DBT, IX-BA, IX-BB and IX-BBT, which are what
            // IsIXDoorphone accepts, plus IX-MV, which is what IsIXInterphone accepts.
            return VALUE_MACHINE_TYPE_DA == strDeviceType ||
                VALUE_MACHINE_TYPE_DB == strDeviceType ||
                VALUE_MACHINE_TYPE_DBT == strDeviceType ||
                VALUE_MACHINE_TYPE_BA == strDeviceType ||
                VALUE_MACHINE_TYPE_BB == strDeviceType ||
                VALUE_MACHINE_TYPE_BBT == strDeviceType ||
                VALUE_MACHINE_TYPE_MV == strDeviceType;
        }

        /// <summary>
        /// 新プロトコルのIX専用親機か
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool IsNewIXInterphone(string strDeviceType)
        {
            // True for IX-MV7, IX-MV7T and IX-SOFT, which is the IsInterphone set minus IX-MV.
            return IsInterphone(strDeviceType) && !IsIxTerminal(strDeviceType);
        }

        /// <summary>
        /// 指定した機器がIX機器の親機か
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool IsIXInterphone(string strDeviceType)
        {
            // IX-MV is the only string in both sets, so this returns true for that value alone.
            return IsInterphone(strDeviceType) && IsIxTerminal(strDeviceType);
        }

        /// <summary>
        /// 新プロトコルの玄関機orサブ玄関機か
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool IsNewIXDoorphone(string strDeviceType)
        {
            // Defined by exclusion, so besides models such as IX-RS, IX-DV, IX-SS or IXW-MA it
            // also returns true for any unknown name, an empty string and null.
            return !IsInterphone(strDeviceType) && !IsIxTerminal(strDeviceType);
        }

        /// <summary>
        /// IXの玄関機orサブ玄関機か
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool IsIXDoorphone(string strDeviceType)
        {
            // True for IX-DA, IX-DB, IX-DBT, IX-BA, IX-BB and IX-BBT, which is IsIxTerminal's set
            // minus IX-MV.
            return !IsInterphone(strDeviceType) && IsIxTerminal(strDeviceType);
        }

        /// <summary>
        /// JATE対応かどうか
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns></returns>
        public static bool IsJate(string strDeviceType)
        {
            // Only the seven T-suffixed models are listed; their base models, for example IX-DB
            // for IX-DBT, return false.
            return VALUE_MACHINE_TYPE_DBT == strDeviceType ||
                VALUE_MACHINE_TYPE_BBT == strDeviceType ||
                VALUE_MACHINE_TYPE_MV7T == strDeviceType ||
                VALUE_MACHINE_TYPE_RST == strDeviceType ||
                VALUE_MACHINE_TYPE_DVT == strDeviceType ||
                VALUE_MACHINE_TYPE_SS_2GT == strDeviceType ||
                VALUE_MACHINE_TYPE_EAT == strDeviceType;
        }

        /// <summary>
        /// 指定した機器がカメラを搭載しているか
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool HasCamera(string strDeviceType)
        {
            // Union of the two lists below. IX-MV, IX-BA, IX-BB, IX-BBT, IX-RS, IX-SS and IX-FA
            // are in neither list, so they return false.
            return HasCamera_Interphone(strDeviceType) || HasCamera_Doorphone(strDeviceType);
            
        }

        /// <summary>
        /// 指定した親機（モニター型）がカメラを搭載しているか
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool HasCamera_Interphone(string strDeviceType)
        {
            // IX-MV is absent here even though IsInterphone includes it.
            return VALUE_MACHINE_TYPE_MV7 == strDeviceType ||
                VALUE_MACHINE_TYPE_MV7T == strDeviceType ||
                VALUE_MACHINE_TYPE_SOFT == strDeviceType;
        }

        /// <summary>
        /// 指定した門扉モジュール（モニター型）がカメラを搭載しているか
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool HasCamera_Doorphone(string strDeviceType)
        {
            // Of the IsIxTerminal door models, only the DA and DB variants are listed; IX-BA,
            // IX-BB and IX-BBT return false.
            return VALUE_MACHINE_TYPE_DA == strDeviceType ||
                VALUE_MACHINE_TYPE_DB == strDeviceType ||
                VALUE_MACHINE_TYPE_DBT == strDeviceType ||
                VALUE_MACHINE_TYPE_DV == strDeviceType ||
                VALUE_MACHINE_TYPE_DVT == strDeviceType ||
                VALUE_MACHINE_TYPE_EA == strDeviceType ||
                VALUE_MACHINE_TYPE_EAT == strDeviceType ||
                VALUE_MACHINE_TYPE_DVM == strDeviceType;
        }

        /// <summary>
        /// 指定した機器がSDカードスロットを搭載しているか
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool HasSDCardSlot(string strDeviceType)
        {
            // Independent of the camera lists. IX-SS and IX-FA have a slot here but no camera,
            // while IX-DA and IX-DB have a camera but no slot.
            return VALUE_MACHINE_TYPE_MV7 == strDeviceType ||
                VALUE_MACHINE_TYPE_MV7T == strDeviceType ||
                VALUE_MACHINE_TYPE_SOFT == strDeviceType ||
                VALUE_MACHINE_TYPE_DV == strDeviceType ||
                VALUE_MACHINE_TYPE_DVT == strDeviceType ||
                VALUE_MACHINE_TYPE_SS == strDeviceType ||
                VALUE_MACHINE_TYPE_EA == strDeviceType ||
                VALUE_MACHINE_TYPE_EAT == strDeviceType ||
                VALUE_MACHINE_TYPE_DVM == strDeviceType ||
                VALUE_MACHINE_TYPE_FA == strDeviceType;
        }

        /// <summary>
        /// 指定した機器がContact（6点接点）を搭載しているか
        /// </summary>
        /// <param name="strDeviceType">機器種別</param>
        /// <returns>true:対象　false:対象外</returns>
        public static bool HasContact(string strDeviceType)
        {
            // Written as an exclusion: only IX-SPMIC and IX-SOFT return false, so unknown names,
            // empty strings and null return true.
            return VALUE_MACHINE_TYPE_SPMIC != strDeviceType &&
                VALUE_MACHINE_TYPE_SOFT != strDeviceType;
        }

        /// <summary>
        /// Whether the model's option inputs and relay outputs have names: contact models that are neither
        /// IX terminals nor IXW-MA, as Station View's name boxes allow them
        /// </summary>
        public static bool HasContactName(string strDeviceType)
        {
            // Example: IX-RS passes all three tests and returns true. IX-DA has contacts but is an
            // IX terminal, so it returns false. IXW-MA is excluded by name, and IX-SOFT already
            // fails HasContact.
            return HasContact(strDeviceType) && !IsIxTerminal(strDeviceType) && VALUE_MACHINE_TYPE_W_MA != strDeviceType;
        }

        /// <summary>
        /// 外部機器の情報を表示 機器種別を変換して返す
        /// </summary>
        /// <param name="strDeviceType">元の機器</param>
        /// <returns>変換先</returns>
        public static string GetCompatibleTypeName(string strDeviceType)
        {
            // Stays empty when the key is not in the device-type table, and that empty string is
            // what the caller receives.
            string strTypeName = string.Empty;

            // The argument is a key of MainDataList.DeviceTypes. The entry's KeyName, not the
            // argument, is what gets compared with the model names in CompatibleDevice.
            if (MainDataList.DeviceTypes.ContainsKey(strDeviceType))
            {
                string strCurrentKeyName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                if (CompatibleDevice.ContainsKey(strCurrentKeyName))
                {
                    // Substitutes the compatible model: the mapped model name is turned back into
                    // a table key with SSCommon.GetKeyNo, and that entry's TypeName is returned.
                    // Example: an entry whose KeyName is IX-DB yields the TypeName of the IX-DA
                    // entry.
                    strTypeName
                        = MainDataList.DeviceTypes[SSCommon.GetKeyNo(CompatibleDevice[strCurrentKeyName])].TypeName;
                }
                else
                {
                    // Models without a mapping in CompatibleDevice report their own TypeName. This
                    // includes IX-DVM, which only the supervision-output map lists.
                    strTypeName = MainDataList.DeviceTypes[strDeviceType].TypeName;
                }
            }


            return strTypeName;
        }
    }
}
