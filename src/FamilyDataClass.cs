using System;

namespace sohomyno
{
    /// <summary>
    /// 家族関連データクラス（familydata.dat の1レコード、204バイト）
    /// </summary>
    public class FamilyDataClass
    {

        /// <summary>
        /// 家族番号
        /// </summary>
        public int intFamilyNo;

        /// <summary>
        /// 従業員番号
        /// </summary>
        public int intClerkNo;

        /// <summary>
        /// 続柄区分
        /// </summary>
        public int intKubun;

        /// <summary>
        /// 家族名（暗号化）
        /// </summary>
        public Byte[] strFamilyName;

        /// <summary>
        /// マイナンバー（暗号化）
        /// </summary>
        public Byte[] strMyNumber;

        public FamilyDataClass()
        {
            intFamilyNo = 0;
            intClerkNo = 0;
            intKubun = 0;
            strFamilyName = new Byte[128];
            strMyNumber = new Byte[64];
        }
    }
}
