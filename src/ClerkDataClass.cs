using System;

namespace sohomyno
{
    /// <summary>
    /// 担当者関連データクラス
    /// </summary>
    public class ClerkDataClass
    {

        /// <summary>
        /// ユーザ番号
        /// </summary>
        public int intClerkNo;

        /// <summary>
        /// ユーザ名
        /// </summary>
        public Byte[] strClerkName;

        /// <summary>
        /// 部署番号
        /// </summary>
        public int intBushoNo;

        /// <summary>
        /// マイナンバー
        /// </summary>
        public Byte[] strMyNumber;

        /// <summary>
        /// 退職フラグ
        /// </summary>
        public Byte bTaishokuFlg;

        /// <summary>
        /// 退職日
        /// </summary>
        public Byte[] strTaishokubi;

        /// <summary>
        /// The array sizes 128, 64 and 10, with two ints and one byte, add up to the 211-byte clerk
        /// record. BinaryWriter writes arrays raw, so these lengths must not change.
        /// </summary>
        public ClerkDataClass()
        {
            intClerkNo = 0;
            strClerkName = new Byte[128];
            intBushoNo = 0;
            strMyNumber = new Byte[64];
            bTaishokuFlg = 0;
            strTaishokubi = new Byte[10];
        }
    }
}
