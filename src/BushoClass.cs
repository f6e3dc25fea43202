/*
 * Holds one department's number and name as a plain pair of get/set properties with no checks of
 * their own; it does no file reading or writing itself.
 */
using System;

namespace sohomyno
{
    class BushoClass
    {
        ///────────────////
        // 部署クラス
        ///────────────////

        /// <summary>
        /// 部署番号
        /// </summary>
        private int intBushoNo;

        /// <summary>
        /// 部署名
        /// </summary>
        private String strBushoName;

        public int BushoNo
        {
            get { return intBushoNo; }
            set { intBushoNo = value; }
        }

        public String BushoName
        {
            get { return strBushoName; }
            set { strBushoName = value; }
        }
    }
}
