/*
 * Stores and edits fixed-size binary records for users, departments, clerks and family members,
 * one .dat file per kind under a caller-given folder, and also hashes strings, maps family
 * categories, writes log lines and identifies a removable USB drive by serial. Records are
 * addressed by 0-based position times a size constant, so all writers and readers of one file must
 * share field order and byte lengths. Every file method catches any exception, logs its message
 * through WriteLog to MainForm.MainInstance.logWriter, shows it in a message box and returns
 * false. getUsbDeviceInstanceID calls USB_SerialGet per removable drive and feeds
 * CheckUSBDeviceInstanceID and ReadUSBDeviceInstanceID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Management;

namespace sohomyno
{
    /// <summary>
    /// All members are static and the class holds no state; the only shared state it touches is
    /// MainForm.MainInstance (logWriter, bDebugMode, initialSettingData) and the files on disk.
    /// </summary>
    class CommonClass
    {
        /// <summary>
        /// Bytes per user record: 4 for the Int32 user number, 128 name bytes, 128 password bytes
        /// and 1 admin-flag byte, 4+128+128+1 = 261, the same layout deleteUserData and
        /// loadUserData read.
        /// </summary>
        private const int USER_DATA_RECORD_SIZE = 261;
        /// <summary>
        /// Bytes per department record: a 4-byte Int32 number plus 128 name bytes, 4+128 = 132.
        /// </summary>
        private const int BUSHO_DATA_RECORD_SIZE = 132;
        /// <summary>
        /// Bytes per clerk record in file order: clerk number 4, department number 4, name 128,
        /// strMyNumber 64, retirement flag 1, retirement date 10, so 4+4+128+64+1+10 = 211.
        /// </summary>
        private const int CLERK_DATA_RECORD_SIZE = 211;
        /// <summary>
        /// Bytes per family record as loadFamilyData reads it: three Int32 fields of 4 bytes each,
        /// then 128 name bytes and 64 strMyNumber bytes, 12+128+64 = 204.
        /// </summary>
        private const int FAMILY_DATA_RECORD_SIZE = 204;

        /// <summary>
        /// 利用者データ保存
        /// </summary>
        /// <param name="uc">利用者データ</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool saveUserData(UserDataClass uc, string strDir)
        {
            // The file name is joined to strDir with a backslash and no other check, so strDir is
            // given as a folder without a trailing separator.
            string strFilePath = strDir + @"\userdata.dat";

            // FileMode.Append creates userdata.dat when it is missing and positions at its end, so
            // each call adds exactly one record after the last; the stream is write-only, which is
            // all this method needs.
            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                    = new FileStream(strFilePath, FileMode.Append))
                {
                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);
                    // データを書き込む
                    bw.Write(uc.intUserNo);
                    // BinaryWriter.Write(byte[]) writes the array's bytes with no length prefix,
                    // so the record stays 261 bytes only when strUserName and strUserPass are each
                    // exactly 128 bytes; any other length shifts every later record off its slot.
                    bw.Write(uc.strUserName);
                    bw.Write(uc.strUserPass);
                    // The 261-byte size counts the admin flag as one byte, matching the ReadByte
                    // that loadUserData uses for it.
                    bw.Write(uc.bAdminFlg);

                    // ファイルに書き込むために開いたすべてのリソースを閉じる 
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                // Errors are not rethrown: the message goes to the shared log writer and a modal
                // error box, and the caller only sees false. If WriteLog itself fails it shows its
                // own box and requests Application.Exit, yet this method still goes on to return
                // false.
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //saveUserData

        /// <summary>
        /// ユーザデータ更新
        /// </summary>
        /// <param name="uc">ユーザデータ</param>
        /// <param name="intIndex">インデックス</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool updateUserData(UserDataClass uc, int intIndex, string strDir)
        {
            string strFilePath = strDir + @"\userdata.dat";

            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                    = new FileStream(strFilePath, FileMode.Open))
                {
                    // intIndex is the record's 0-based position in the file, not its user number;
                    // position 2 starts at byte 2*261 = 522. An index equal to the current record
                    // count lands exactly at end of file, so the write then adds a record there
                    // instead of replacing one.
                    fs.Seek(intIndex * USER_DATA_RECORD_SIZE, SeekOrigin.Begin);

                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データを書き込む
                    bw.Write(uc.intUserNo);
                    // Fields go out in the same order and sizes as loadUserData reads them;
                    // changing one side alone misreads every record.
                    bw.Write(uc.strUserName);
                    bw.Write(uc.strUserPass);
                    bw.Write(uc.bAdminFlg);

                    // ファイルに書き込むために開いたすべてのリソースを閉じる 
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //updateUserData

        /// <summary>
        /// ユーザデータを削除
        /// </summary>
        /// <param name="intIndex">削除する行索引</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool deleteUserData(int intIndex, string strDir)
        {
            string strFilePath = strDir + @"\userdata.dat";

            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                          = new FileStream(strFilePath, FileMode.Open, FileAccess.ReadWrite))
                {
                    // The reader and writer share fs and therefore one file position, which is why
                    // every read and every write below is preceded by an explicit Seek.
                    int i;
                    //--バイナリReader作成
                    BinaryReader br = new BinaryReader(fs);

                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データをよみこむ
                    i = intIndex;
                    // The outer test peeks wherever the last write left the position; the inner
                    // test after seeking to record i+1 is what detects that no record follows.
                    // With three records (783 bytes) and intIndex 0: record 1 moves to bytes
                    // 0–260, record 2 to 261–521, then the seek to 783 finds end of file and the
                    // loop stops.
                    while (br.PeekChar() > -1)
                    {
                        // Moves to the start of the record after slot i, the one that is shifted
                        // down into slot i.
                        fs.Seek((i + 1) * USER_DATA_RECORD_SIZE, SeekOrigin.Begin);

                        if (br.PeekChar() == -1)
                        {
                            break;
                        }
                        else
                        {
                            UserDataClass ucTemp = new UserDataClass();

                            // Reads one whole record in file order: 4-byte number, 128 name bytes,
                            // 128 password bytes, 1 flag byte.
                            ucTemp.intUserNo = br.ReadInt32();
                            ucTemp.strUserName = br.ReadBytes(128);
                            ucTemp.strUserPass = br.ReadBytes(128);
                            ucTemp.bAdminFlg = br.ReadByte();

                            // Returns to slot i and overwrites it with the record just read; on
                            // the first pass this overwrites slot intIndex, which is the deletion
                            // itself.
                            fs.Seek(i * USER_DATA_RECORD_SIZE, SeekOrigin.Begin);

                            // データを書き込む
                            bw.Write(ucTemp.intUserNo);
                            bw.Write(ucTemp.strUserName);
                            bw.Write(ucTemp.strUserPass);
                            bw.Write(ucTemp.bAdminFlg);

                            // Slot i+1 now holds a leftover copy that the next pass overwrites or
                            // the final truncation removes.
                            i++;
                        }
                    }
                    // Cuts the last slot, which after shifting holds either a leftover copy or,
                    // when intIndex was the last position, the deleted record itself; 783 bytes
                    // become 522. On an empty file the loop never runs, the new length would be
                    // -261, SetLength throws and the catch returns false.
                    fs.SetLength(fs.Length - USER_DATA_RECORD_SIZE);

                    // ファイルを閉じる 
                    br.Close();
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //deleteUserData

        /// <summary>
        /// ユーザデータのパスワード変更
        /// </summary>
        /// <param name="intUserNo">ユーザ番号</param>
        /// <param name="strPassword">パスワード</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool changeUserPassword(int intUserNo, string strPassword, string strDir)
        {
            string strFilePath = strDir + @"\userdata.dat";

            // Counts record positions from the start of the file during the search.
            int i = 0;

            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                          = new FileStream(strFilePath, FileMode.Open, FileAccess.ReadWrite))
                {
                    //--バイナリReader作成
                    BinaryReader br = new BinaryReader(fs);
                    BinaryWriter bw = new BinaryWriter(fs);

                    while (br.PeekChar() > -1)
                    {
                        // Reseeks to record i on every pass because the reader and writer share
                        // the position of fs.
                        fs.Seek(i*USER_DATA_RECORD_SIZE, SeekOrigin.Begin);

                        if (br.PeekChar() == -1)
                        {
                            break;
                        }
                        else
                        {
                            UserDataClass ucNew = new UserDataClass();

                            // データをよみこむ
                            ucNew.intUserNo = br.ReadInt32();
                            ucNew.strUserName = br.ReadBytes(128);
                            ucNew.strUserPass = br.ReadBytes(128);
                            ucNew.bAdminFlg = br.ReadByte();

                            // Only the first record whose number equals intUserNo is changed, and
                            // the break ends the search there. When no record matches, the loop
                            // runs to end of file and the method still returns true.
                            if (ucNew.intUserNo == intUserNo)
                            {
                                fs.Seek(i * USER_DATA_RECORD_SIZE, SeekOrigin.Begin);

                                // The record is rewritten in its own slot with the number, name
                                // and flag exactly as they were read.
                                bw.Write(ucNew.intUserNo);
                                bw.Write(ucNew.strUserName);
                                // The password is padded with '\0' to 128 characters and converted
                                // with ASCII, one byte per character: a 10-character password
                                // becomes 10 bytes plus 118 zero bytes. PadRight never shortens,
                                // so the string must be at most 128 characters to keep the record
                                // at 261 bytes, and ASCII encoding turns each non-ASCII character
                                // into '?'.
                                bw.Write(Encoding.ASCII.GetBytes(strPassword.PadRight(128, '\0')));
                                bw.Write(ucNew.bAdminFlg);

                                break;
                            }

                            i++;
                        }
                    }

                    // ファイルを閉じる 
                    br.Close();
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }  //changeUserPassword

        /// <summary>
        /// 利用者データの読み込み
        /// </summary>
        /// <param name="ucList">利用者データリスト</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool loadUserData(ref List<UserDataClass> ucList, string strDir)
        {
            string strFilePath = strDir + @"\userdata.dat";

            // Unlike the department, clerk and family loaders this opens with FileMode.Open, so a
            // missing userdata.dat raises FileNotFoundException and the method shows the error and
            // returns false.
            try
            {
                // Create the reader for data.
                using (FileStream fs = new FileStream(strFilePath, FileMode.Open))
                {

                    BinaryReader br = new BinaryReader(fs);
                    // PeekChar returning -1 marks end of file; the body then expects a full
                    // 261-byte record, so a shorter tail makes a Read call throw, and records
                    // already added stay in ucList while false is returned.
                    while (br.PeekChar() > -1)
                    {
                        UserDataClass ucTemp = new UserDataClass();

                        ucTemp.intUserNo = br.ReadInt32();
                        ucTemp.strUserName = br.ReadBytes(128);
                        ucTemp.strUserPass = br.ReadBytes(128);
                        ucTemp.bAdminFlg = br.ReadByte();

                        // Records are appended after whatever ucList already holds; the list is
                        // not cleared, so it ends with its earlier items followed by the file's
                        // records in file order.
                        ucList.Add(ucTemp);
                    }

                    // Close the file.
                    br.Close();
                    fs.Close();
                } //using

            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //loadUserData

        /// <summary>
        /// 部署データ保存
        /// </summary>
        /// <param name="bc">部署データ</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool saveBushoData(BushoDataClass bc, string strDir)
        {
            string strFilePath = strDir + @"\bushodata.dat";

            // Appends one 132-byte department record; FileMode.Append creates bushodata.dat when
            // it is absent.
            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                    = new FileStream(strFilePath, FileMode.Append))
                {
                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データを書き込む
                    bw.Write(bc.intBushoNo);
                    // Write(byte[]) adds no length prefix, so strBushoName must be exactly 128
                    // bytes for later records to stay on 132-byte boundaries.
                    bw.Write(bc.strBushoName);

                    // ファイルに書き込むために開いたすべてのリソースを閉じる 
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //saveBushoData

        /// <summary>
        /// 部署データ更新
        /// </summary>
        /// <param name="bc">部署データ</param>
        /// <param name="intIndex">インデックス</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool updateBushoData(BushoDataClass bc, int intIndex, string strDir)
        {
            string strFilePath = strDir + @"\bushodata.dat";

            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                    = new FileStream(strFilePath, FileMode.Open))
                {
                    // Seeks to 0-based slot intIndex, for example slot 3 at 3*132 = 396, and
                    // overwrites its 132 bytes in place.
                    fs.Seek(intIndex * BUSHO_DATA_RECORD_SIZE, SeekOrigin.Begin);

                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データを書き込む
                    bw.Write(bc.intBushoNo);
                    bw.Write(bc.strBushoName);

                    // ファイルに書き込むために開いたすべてのリソースを閉じる 
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //updateBushoData

        /// <summary>
        /// 部署データを削除
        /// </summary>
        /// <param name="intIndex">削除する行索引</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool deleteBushoData(int intIndex, string strDir)
        {
            string strFilePath = strDir + @"\bushodata.dat";

            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                          = new FileStream(strFilePath, FileMode.Open, FileAccess.ReadWrite))
                {
                    int i;
                    //--バイナリReader作成
                    BinaryReader br = new BinaryReader(fs);

                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データをよみこむ
                    i = intIndex;
                    // Same in-place compaction as deleteUserData with 132-byte slots: each
                    // following record is read from (i+1)*132, written back at i*132, and one slot
                    // is cut from the end afterwards.
                    while (br.PeekChar() > -1)
                    {
                        fs.Seek((i + 1) * BUSHO_DATA_RECORD_SIZE, SeekOrigin.Begin);

                        if (br.PeekChar() == -1)
                        {
                            break;
                        }
                        else
                        {
                            BushoDataClass bcTemp = new BushoDataClass();

                            bcTemp.intBushoNo = br.ReadInt32();
                            // The name is read as 128 raw bytes, exactly as saveBushoData wrote
                            // it.
                            bcTemp.strBushoName = br.ReadBytes(128);

                            fs.Seek(i * BUSHO_DATA_RECORD_SIZE, SeekOrigin.Begin);

                            // データを書き込む
                            bw.Write(bcTemp.intBushoNo);
                            bw.Write(bcTemp.strBushoName);

                            i++;
                        }
                    }
                    // Removes the final 132 bytes; on an empty file the new length would be -132,
                    // SetLength throws and the catch returns false.
                    fs.SetLength(fs.Length - BUSHO_DATA_RECORD_SIZE);

                    // ファイルを閉じる 
                    br.Close();
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //deleteBushoData

        /// <summary>
        /// 部署データの読み込み
        /// </summary>
        /// <param name="bcList">部署データリスト</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool loadBushoData(ref List<BushoDataClass> bcList, string strDir)
        {
            string strFilePath = strDir + @"\bushodata.dat";

            // FileMode.OpenOrCreate makes an empty bushodata.dat when none exists; the loop then
            // sees end of file at once and the method returns true with bcList unchanged.
            try
            {
                // Create the reader for data.
                using (FileStream fs = new FileStream(strFilePath, FileMode.OpenOrCreate))
                {

                    BinaryReader br = new BinaryReader(fs);
                    // Reads 132-byte records until PeekChar reports end of file, appending each
                    // after any items already in bcList.
                    while (br.PeekChar() > -1)
                    {
                        BushoDataClass bcTemp = new BushoDataClass();

                        bcTemp.intBushoNo = br.ReadInt32();
                        bcTemp.strBushoName = br.ReadBytes(128);

                        bcList.Add(bcTemp);
                    }

                    // Close the file.
                    br.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //loadBushoData

        /// <summary>
        /// 担当者データ保存
        /// </summary>
        /// <param name="cc">担当者データ</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool saveClerkData(ClerkDataClass cc, string strDir)
        {
            string strFilePath = strDir + @"\clerkdata.dat";

            // Appends one 211-byte clerk record, creating clerkdata.dat when it is missing.
            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                    = new FileStream(strFilePath, FileMode.Append))
                {
                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データを書き込む
                    bw.Write(cc.intClerkNo);
                    // The department number is written second, right after the clerk number, which
                    // differs from the field order in ClerkDataClass; every reader of
                    // clerkdata.dat follows this file order.
                    bw.Write(cc.intBushoNo);
                    bw.Write(cc.strClerkName);
                    bw.Write(cc.strMyNumber);
                    bw.Write(cc.bTaishokuFlg);
                    // The byte arrays are written raw; ClerkDataClass's constructor sizes them
                    // 128, 64 and 10 bytes, and the 211-byte slot holds only while those lengths
                    // are kept.
                    bw.Write(cc.strTaishokubi);

                    // ファイルに書き込むために開いたすべてのリソースを閉じる 
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //saveClerkData

        /// <summary>
        /// 担当者データ更新
        /// </summary>
        /// <param name="cc">担当者データ</param>
        /// <param name="intIndex">インデックス</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool updateClerkData(ClerkDataClass cc, int intIndex, string strDir)
        {
            string strFilePath = strDir + @"\clerkdata.dat";

            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                    = new FileStream(strFilePath, FileMode.Open))
                {
                    // Slot intIndex starts at intIndex*211; slot 2, for example, starts at byte
                    // 422.
                    fs.Seek(intIndex * CLERK_DATA_RECORD_SIZE, SeekOrigin.Begin);

                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データを書き込む
                    bw.Write(cc.intClerkNo);
                    bw.Write(cc.intBushoNo);
                    bw.Write(cc.strClerkName);
                    bw.Write(cc.strMyNumber);
                    bw.Write(cc.bTaishokuFlg);
                    bw.Write(cc.strTaishokubi);

                    // ファイルに書き込むために開いたすべてのリソースを閉じる 
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //updateClerkData

        /// <summary>
        /// 担当者データを削除
        /// </summary>
        /// <param name="intIndex">削除する行索引</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool deleteClerkData(int intIndex, string strDir)
        {
            string strFilePath = strDir + @"\clerkdata.dat";

            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                          = new FileStream(strFilePath, FileMode.Open, FileAccess.ReadWrite))
                {
                    int i;
                    //--バイナリReader作成
                    BinaryReader br = new BinaryReader(fs);

                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データをよみこむ
                    i = intIndex;
                    while (br.PeekChar() > -1)
                    {
                        // Compacts with 211-byte slots: reads the record at (i+1)*211, writes it
                        // at i*211 and moves on until no record follows.
                        fs.Seek((i + 1) * CLERK_DATA_RECORD_SIZE, SeekOrigin.Begin);

                        if (br.PeekChar() == -1)
                        {
                            break;
                        }
                        else
                        {
                            ClerkDataClass ccTemp = new ClerkDataClass();

                            // Read order mirrors saveClerkData: clerk number, department number,
                            // name, strMyNumber, flag, date.
                            ccTemp.intClerkNo = br.ReadInt32();
                            ccTemp.intBushoNo = br.ReadInt32();
                            ccTemp.strClerkName = br.ReadBytes(128);
                            ccTemp.strMyNumber = br.ReadBytes(64);
                            ccTemp.bTaishokuFlg = br.ReadByte();
                            ccTemp.strTaishokubi = br.ReadBytes(10);

                            fs.Seek(i * CLERK_DATA_RECORD_SIZE, SeekOrigin.Begin);

                            // データを書き込む
                            bw.Write(ccTemp.intClerkNo);
                            bw.Write(ccTemp.intBushoNo);
                            bw.Write(ccTemp.strClerkName);
                            bw.Write(ccTemp.strMyNumber);
                            bw.Write(ccTemp.bTaishokuFlg);
                            bw.Write(ccTemp.strTaishokubi);

                            i++;
                        }
                    }
                    // Drops the last 211-byte slot; an empty file makes the new length negative,
                    // so SetLength throws and false is returned.
                    fs.SetLength(fs.Length - CLERK_DATA_RECORD_SIZE);

                    // ファイルを閉じる 
                    br.Close();
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //deleteClerkData

        /// <summary>
        /// 担当者データの読み込み
        /// </summary>
        /// <param name="ccList">担当者データリスト</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool loadClerkData(ref List<ClerkDataClass> ccList, string strDir)
        {
            string strFilePath = strDir + @"\clerkdata.dat";

            // OpenOrCreate turns a missing clerkdata.dat into an empty file and an empty,
            // successful load rather than an error.
            try
            {
                // Create the reader for data.
                using (FileStream fs = new FileStream(strFilePath, FileMode.OpenOrCreate))
                {

                    BinaryReader br = new BinaryReader(fs);
                    while (br.PeekChar() > -1)
                    {
                        ClerkDataClass ccTemp = new ClerkDataClass();

                        // Each pass consumes exactly 211 bytes in the saveClerkData order; a
                        // trailing partial record throws and ends the load with false, leaving
                        // earlier records in ccList.
                        ccTemp.intClerkNo = br.ReadInt32();
                        ccTemp.intBushoNo = br.ReadInt32();
                        ccTemp.strClerkName = br.ReadBytes(128);
                        ccTemp.strMyNumber = br.ReadBytes(64);
                        ccTemp.bTaishokuFlg = br.ReadByte();
                        ccTemp.strTaishokubi = br.ReadBytes(10);

                        ccList.Add(ccTemp);
                    }

                    // Close the file.
                    br.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //loadClerkData

        /// <summary>
        /// 家族データ保存
        /// </summary>
        /// <param name="fc">家族データ</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool saveFamilyData(FamilyDataClass fc, string strDir)
        {
            string strFilePath = strDir + @"\familydata.dat";

            // Appends one family record in the order loadFamilyData reads back: family number,
            // clerk number, category number, 128 name bytes, 64 strMyNumber bytes.
            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                    = new FileStream(strFilePath, FileMode.Append))
                {
                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データを書き込む
                    bw.Write(fc.intFamilyNo);
                    bw.Write(fc.intClerkNo);
                    bw.Write(fc.intKubun);
                    bw.Write(fc.strFamilyName);
                    bw.Write(fc.strMyNumber);

                    // ファイルに書き込むために開いたすべてのリソースを閉じる 
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //saveFamilyData

        /// <summary>
        /// Rewrites familydata.dat from the whole list: FileMode.Create truncates any existing
        /// file, then each item is written in list order in the saveFamilyData layout. An empty
        /// list leaves an empty file, and the earlier contents are gone even if a later write
        /// fails.
        /// </summary>
        public static bool saveAllFamilyData(List<FamilyDataClass> fcList, string strDir)
        {
            int i = 0;
            string strFilePath = strDir + @"\familydata.dat";

            try
            {
                //--ファイルストリーム取得
                using (FileStream fs
                    = new FileStream(strFilePath, FileMode.Create))
                {
                    //--バイナリWriter作成
                    BinaryWriter bw = new BinaryWriter(fs);

                    // データを書き込む
                    for (i = 0; i < fcList.Count; i++)
                    {
                        // Field order here must match loadFamilyData exactly, or every record
                        // after the first is misread.
                        bw.Write(fcList[i].intFamilyNo);
                        bw.Write(fcList[i].intClerkNo);
                        bw.Write(fcList[i].intKubun);
                        bw.Write(fcList[i].strFamilyName);
                        bw.Write(fcList[i].strMyNumber);
                    }
                    // ファイルに書き込むために開いたすべてのリソースを閉じる 
                    bw.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //saveAllFamilyData

        /// <summary>
        /// 家族データの読み込み
        /// </summary>
        /// <param name="fcList">家族データリスト</param>
        /// <param name="strDir">データファイル格納バス</param>
        /// <returns></returns>
        public static bool loadFamilyData(ref List<FamilyDataClass> fcList, string strDir)
        {
            string strFilePath = strDir + @"\familydata.dat";

            // OpenOrCreate means a missing familydata.dat is created empty and loads as no records
            // with a true result.
            try
            {
                // Create the reader for data.
                using (FileStream fs = new FileStream(strFilePath, FileMode.OpenOrCreate))
                {

                    BinaryReader br = new BinaryReader(fs);
                    while (br.PeekChar() > -1)
                    {
                        FamilyDataClass fcTemp = new FamilyDataClass();

                        fcTemp.intFamilyNo = br.ReadInt32();
                        fcTemp.intClerkNo = br.ReadInt32();
                        fcTemp.intKubun = br.ReadInt32();
                        // Name and strMyNumber are taken as raw 128- and 64-byte blocks; any text
                        // decoding is left to the caller.
                        fcTemp.strFamilyName =  br.ReadBytes(128);
                        fcTemp.strMyNumber =  br.ReadBytes(64);

                        fcList.Add(fcTemp);
                    }

                    // Close the file.
                    br.Close();
                    fs.Close();
                } //using
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //loadFamilyData

        /// <summary>
        /// ライセンスデータの読み込み
        /// </summary>
        /// <param name="strLicenseData">ライセンスデータ</param>
        /// <param name="strDir">ライセンスデータ格納パス</param>
        /// <returns></returns>
        public static bool loadLicenseData(ref string strLicenseData, string strDir)
        {
            // Starts as a 109-byte buffer but is replaced by the array ReadBytes returns.
            byte[] bData = new byte[109];
            // Here strDir is used as the whole file path, not as a folder.
            string strFilePath = strDir;

            try
            {
                // Create the reader for data.
                using (FileStream fs = new FileStream(strFilePath, FileMode.Open))
                {
                    BinaryReader br = new BinaryReader(fs);
                    // Reads at most the first 109 bytes; a shorter file yields a shorter array,
                    // and bytes past 109 are ignored.
                    bData = br.ReadBytes(109);
                    br.Close();
                    fs.Close();
                } //using
                // Decoded as ASCII, one character per byte, with bytes above 0x7F becoming '?'.
                // strLicenseData is assigned only after a successful read; on error it keeps its
                // incoming value.
                strLicenseData = System.Text.Encoding.ASCII.GetString(bData);
            }
            catch (System.Exception e)
            {
                WriteLog(MainForm.MainInstance.logWriter, e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        } //loadLicenseData

        /// <summary>
        /// SHA256ハッシュ計算を計算する
        /// </summary>
        /// <param name="strBefore">ハッシュ値を計算する文字列</param>
        /// <returns>ハッシュ値を表す文字列</returns>
        public static string CreateHashStr(string strBefore)
        {
            //コードページを指定してbyte型配列を取得する
            byte[] bData = System.Text.Encoding.UTF8.GetBytes(strBefore);
            // The input is hashed as its UTF-8 bytes, so the same text gives the same 32-byte
            // SHA-256 digest whatever the machine's code page.
            byte[] bHashStr;
            //SHA256CryptoServiceProviderオブジェクトを作成する
            SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider();

            //ハッシュ値を取得する
            bHashStr= sha256.ComputeHash(bData);

            //リソースを解放する
            sha256.Clear();

            //byte配列を16進数の文字列に変換する
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            foreach (byte b in bHashStr)
            {
                // Each digest byte becomes two lowercase hex digits with the leading zero kept:
                // 0x0A gives 0a, 0xFF gives ff.
                result.Append(b.ToString("x2"));
            }

            // The result is always 64 characters: 32 bytes times 2.
            return result.ToString();
        }

        /// <summary>
        /// USBデバイスの InstanceID を取得
        /// </summary>
        /// <returns>認証用USBの InstanceID（失敗時は空白を返します）</returns>
        public static string getUsbDeviceInstanceID()
        {
            // Overwritten by every USB_SerialGet call in the loop below; it is returned only when
            // the count of non-empty results is exactly 1.
            string strInstanceID = "";
            string strDriveLetter = "";
            List<string> listUSBLetter = new List<string>();
            int i; //ループカウンタ
            // Counts removable drives for which USB_SerialGet returned a non-empty serial.
            int iDeviceCount = 0; //認証用USBの数

            DriveInfo[] allDrives = DriveInfo.GetDrives();

            // リムーバブルドライブのドライブレターを集める
            foreach (DriveInfo d in allDrives)
            {
                //ドライブ名を取得する
                if (d.Name.IndexOf(":") < 0) continue;
                // Takes the text before the first colon, so a drive named E:\ gives E; the drive
                // type is then checked through a new DriveInfo on that letter.
                strDriveLetter = d.Name.Substring(0, d.Name.IndexOf(":"));
                //ドライブ情報オブジェクトを作成する
                if (new DriveInfo(strDriveLetter).DriveType == System.IO.DriveType.Removable)
                {
                    // Stored with the colon, as E:, the form USB_SerialGet compares against
                    // logical-disk IDs.
                    listUSBLetter.Add(strDriveLetter + ":");
                }
            }

            for (i = 0; i < listUSBLetter.Count; i++)
            {
                // Called once per removable drive, and each call runs its own set of WMI queries.
                strInstanceID = USB_SerialGet(listUSBLetter[i]);
                if (strInstanceID.Length > 0)
                {
                    iDeviceCount = iDeviceCount + 1;
                }
            }

            // Exactly one serial is the accepted case; two or more, and none, both return an empty
            // string, each with its own log line.
            if (iDeviceCount == 1)
            {
                WriteLog(MainForm.MainInstance.logWriter, "USBメモリーを検出できました。");

                //正しいUSBメモリーが刺さっているので、InstanceIDを返す
                return strInstanceID;
            }
            else if (iDeviceCount > 1)
            {
                WriteLog(MainForm.MainInstance.logWriter, "複数のUSBメモリーを検出しました。");

                return "";
            }
            else
            {
                WriteLog(MainForm.MainInstance.logWriter, "USBメモリーを検出できませんでした。");

                return "";
            }
        } //getUsbDeviceInstanceID

        /// <summary>
        /// 利用者世帯区分を取得する
        /// </summary>
        /// <param name="strKubun">世帯区分（文字列）</param>
        /// <returns></returns>
        public static int GetFamilyKubunNo(string strKubun)
        {
            // Maps the four family-category labels to 1–4; any other text, including null, falls
            // to default and gives 0.
            switch (strKubun)
            {
                case "配偶者":
                    return 1;
                case "子":
                    return 2;
                case "親":
                    return 3;
                case "その他":
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 利用者世帯区分（文字列表記）を取得する
        /// </summary>
        /// <param name="intKubun">世帯区分(数字)</param>
        /// <returns></returns>
        public static string GetFamilyKubunStr(int intKubun)
        {
            // Inverse of GetFamilyKubunNo for 1–4, so 子 maps to 2 and back to 子; 0 or any other
            // number gives an empty string.
            switch (intKubun)
            {
                case 1:
                    return "配偶者";
                case 2:
                    return "子";
                case 3:
                    return "親";
                case 4:
                    return "その他";
                default:
                    return "";
            }
        }

        /// <summary>
        /// ログ書き込み
        /// </summary>
        /// <param name="sw">ストリームライター</param>
        /// <param name="strText">書き込む文字</param>
        public static void WriteLog(System.IO.StreamWriter sw, string strText)
        {
            // 現在日時を取得する
            DateTime nowDate = DateTime.Now;
            // Uses a 24-hour clock; the / in this custom format is replaced by the current
            // culture's date separator, so the text can vary with locale settings.
            string strDate = nowDate.ToString("yyyy/MM/dd HH:mm:ss");

            // ログ用の文字列作る
            string strLog = String.Format("{0},{1}", strDate, strText);

            try
            {
                // Each entry is one line of the form timestamp,text. A failed write, including a
                // null writer, shows the error and requests Application.Exit, which returns
                // normally, so the calling method carries on after WriteLog.
                sw.WriteLine(strLog);
            }
            catch (System.Exception ex)
            {
                //エラー時は発生内容を表示のみ
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //アプリケーションの終了
                Application.Exit();
            }
        } //WriteLog

        /// <summary>
        /// USB SerialNo取得
        /// </summary>
        /// <param name="strDriveLetter">USBドライブレター</param>
        /// <returns></returns>
        public static string USB_SerialGet(string strDriveLetter)
        {
            ManagementObjectCollection collection;
            // WMI query in the CIMV2 namespace for physical disks whose InterfaceType is USB; the
            // three nested levels walk disk, partition, logical disk to tie a physical disk to a
            // drive letter.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\CIMV2", @"SELECT * FROM Win32_DiskDrive Where InterfaceType='USB'"))
            {
                // The disk collection is fetched before the searcher's query text is changed
                // below, so the outer loop keeps iterating the disks.
                collection = searcher.Get();
                foreach (ManagementObject device in collection)
                {
                    string USBDeviceID = device.GetPropertyValue("DeviceID").ToString();//设备ID
                    // The same searcher is reused by replacing its QueryString; the next Get runs
                    // this ASSOCIATORS OF query for the partitions of the current disk.
                    searcher.Query.QueryString = "ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + USBDeviceID + "'} WHERE AssocClass = Win32_DiskDriveToDiskPartition";
                    //拿磁盘所含分区
                    ManagementObjectCollection collection2 = searcher.Get();
                    if (collection2.Count != 0)
                    {
                        foreach (ManagementObject device2 in collection2)
                        {
                            string DiskPartitionDeviceID = device2.GetPropertyValue("DeviceID").ToString();
                            // Same reuse one level down, this time for the logical disks mapped
                            // onto the current partition.
                            searcher.Query.QueryString = "ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + DiskPartitionDeviceID + "'} WHERE AssocClass = Win32_LogicalDiskToPartition";
                            //拿分区所含盘
                            ManagementObjectCollection collection3 = searcher.Get();
                            if (collection3.Count != 0)
                            {
                                foreach (ManagementObject device3 in collection3)
                                {
                                    //盘符
                                    string DeviceID = device3.GetPropertyValue("DeviceID").ToString();
                                    // PNPDeviceID is read from the physical disk of the outer
                                    // loop, not from the logical disk.
                                    string PNPDeviceID = device.GetPropertyValue("PNPDeviceID").ToString();

                                    // A logical disk's DeviceID is a letter with colon such as E:,
                                    // so strDriveLetter must be in that form to match.
                                    if (DeviceID == strDriveLetter)
                                    {
                                        //分割字符串并返回序列号
                                        int i = PNPDeviceID.LastIndexOf('\\');
                                        // Keeps the text after the last backslash of PNPDeviceID,
                                        // so USBSTOR\DISK&VEN_A&PROD_B\123456&0 gives 123456&0.
                                        // With no backslash LastIndexOf returns -1 and
                                        // Substring(0) returns the whole ID.
                                        string USBDriveSerial = PNPDeviceID.Substring(i + 1);
                                        return USBDriveSerial;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no USB disk has a logical disk with the given letter.
            return string.Empty;
        } //USB_SerialGet()

        /// <summary>
        /// 認証用USBの挿入確認
        /// </summary>
        /// <returns>
        /// true:認証可能である
        /// false:認証不可能である
        /// </returns>
        public static bool CheckUSBDeviceInstanceID()
        {
            string strDevice;
            bool bSign = false;
            bool bUsbInsert = false;


            strDevice = CommonClass.getUsbDeviceInstanceID();

            // Debug mode sets both flags even when no serial was found.
            if ((strDevice.Length > 0) || MainForm.MainInstance.bDebugMode)
            {
                bSign = true;
                bUsbInsert = true;
            }

            // bSign and bUsbInsert are always set together, so both checks pass exactly when a
            // serial was found or debug mode is on.
            if (bSign == true)
            {
                // The serial goes through PSCrypt.EncryptString with MainForm.INIT_KEY and is
                // compared as a string with the stored initialSettingData.UsbDeviceInstanceID;
                // ReadUSBDeviceInstanceID produces its value with the same call and key. Debug
                // mode skips the comparison and returns true.
                if (bUsbInsert == true)
                {
                    //暗号化した文字列を比較する
                    if (PSCrypt.EncryptString(strDevice, MainForm.INIT_KEY) == MainForm.MainInstance.initialSettingData.UsbDeviceInstanceID
                        || MainForm.MainInstance.bDebugMode)
                    {
                        WriteLog(MainForm.MainInstance.logWriter, "正しい認証用USBメモリーによって正常に認証できました。");
                        return true;
                    }
                    else
                    {
                        WriteLog(MainForm.MainInstance.logWriter, "正しい認証用USBメモリーが挿入されていないか、複数のUSBメモリーが挿入されているため、認証できませんでした。");
                        return false;
                    }
                }
            }

            // With no serial and debug mode off the result is false, logged only by
            // getUsbDeviceInstanceID's own line.
            return false;
        } //CheckUSBDeviceInstanceID

        /// <summary>
        /// 認証用USBの InstanceID を暗号化して取得
        /// </summary>
        /// <returns>
        /// 暗号化した InstanceID（取得できない時は空白を返します）
        /// </returns>
        public static string ReadUSBDeviceInstanceID()
        {
            string strDevice;
            string strEncrypted = "";
            bool bSign = false;
            bool bUsbInsert = false;


            strDevice = CommonClass.getUsbDeviceInstanceID();

            // Same detection as CheckUSBDeviceInstanceID; in debug mode the EncryptString call
            // below runs even when no serial was found.
            if ((strDevice.Length > 0) || MainForm.MainInstance.bDebugMode)
            {
                bSign = true;
                bUsbInsert = true;
            }

            if ((bSign == true) && (bUsbInsert != false))
            {
                //暗号化した文字列
                strEncrypted = PSCrypt.EncryptString(strDevice, MainForm.INIT_KEY);
            }
            else
            {
                // No serial and no debug mode: the empty result tells the caller that nothing was
                // read.
                strEncrypted = "";
            }

            return strEncrypted;
        } //ReadUSBDeviceInstanceID
    } //CommonClass
}
