/*
 * Holds the program's startup settings as plain properties over private fields, with no checks on
 * get or set. The summaries record which strings hold encrypted text and which holds a salted
 * hash. Other code reads DataDir as the folder for every data file and UsbDeviceInstanceID as the
 * encryption key for personal data.
 */
using System;

namespace sohomyno
{
    /// <summary>
    /// 初期設定クラス（setting.dat に保存）
    /// </summary>
    [Serializable]
    public class InitialSettingClass
    {
        private String strCompanyName;
        private String strCompanyNo;
        private String strAdminName;
        /// <summary>
        /// Holds "salt:hash" text as produced by PSCrypt.HashPassword when it contains a colon.
        /// </summary>
        private String strAdminPass;
        /// <summary>
        /// Changing this value makes names and My Numbers already encrypted under the old value
        /// fail to decrypt.
        /// </summary>
        private String strUsbDeviceInstanceID;
        /// <summary>
        /// Passed to every CommonClass load and save call in the dialogs.
        /// </summary>
        private String strDataDir;
        private String strEmail;
        /// <summary>
        /// false until set, as for any bool field.
        /// </summary>
        private bool bLicenseFlg;
        /// <summary>
        /// DateTime.MinValue until set.
        /// </summary>
        private DateTime dtCreateDate;

        /// <summary>
        /// 会社名（暗号化）
        /// </summary>
        public String CompanyName
        {
            get { return strCompanyName; }
            set { strCompanyName = value; }
        }

        /// <summary>
        /// 会社番号（暗号化）
        /// </summary>
        public String CompanyNo
        {
            get { return strCompanyNo; }
            set { strCompanyNo = value; }
        }

        /// <summary>
        /// 管理者名（暗号化）
        /// </summary>
        public String AdminName
        {
            get { return strAdminName; }
            set { strAdminName = value; }
        }

        /// <summary>
        /// 管理者パスワード（ソルト付きのハッシュ値）
        /// </summary>
        public String AdminPass
        {
            get { return strAdminPass; }
            set { strAdminPass = value; }
        }

        /// <summary>
        /// 認証用USBメモリーの InstanceID（暗号化）
        /// </summary>
        public String UsbDeviceInstanceID
        {
            get { return strUsbDeviceInstanceID; }
            set { strUsbDeviceInstanceID = value; }
        }

        /// <summary>
        /// データ保存先
        /// </summary>
        public String DataDir
        {
            get { return strDataDir; }
            set { strDataDir = value; }
        }

        /// <summary>
        /// ライセンス登録メールアドレス
        /// </summary>
        public String Email
        {
            get { return strEmail; }
            set { strEmail = value; }
        }

        /// <summary>
        /// ライセンス登録済みフラグ
        /// </summary>
        public bool LicenseFlg
        {
            get { return bLicenseFlg; }
            set { bLicenseFlg = value; }
        }

        /// <summary>
        /// 作成日（試用期間の起算日）
        /// </summary>
        public DateTime CreateDate
        {
            get { return dtCreateDate; }
            set { dtCreateDate = value; }
        }
    }
}
