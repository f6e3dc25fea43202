/*
 * Holds one user's number, name, password hash text and administrator flag as plain get/set
 * properties with no checks. After an update, the user dialog copies the plain name, the trimmed
 * hash text and the flag into MainForm's login user.
 */
using System;

namespace sohomyno
{
    /// <summary>
    /// 利用者クラス
    /// </summary>
    public class UserClass
    {
        /// <summary>
        /// 利用者番号
        /// </summary>
        private int intUserNo;

        /// <summary>
        /// 利用者名
        /// </summary>
        private String strUserName;

        /// <summary>
        /// パスワード（ソルト付きのハッシュ値）
        /// </summary>
        private String strUserPass;

        /// <summary>
        /// 管理者フラグ
        /// </summary>
        private bool bAdminFlg;

        public int UserNo
        {
            get { return intUserNo; }
            set { intUserNo = value; }
        }

        public String UserName
        {
            get { return strUserName; }
            set { strUserName = value; }
        }

        public String UserPass
        {
            get { return strUserPass; }
            set { strUserPass = value; }
        }

        /// <summary>
        /// This is a bool here, while the file record keeps the flag as a byte, 1 for
        /// administrators.
        /// </summary>
        public bool AdminFlg
        {
            get { return bAdminFlg; }
            set { bAdminFlg = value; }
        }
    }
}
