/*
 * Holds one family member in plain form, linked to an employee by ClerkNo, with a relationship
 * category, name and My Number. The properties are plain pass-throughs over private fields with no
 * checks, and unlike ClerkClass there is no file position.
 */
using System;

namespace sohomyno
{
    /// <summary>
    /// 家族クラス
    /// </summary>
    public class FamilyClass
    {
        /// <summary>
        /// 家族番号
        /// </summary>
        private int intFamilyNo;

        /// <summary>
        /// 従業員番号
        /// </summary>
        private int intClerkNo;

        /// <summary>
        /// 続柄区分
        /// </summary>
        private int intKubun;

        /// <summary>
        /// 家族名
        /// </summary>
        private String strFamilyName;

        /// <summary>
        /// マイナンバー
        /// </summary>
        private String strMyNumber;

        public int FamilyNo
        {
            get { return intFamilyNo; }
            set { intFamilyNo = value; }
        }

        /// <summary>
        /// This matches the owning employee's ClerkNo. Nothing here checks that such an employee
        /// exists.
        /// </summary>
        public int ClerkNo
        {
            get { return intClerkNo; }
            set { intClerkNo = value; }
        }

        public int Kubun
        {
            get { return intKubun; }
            set { intKubun = value; }
        }

        public String FamilyName
        {
            get { return strFamilyName; }
            set { strFamilyName = value; }
        }

        public String MyNumber
        {
            get { return strMyNumber; }
            set { strMyNumber = value; }
        }
    }
}
