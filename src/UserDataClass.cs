using System;

namespace sohomyno
{
    /// <summary>
    /// 利用者関連データクラス（userdata.dat の1レコード、261バイト）
    /// </summary>
    public class UserDataClass
    {

        /// <summary>
        /// 利用者番号
        /// </summary>
        public int intUserNo;

        /// <summary>
        /// 利用者名（暗号化）
        /// </summary>
        public Byte[] strUserName;

        /// <summary>
        /// パスワード（ソルト付きのハッシュ値）
        /// </summary>
        public Byte[] strUserPass;

        /// <summary>
        /// 管理者フラグ
        /// </summary>
        public Byte bAdminFlg;

        /// <summary>
        /// Both arrays take 128 bytes, so a record is 4 + 128 + 128 + 1 = 261 bytes, and the
        /// password starts at offset 132.
        /// </summary>
        public UserDataClass()
        {
            intUserNo = 0;
            strUserName = new Byte[128];
            strUserPass = new Byte[128];
            bAdminFlg = 0;
        }
    }
}
