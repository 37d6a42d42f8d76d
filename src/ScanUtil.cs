/*
 * Wraps the native WelHwCom serial-port library: extern declarations expose the DLL's entry
 * points, and the constants name its argument codes and return codes. Every helper takes comId,
 * the port ID that WelHwCom_PortOpen returns according to its declaration. The receive helpers let
 * the DLL fill a fresh 2048-byte buffer and turn the reported length into a string, returning an
 * empty string for zero, negative or oversized results. The send helpers wrap a string in a
 * StringBuilder along with its length. ReadStart, ReadOn, ReadEnd and ReadOff chain fixed command
 * strings through CommandSendWithoutReceive, and the replies to those commands are logged to the
 * console.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WedgeShots {
    class ScanUtil
    {
        //ポート開放
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_PortOpen(
         int Port,          //通信ポート(0:COM1, 1:COM2 ・・・)
         int baud,          //0:300    bps, 1:600    bps, 2:1200  bps, 3:2400  bps
                            //4:4800   bps, 5:9600   bps, 6:19200 bps, 7:38400 bps
                            //8:57600  bps, 9:115200 bps
         int DataBit,       //データ長(0: 7ビット, 1: 8ビット)
         int StopBit,       //; 0: 1, 1: 2
         int parity,        //0:NONE, 1:EVEN, 2:ODD
         int FlowCtrl,      //0:なし, 1:XON/XOFF, 2:RTS/CTS
         int Timeout        //タイムアウト
        );                  //戻り値　-1: ポートオープンエラー ハンドル・番号がポートID

        /// <summary>
        /// Result codes shared by the DLL calls: 0 is success and every error is negative, so the
        /// helpers below treat only a result above 0 as data received.
        /// </summary>
        public const int WELHWCOM_NORMAL_END = 0;		//正常終了
        public const int WELHWCOM_ERR_NOTOPEN = -1;	//ポートオープンエラー
        public const int WELHWCOM_ERR_FILE = -2;		//ファイルエラー
        public const int WELHWCOM_ERR_TIMEOUT = -3;	//タイムアウトエラー
        public const int WELHWCOM_ERR_CANCEL = -4;		//キャンセル
        public const int WELHWCOM_ERR_PARAMETER = -5;	//パラメータエラー
        public const int WELHWCOM_ERR_COM = -6;		//通信エラー
        public const int WELHWCOM_ERR_FULL = -7;		//バッファフル
        public const int WELHWCOM_ERR_IMGRCV = -8;	//画像受信エラー
        public const int WELHWCOM_ERR_OTHER = -99;		//その他のエラー

        /// <summary>
        /// Values returned by WelHwCom_ImageProgress, which also fills in the expected and received
        /// byte counts through its ref arguments.
        /// </summary>
        public const int WELHWCOM_IMG_NOTEXECUTE = 0;	//実行中以外
        public const int WELHWCOM_IMG_RECEIVING = 1;	//実行中
        public const int WELHWCOM_IMG_BUFFCLEAR = 2;	//バッファ開放中

        /// <summary>
        /// These are indices, not rates: the DLL takes the position in this list, so passing
        /// WELHWCOM_BAUD_9600 sends 5, not 9600.
        /// </summary>
        public const int WELHWCOM_BAUD_300 = 0;		// 300 bps
        public const int WELHWCOM_BAUD_600 = 1;		// 600 bps
        public const int WELHWCOM_BAUD_1200 = 2;		//1200 bps
        public const int WELHWCOM_BAUD_2400 = 3;		//2400 bps
        public const int WELHWCOM_BAUD_4800 = 4;		//4800 bps
        public const int WELHWCOM_BAUD_9600 = 5;		//9600 bps (default)
        public const int WELHWCOM_BAUD_19200 = 6;		//19200 bps
        public const int WELHWCOM_BAUD_38400 = 7;		//38400 bps
        public const int WELHWCOM_BAUD_57600 = 8;		//57600 bps
        public const int WELHWCOM_BAUD_115200 = 9;		//115200 bps

        public const int WELHWCOM_PARITY_NONE = 0;		//なし
        public const int WELHWCOM_PARITY_EVEN = 1;		//偶数
        public const int WELHWCOM_PARITY_ODD = 2;		//奇数

        /// <summary>
        /// Stop bits and data bits are also codes: 0 selects 1 stop bit or 7 data bits, and 1
        /// selects 2 stop bits or 8 data bits.
        /// </summary>
        public const int WELHWCOM_STOPBIT_1 = 0;		//1ビット
        public const int WELHWCOM_STOPBIT_2 = 1;		//2ビット

        public const int WELHWCOM_DATABIT_7 = 0;		//7ビット
        public const int WELHWCOM_DATABIT_8 = 1;		//8ビット

        public const int WELHWCOM_FLOW_NONE = 0;		//フロー制御なし
        public const int WELHWCOM_FLOW_XONXOFF = 1;		//フロー制御 XON/XOFF
        public const int WELHWCOM_FLOW_RTSCTS = 2;		//フロー制御 RTS/CTS

        /// <summary>
        /// The protocol code that ImageReceive passes to WelHwCom_ImageRecv.
        /// </summary>
        public const int WELHWCOM_PROTOCOL_2P = 2;		//2P

        public static object lockObject = new object();

        //ポート閉鎖
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_PortClose(
         int ComId            //ポートID
        );

        //受信開始
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_RecvStart(
         int ComId,           //ポートID
         int Wnd,             //受信通知ウィンドウハンドル（通常はメインフォームのハンドルを指定）
         int MsgNo            //受信通知メッセージ番号 
        );                    //戻り値　0: 正常終了　0以外: エラーコード

        //受信停止
        [DllImport("WelHwCom.dll")]
        public static extern void WelHwCom_RecvStop(
         int ComId,            //ポートID
         int baud,          //0:300    bps, 1:600    bps, 2:1200  bps, 3:2400  bps
                            //4:4800   bps, 5:9600   bps, 6:19200 bps, 7:38400 bps
                            //8:57600  bps, 9:115200 bps
         int DataBit,       //データ長(0: 7ビット, 1: 8ビット)
         int StopBit,       //; 0: 1, 1: 2
         int parity,        //0:NONE, 1:EVEN, 2:ODD
         int FlowCtrl,      //0:なし, 1:XON/XOFF, 2:RTS/CTS
         int Timeout        //タイムアウト
        );                 //戻り値　なし

        //受信チェック
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_RecvChk(
         int ComId            //ポートID
        );                    //戻り値　>=0: 受信バッファのバイト数 <0: エラー

        //応答用 受信データ取り出し(ASCII)
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_ResponseRecv(
         int ComId,           //ポートID
         byte[] RcvBuffer,    //受信データ格納バッファ
         int BufSize          //受信データ格納バッファサイズ
        );                    //戻り値　>=0: 受信データサイズ <0: エラー

        //データ受信用 受信データ取り出し(ASCII)
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_DataRecv(
         int ComId,           //ポートID
         byte[] RcvBuffer,    //受信データ格納バッファ
         int BufSize,         //受信データ格納バッファサイズ
         StringBuilder PreFix,     //プレフィックス
         StringBuilder PostFix     //ポストフィックス
        );                    //戻り値　>=0: 受信データサイズ <0: エラー

        //画像受信用 受信データ取り出し(ASCII ヘッダ付き)
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_ImageRecv(
         int ComId,           //ポートID
         StringBuilder Filename,   //受信後の画像ファイル名
         byte[] RcvBuffer,    //受信データ格納バッファ
         int BufSize,         //受信データ格納バッファサイズ
         int Protocol         //画像データ通信プロトコル
        );                    //戻り値　>=0: 受信画像サイズ <0: エラー

        //データ送信
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_DataSend(
         int ComId,           //ポートID
         StringBuilder WriteData,  //送信データ
         int WriteCnt         //送信データバイト数
        );                    //戻り値　>=0: 送信データサイズ <0: エラー

        //コマンド送信
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_CmndSend(
         int ComId,           //ポートID
         StringBuilder Cmnd,           //送信コマンド
         int SendCnt          //送信コマンドバイト数
        );                    //戻り値　>=0: 送信データサイズ <0: エラー

        //(無応答・無通信)タイマーの時間設定
        [DllImport("WelHwCom.dll")]
        public static extern void WelHwCom_TimeoutSet(
         int ComId,           //ポートID
         int Wait,            //無応答・無通信時間 (単位はms)
         int Interval         //状態確認時間 (単位はms)
        );                    //戻り値　なし

        //コマンド処理のキャンセル
        [DllImport("WelHwCom.dll")]
        public static extern void WelHwCom_ComCancel(
         int ComId            //ポートID
        );                    //戻り値　なし

        //コマンド処理の停止(応答待ち)
        [DllImport("WelHwCom.dll")]
        public static extern void WelHwCom_ComClear(
         int ComId            //ポートID
        );                    //戻り値　なし

        //２Ｐ用画像データ受信中の画像データ進捗確認
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_ImageProgress(
         int ComId,           //ポートID
         ref int ImgSize,     //受信予定の画像サイズ(単位はbyte)
         ref int ImgRecv      //受信済みの画像サイズ(単位はbyte)
        );                    //戻り値　0: 実行中以外 1: 実行中 2: バッファ開放中

        /// <summary>
        /// Returns the DLL's count unchanged, so callers must check for a negative error code
        /// before using it as a byte count.
        /// </summary>
        public static int ReceiveCheck(int comId)
        {
            return WelHwCom_RecvChk(comId);
        }

        public static string ResponseReceive(int comId)
        {
            string ret;

            // 受信バッファ
            byte[] pRcvBuffer = new byte[2048];

            // 受信データを取得
            int pRet = WelHwCom_ResponseRecv(comId, pRcvBuffer, 2048);
            // pRet is the byte count the DLL reports. The Length check keeps GetString from
            // reading past the 2048-byte buffer if a larger count comes back, and a zero or
            // negative result gives an empty string.
            if (pRet > 0 && pRcvBuffer.Length >= pRet)
            {
                // Only the first pRet bytes are decoded as Shift_JIS; for example, a 3-byte ASCII
                // reply yields a 3-character string, and the rest of the buffer is ignored.
                ret = Encoding.GetEncoding("shift_jis").GetString(pRcvBuffer, 0, pRet);
            }
            else
            {
                ret = "";
            }

            return ret;
        }

        /// <summary>
        /// pre and post go to the DLL as the prefix and postfix for data reception. The result is
        /// the received data as text, or an empty string on an error or when nothing arrived.
        /// </summary>
        public static string DataReceive(int comId, string pre, string post)
        {
            string ret;
            // Each string gets an explicit terminating NUL before it is wrapped, so "AB" reaches
            // the DLL as A, B, NUL.
            StringBuilder preFix = new StringBuilder(pre + "\0");
            StringBuilder postFix = new StringBuilder(post + "\0");

            // 受信バッファ
            byte[] pRcvBuffer = new byte[2048];

            // 受信データを取得
            int pRet = WelHwCom_DataRecv(comId, pRcvBuffer, 2048, preFix, postFix);
            if (pRet > 0 && pRcvBuffer.Length >= pRet)
            {
                // The received bytes are copied into an array of exactly pRet bytes, so
                // ByteToString sees no trailing buffer space; for example, pRet 10 gives a 10-byte
                // array.
                byte[] data = new byte[pRet];
                System.Array.Copy(pRcvBuffer, 0, data, 0, pRet);
                ret = CharactorCodeUtil.ByteToString(data);
            }
            else
            {
                ret = "";
            }

            return ret;
        }

        /// <summary>
        /// filename is passed to the DLL as the name for the received image. What this method
        /// returns is the first pRet bytes of the buffer decoded as Shift_JIS, with the same
        /// empty-string rule as ResponseReceive.
        /// </summary>
        public static string ImageReceive(int comId, string filename)
        {
            string ret;

            // 受信バッファ
            byte[] pRcvBuffer = new byte[2048];

            // 受信データを取得 Protocol 2：2P
            int pRet = WelHwCom_ImageRecv(comId, new StringBuilder(filename), pRcvBuffer, 2048, WELHWCOM_PROTOCOL_2P);
            if (pRet > 0 && pRcvBuffer.Length >= pRet)
            {
                ret = Encoding.GetEncoding("shift_jis").GetString(pRcvBuffer, 0, pRet);
            }
            else
            {
                ret = "";
            }

            return ret;
        }

        public static int DataSend(int comId, string WriteData)
        {
            // The length passed is the string's character count. The DLL's return value, either
            // bytes sent or a negative error code, comes back unchanged.
            return WelHwCom_DataSend(comId, new StringBuilder(WriteData), WriteData.Length);
        }

        /// <summary>
        /// Same as DataSend, but it goes through the DLL's command entry point instead of its data
        /// entry point.
        /// </summary>
        public static int CommandSend(int comId, string Command)
        {
            return WelHwCom_CmndSend(comId, new StringBuilder(Command), Command.Length);
        }

        public static void CommandSendWithoutReceive(int comId, string Command)
        {
            // The send result is discarded. The reply is read at once with ResponseReceive and
            // only written to the console, so the caller gets nothing back.
            WelHwCom_CmndSend(comId, new StringBuilder(Command), Command.Length);
            Console.WriteLine("CommandSendWithoutReceive(" + Command + "):" + ResponseReceive(comId));
        }

        /// <summary>
        /// Sends two fixed setup commands, then the four caller-supplied commands in the order
        /// given, and finally calls ReadOn. Because CommandSendWithoutReceive reads a reply after
        /// every send, each reply is consumed before the next command goes out.
        /// </summary>
        public static void ReadStart(int comId, string readBuzzerCommand, string readVibrationCommand, string readLedCommand, string pictureLedCommand)
        {
            // トリガを立ち下がりに設定
            ScanUtil.CommandSendWithoutReceive(comId, "TRGSTO0");
            // 通信タイムアウト指定
            ScanUtil.CommandSendWithoutReceive(comId, "DLYGRD1000");
            // BINコマンド音発音
            ScanUtil.CommandSendWithoutReceive(comId, readBuzzerCommand);
            // BINコマンドバイブレータON
            ScanUtil.CommandSendWithoutReceive(comId, readVibrationCommand);
            // BIN再生用LED発光
            ScanUtil.CommandSendWithoutReceive(comId, readLedCommand);
            // 撮影用LED発光
            ScanUtil.CommandSendWithoutReceive(comId, pictureLedCommand);
            // 読み取りを発動
            ScanUtil.ReadOn(comId);
        }

        /// <summary>
        /// Sends PAPHHF, then the U data frame, then ALLENA1. ReadOff sends the same frame but
        /// skips PAPHHF and ends with ALLENA0 instead.
        /// </summary>
        public static void ReadEnd(int comId)
        {
            Console.WriteLine("ReadEnd");
            ScanUtil.CommandSendWithoutReceive(comId, "PAPHHF");
            // The frame is built from character code 0x16 (Convert.ToInt32("16", 16) = 22), the
            // letter U and 0x0D, a carriage return. These three characters go out as raw data
            // rather than as a command, so no reply is read or logged for them.
            ScanUtil.DataSend(comId, ((char)Convert.ToInt32("16", 16)).ToString() + "U" + ((char)Convert.ToInt32("0D", 16)).ToString());
            ScanUtil.CommandSendWithoutReceive(comId, "ALLENA1");
        }

        /// <summary>
        /// Uses the same commands as ReadEnd in a different order: ALLENA1 is sent before the data
        /// frame, and the frame's letter here is T instead of U.
        /// </summary>
        public static void ReadOn(int comId)
        {
            Console.WriteLine("ReadOn");
            ScanUtil.CommandSendWithoutReceive(comId, "PAPHHF");
            ScanUtil.CommandSendWithoutReceive(comId, "ALLENA1");
            ScanUtil.DataSend(comId, ((char)Convert.ToInt32("16", 16)).ToString() + "T" + ((char)Convert.ToInt32("0D", 16)).ToString());
        }

        public static void ReadOff(int comId)
        {
            Console.WriteLine("ReadOff");
            // Sends the same U frame as ReadEnd, but without PAPHHF first and followed by ALLENA0
            // rather than ALLENA1.
            ScanUtil.DataSend(comId, ((char)Convert.ToInt32("16", 16)).ToString() + "U" + ((char)Convert.ToInt32("0D", 16)).ToString());
            ScanUtil.CommandSendWithoutReceive(comId, "ALLENA0");
        }
    }
}
