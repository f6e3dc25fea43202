/*
 * Holds one employee in plain form: number, department number, name, My Number, retirement flag
 * and date, and the record's position in its file. Each property is a direct get and set over its
 * private field, with no validation or encryption. Any conversion to and from the encrypted file
 * records has to be done by the code that fills this object.
 */
using System;

namespace sohomyno
{
    /// <summary>
    /// 従業員クラス
    /// </summary>
    public class ClerkClass
    {
        /// <summary>
        /// ファイル内のレコード番号
        /// </summary>
        private int intFileIndex;

        /// <summary>
        /// 従業員番号
        /// </summary>
        private int intClerkNo;

        /// <summary>
        /// 部署番号
        /// </summary>
        private int intBushoNo;

        /// <summary>
        /// 従業員名
        /// </summary>
        private String strClerkName;

        /// <summary>
        /// マイナンバー
        /// </summary>
        private String strMyNumber;

        /// <summary>
        /// 退職フラグ
        /// </summary>
        private bool bTaishokuFlg;

        /// <summary>
        /// 退職日
        /// </summary>
        private DateTime dtTaishokubi;

        /// <summary>
        /// This is separate from ClerkNo, which identifies the employee. FileIndex only records
        /// where the record sits in the file.
        /// </summary>
        public int FileIndex
        {
            get { return intFileIndex; }
            set { intFileIndex = value; }
        }

        public int ClerkNo
        {
            get { return intClerkNo; }
            set { intClerkNo = value; }
        }

        public int BushoNo
        {
            get { return intBushoNo; }
            set { intBushoNo = value; }
        }

        public String ClerkName
        {
            get { return strClerkName; }
            set { strClerkName = value; }
        }

        public String MyNumber
        {
            get { return strMyNumber; }
            set { strMyNumber = value; }
        }

        /// <summary>
        /// Taishokubi is stored independently of this flag, and nothing here keeps the two
        /// consistent.
        /// </summary>
        public bool TaishokuFlg
        {
            get { return bTaishokuFlg; }
            set { bTaishokuFlg = value; }
        }

        public DateTime Taishokubi
        {
            get { return dtTaishokubi; }
            set { dtTaishokubi = value; }
        }
    }
}
