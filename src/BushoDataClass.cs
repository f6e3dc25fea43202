using System;

namespace sohomyno
{
    /// <summary>
    /// 部署関連データクラス（bushodata.dat の1レコード、132バイト）
    /// </summary>
    public class BushoDataClass
    {

        /// <summary>
        /// 部署番号
        /// </summary>
        public int intBushoNo;

        /// <summary>
        /// 部署名（暗号化）
        /// </summary>
        public Byte[] strBushoName;

        public BushoDataClass()
        {
            intBushoNo = 0;
            strBushoName = new Byte[128];
        }
    }
}
